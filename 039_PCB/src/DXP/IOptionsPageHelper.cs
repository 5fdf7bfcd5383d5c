using System;

namespace DXP
{
    // TOptionsPageHelper is a static class with all the methods with special marshalling 
    // in the IOptionsPage interface
    public static class IOptionsPageHelper
    {

        // TOptionsPageHelper - IOptionsPage methods with special marshalling
        // Methods with "record", "model" or "out" arguments or return types
        public static DXP.IOptionsFormDataManager OptionsFormDataManager(this IOptionsPage optionspageIntf)
        {
            // Returns null if the page gives no form data manager of the expected type.
            object Result = (Object)optionspageIntf.Internal_OptionsFormDataManager();
            return Result as DXP.IOptionsFormDataManager;
        }

    }

}

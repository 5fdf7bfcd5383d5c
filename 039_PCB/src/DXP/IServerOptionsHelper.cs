using System;

namespace DXP
{
    // TServerOptionsHelper is a static class with all the methods with special marshalling 
    // in the IServerOptions interface
    public static class IServerOptionsHelper
    {
        public static DXP.IOptionsPage CreateOptionsPageByName(this IServerOptions serveroptionsIntf, string argOptionsPageName)
        {
            // A name the host does not know, or a page of another type, yields null.
            object Result = (Object)serveroptionsIntf.Internal_CreateOptionsPageByName(argOptionsPageName);
            return Result as DXP.IOptionsPage;
        }

    }

}

/*
 * Extension methods that copy one grid setting into another and compare two grid settings. In
 * both, the other setting is passed to the interface as a plain object.
 */
using System;

namespace SCH
{
    public static class IGridSettingHelper
    {
        public static void CopyTo(this IGridSetting gridsettingIntf, IGridSetting argGridSetting)
        {
            object inputArgGridSetting = argGridSetting;
            gridsettingIntf.CopyTo(inputArgGridSetting);
        }
        
        public static Boolean SameAs(this IGridSetting gridsettingIntf, IGridSetting argGridSetting)
        {
            object inputArgGridSetting = argGridSetting;
            Boolean methodReturnValue = gridsettingIntf.SameAs(inputArgGridSetting);        
            return methodReturnValue;
        }
    }
}

/*
 * Extension methods on ISiPinModelList fetch one ISiPinModel, either by pin designator string or
 * by index. Each narrows the Internal_ result with as, so a null or mismatched object is returned
 * as null.
 */
namespace SCH
{
    public static class ISiPinModelListHelper
    {
        public static ISiPinModel GetPinModelByDesignator(this ISiPinModelList sipinmodellistIntf, System.String argPinDesignator)
        {
            object TempObj0 = sipinmodellistIntf.Internal_GetPinModelByDesignator(argPinDesignator);
            return TempObj0 as ISiPinModel;
        }
        public static ISiPinModel GetPinModel(this ISiPinModelList sipinmodellistIntf, int argIndex)
        {
            object TempObj1 = sipinmodellistIntf.Internal_GetPinModel(argIndex);
            return TempObj1 as ISiPinModel;
        }
    }
}

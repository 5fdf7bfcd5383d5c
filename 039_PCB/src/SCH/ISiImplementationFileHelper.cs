/*
 * Both methods hand a caller-supplied DXP.IInterfaceList of pin models to ISiImplementationFile,
 * widened to object. Neither returns a value.
 */
namespace SCH
{
    public static class ISiImplementationFileHelper
    {
        public static void GetPinModels(this ISiImplementationFile siimplementationfileIntf, DXP.IInterfaceList argPinModelList)
        {
            object TempObj0 = argPinModelList;
            siimplementationfileIntf.GetPinModels(TempObj0);
        }
        public static void SetPinModels(this ISiImplementationFile siimplementationfileIntf, DXP.IInterfaceList argPinModelList)
        {
            object TempObj1 = argPinModelList;
            siimplementationfileIntf.SetPinModels(TempObj1);
        }
    }
}

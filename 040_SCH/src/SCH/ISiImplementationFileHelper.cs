/*
 * Hands a DXP IInterfaceList to the implementation file as object, to get or set pin models. Both
 * methods return void, and it is the caller's list reference that is handed over.
 */
using DXP;

namespace SCH;

public static class ISiImplementationFileHelper
{
	public static void GetPinModels(this ISiImplementationFile siimplementationfileIntf, IInterfaceList argPinModelList)
	{
		object i = argPinModelList;
		siimplementationfileIntf.GetPinModels(i);
	}

	public static void SetPinModels(this ISiImplementationFile siimplementationfileIntf, IInterfaceList argPinModelList)
	{
		object i = argPinModelList;
		siimplementationfileIntf.SetPinModels(i);
	}
}

/*
 * Looks up signal-integrity pin models in a list, by pin designator or by index. Each internal
 * result is cast to ISiPinModel with as, so a null result or any other type comes back as null.
 */
namespace SCH;

public static class ISiPinModelListHelper
{
	public static ISiPinModel GetPinModelByDesignator(this ISiPinModelList sipinmodellistIntf, string argPinDesignator)
	{
		return sipinmodellistIntf.Internal_GetPinModelByDesignator(argPinDesignator) as ISiPinModel;
	}

	public static ISiPinModel GetPinModel(this ISiPinModelList sipinmodellistIntf, int argIndex)
	{
		return sipinmodellistIntf.Internal_GetPinModel(argIndex) as ISiPinModel;
	}
}

/*
 * Typed options for parameter updates. Whether parameters are added or removed is a
 * TAddRemoveParameterOption, cast to and from the interface's integer. The parameters to update
 * are a DXP.IStrings list. The getters cast or narrow the interface results, and the setters pass
 * the enum as int and the list as object.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IUpdateParameterOptionsHelper
	{
		public static EDP.TAddRemoveParameterOption GetAddParameters(this EDP.IUpdateParameterOptions updateparameteroptionsIntf)
		{
			return (EDP.TAddRemoveParameterOption)(updateparameteroptionsIntf.Internal_GetAddParameters());
		}
		public static void SetAddParameters(this EDP.IUpdateParameterOptions updateparameteroptionsIntf, EDP.TAddRemoveParameterOption argVal)
		{
			int i=(int)argVal;
			updateparameteroptionsIntf.SetAddParameters(i);
		}
		public static EDP.TAddRemoveParameterOption GetRemoveParameters(this EDP.IUpdateParameterOptions updateparameteroptionsIntf)
		{
			return (EDP.TAddRemoveParameterOption)(updateparameteroptionsIntf.Internal_GetRemoveParameters());
		}
		public static void SetRemoveParameters(this EDP.IUpdateParameterOptions updateparameteroptionsIntf, EDP.TAddRemoveParameterOption argVal)
		{
			int i=(int)argVal;
			updateparameteroptionsIntf.SetRemoveParameters(i);
		}
		public static DXP.IStrings GetUpdateParameters(this EDP.IUpdateParameterOptions updateparameteroptionsIntf)
		{
			// A result that is not a DXP.IStrings comes back as null, so check it before
			// iterating.
			return updateparameteroptionsIntf.Internal_GetUpdateParameters() as DXP.IStrings;
		}
		public static void SetUpdateParameters(this EDP.IUpdateParameterOptions updateparameteroptionsIntf, DXP.IStrings argVal)
		{
			object i=(object)argVal;
			updateparameteroptionsIntf.SetUpdateParameters(i);
		}
	}
}

using DXP = DXP;

namespace SCH
{
	/// <summary>
	/// Typed access to model selector choices.
	/// </summary>
	public static class IModelSelectorChoiceListHelper
	{
		/// <summary>
		///
		/// Get the model choice object stored at the index.
		/// </summary>
		public static IModelSelectorChoice GetChoice (this SCH.IModelSelectorChoiceList modelselectorchoicelistIntf, int argIndex) => modelselectorchoicelistIntf.Internal_GetChoice(argIndex) as IModelSelectorChoice;
		/// <summary>
		///
		/// Add a model choice object to the collection.
		/// </summary>
		public static IModelSelectorChoice AddChoice (this SCH.IModelSelectorChoiceList modelselectorchoicelistIntf, string argModelSelectorName, string argSelectedModel) => modelselectorchoicelistIntf.Internal_AddChoice(argModelSelectorName, argSelectedModel) as IModelSelectorChoice;
	}
}

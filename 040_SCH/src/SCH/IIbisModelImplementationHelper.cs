using DXP = DXP;

namespace SCH
{
	/// <summary>
	/// Typed wrappers over an IBIS model implementation. They convert enums to int and pass
	/// interfaces as object.
	/// </summary>
	public static class IIbisModelImplementationHelper
	{
		/// <summary>
		///
		/// Gets the model choices collection object of the IBIS model
		/// implementation.
		/// </summary>
		public static IModelSelectorChoiceList GetModelSelectorChoices (this SCH.IIbisModelImplementation ibismodelimplementationIntf) => ibismodelimplementationIntf.Internal_GetModelSelectorChoices() as IModelSelectorChoiceList;
		/// <summary>
		///
		/// Gets the model drive strength of the IBIS model implementation.
		/// </summary>
		public static TModelDriveStrength GetModelDriveStrength (this SCH.IIbisModelImplementation ibismodelimplementationIntf) => ((TModelDriveStrength)(ibismodelimplementationIntf.Internal_GetModelDriveStrength()));
		/// <summary>
		///
		/// Sets the model drive strength of the IBIS model implementation.
		/// </summary>
		public static void SetModelDriveStrength (this SCH.IIbisModelImplementation ibismodelimplementationIntf, TModelDriveStrength argValue) { int i = (int)argValue;
			// This calls the int overload on the interface, not this extension, because argument i
			// is an int.
			ibismodelimplementationIntf.SetModelDriveStrength(i); }
		/// <summary>
		///
		/// Imports (load) the IBIS model implementation parameters from the SCH
		/// implementation object.
		/// </summary>
		public static void Import_FromImplementation (this SCH.IIbisModelImplementation ibismodelimplementationIntf, ISch_Implementation argSchImpl) { object i = argSchImpl;
			// The argument is boxed as object so the object-typed member is chosen over this
			// extension. Without it, the call would resolve back to this method and recurse.
			ibismodelimplementationIntf.Import_FromImplementation(i); }
		/// <summary>
		///
		/// Exports (saves) the IBIS model implementation parameters to the SCH
		/// implementation object.
		/// </summary>
		public static void Export_ToImplementation (this SCH.IIbisModelImplementation ibismodelimplementationIntf, ISch_Implementation argSchImpl) { object i = argSchImpl;
			// Same object-typed dispatch as Import_FromImplementation, which avoids
			// self-recursion.
			ibismodelimplementationIntf.Export_ToImplementation(i); }
		/// <summary>
		/// Returns null when no choice matches the selector name or the raw result has another
		/// type.
		/// </summary>
		public static IModelSelectorChoice GetSelectedModelByModelSelectorName (this SCH.IIbisModelImplementation ibismodelimplementationIntf, string argModelSelectorName) => ibismodelimplementationIntf.Internal_GetSelectedModelByModelSelectorName(argModelSelectorName) as IModelSelectorChoice;
	}
}

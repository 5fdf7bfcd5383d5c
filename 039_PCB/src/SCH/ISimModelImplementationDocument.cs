namespace SCH
{
	/// <remarks>
	/// Design Explorer
	/// </remarks>
	public interface ISimModelImplementationDocument
	{
		/// <remarks>
		/// NO LONGER USED.  A "native" Model Implementation can now hold one or more child files of different types. To get
		/// Model Files, go through the parent Implementation's "ModelFiles" property.
		/// <br>Utility: Only use when writing a Simulation Netlister EXE, or EXE Macro Plugin.
		/// </remarks>
		object Internal_GetSimModelFile();
	}
	/// <summary>
	/// Typed access to the single model file of an implementation document.
	/// </summary>
	public static class ISimModelImplementationDocumentHelper
	{
		/// <remarks>
		/// NO LONGER USED.  A "native" Model Implementation can now hold one or more child files of different types. To get
		/// Model Files, go through the parent Implementation's "ModelFiles" property.
		/// <br>Utility: Only use when writing a Simulation Netlister EXE, or EXE Macro Plugin.
		/// </remarks>
		public static IImplementationFile GetSimModelFile(this ISimModelImplementationDocument simmodelimplementationdocumentIntf)
		{
			object retObj = simmodelimplementationdocumentIntf.Internal_GetSimModelFile();
			// Returns null when the document holds no single file or the object is not an
			// IImplementationFile, which is likely for native implementations with several model
			// files.
			return retObj as IImplementationFile;
		}
	}
}

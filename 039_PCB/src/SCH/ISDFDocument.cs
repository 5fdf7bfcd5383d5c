namespace SCH
{
	/// <remarks>
	/// This interface defines the properties and methods associated with the Waveform Artist document, Server Document
	/// and the Graphical View. The graphical view of the waveform artist document representing one or more charts.
	/// </remarks>
	public interface ISDFDocument
	{
		/// <remarks>
		/// Method to retrieve the IChartCollection Interface Object
		/// <br>Utility: Write ADSchematic client EXE Macro.
		/// </remarks>
		object Internal_GetProperty_ChartCollection();
	}
	/// <summary>
	/// Typed access to the document's chart collection.
	/// </summary>
	public static class ISDFDocumentHelper
	{
		/// <remarks>
		/// Method to retrieve the IChartCollection Interface Object
		/// <br>Utility: Write ADSchematic client EXE Macro.
		/// </remarks>
		public static IChartCollection GetProperty_ChartCollection(this ISDFDocument sdfdocumentIntf)
		{
			object retObj = sdfdocumentIntf.Internal_GetProperty_ChartCollection();
			// Null when the document has no collection or the host object is of another type.
			return retObj as IChartCollection;
		}
	}
}

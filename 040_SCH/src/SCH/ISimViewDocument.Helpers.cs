/*
 * Reads a document's chart collection, as-cast to IChartCollection, so a mismatch yields null.
 */
namespace SCH
{
	public static class ISimViewDocumentHelper
	{
		public static IChartCollection GetProperty_ChartCollection
		(
			this ISimViewDocument simviewdocumentIntf
		) 
		{
			return (simviewdocumentIntf.Internal_GetProperty_ChartCollection() as IChartCollection);
		}
	}
}

/*
 * Returns the document's chart collection as IChartCollection, or null when the object is of
 * another type.
 */
using DXP;

namespace SCH
{
    public static class ISDFDocumentHelper
    {
        public static IChartCollection GetProperty_ChartCollection(this ISDFDocument sdfdocumentIntf)
        {
            return sdfdocumentIntf.Internal_GetProperty_ChartCollection() as IChartCollection;
        }

    }
}

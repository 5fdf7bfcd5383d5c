/*
 * Creates the CAD header with units taken from the global dimension style, and lazily creates its
 * spec list on first access.
 */
using System.Collections.Generic;
using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    public static class CadHeaderExtensions
    {
        public static CadHeaderType Create()
        {
            var units = UnitsType.Inch;
            // Metric maps to millimeters and Imperial to inches. Any other style also falls back
            // to inches rather than failing, so the initial Inch value is always replaced by a
            // branch.
            switch (InternalMeasure.DimensionStyle)
            {
                case EDimensionStyle.Imperial:
                    units = UnitsType.Inch;
                    break;
                case EDimensionStyle.Metric:
                    units = UnitsType.Millimeter;
                    break;
                default:
                    units = UnitsType.Inch;
                    break;
            }
            return new CadHeaderType
                       {
                           Units = units
                       };
        }

        public static List<SpecType> SafeGetSpecs(this CadHeaderType cadHeader)
        {
            var specs = cadHeader.Specs;
            if (specs == null)
            {
                specs = new List<SpecType>();
                cadHeader.Specs = specs;
            }

            return specs;
        }
    }
}

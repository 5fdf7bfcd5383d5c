/*
 * Tags a component proxy with an id built from its component type id and its designator, and
 * stores both the id and the designator as Melnotro attributes.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.FusionAddIn.Design;
using Melnotro.Designer.Mechatronic.Utils;
using System;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Extensions
{
    public static class IFusionComponentProxyExtensions
    {
        public static string UpdateFree3DBodyId(this IFusionComponentProxy component, string designator, BoardComponentType boardComponentType)
        {
            // A blank designator leaves the component untouched and returns null. A blank type id
            // throws before any attribute is written.
            if (string.IsNullOrWhiteSpace(designator))
                return null;

            if (string.IsNullOrWhiteSpace(boardComponentType.Id))
                throw new Exception("Component type document not found!");

            // Example: type id "T7" and designator "R1" give "T7_R1", which is stored and also
            // returned.
            string Free3DBodyId = boardComponentType.Id + "_" + designator;

            component.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                                     AttributesHelper.ComponentParameterId,
                                     Free3DBodyId);

            component.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                                     AttributesHelper.ComponentParameterDesignator,
                                     designator);

            return Free3DBodyId;
        }

    }
}

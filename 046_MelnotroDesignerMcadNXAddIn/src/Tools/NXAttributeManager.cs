/*
 * Wraps one NX object. When that object is a Part, it lazily yields the part's features that carry
 * a user attribute with the given title and type; any other object yields an empty sequence.
 */
using System.Collections.Generic;
using NXOpen;
using NXOpen.Features;

namespace Melnotro.Designer.Mcad.NXAddIn.Tools
{
    public class NXAttributeManager
    {
        private NXObject nxobject;

        public NXAttributeManager(NXObject nxobject)
        {
            this.nxobject = nxobject;
        }

        public IEnumerable<NXObject> FindObjects(string attributeTitle, NXObject.AttributeType type)
        {
            if (nxobject is Part part)
            {
                foreach (var item in part.Features.ToArray())
                {
                    if (item.HasUserAttribute(attributeTitle, type, -1))
                        yield return item;
                }
            }
        }
    }
}

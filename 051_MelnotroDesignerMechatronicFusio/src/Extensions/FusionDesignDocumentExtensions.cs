/*
 * Reads and writes Melnotro data stored on the design document. CollectComponents returns the
 * components tagged with the Component attribute, wrapped in proxies, followed by the components
 * held in serialized storage. Route tool path cutouts are kept as one serialized attribute on the
 * document. Reading deserializes that attribute and marks each cutout as not applied, and writing
 * replaces the whole stored list.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.FusionAddIn.Design;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using Melnotro.Designer.Mechatronic.FusionAddIn.Serialization;
using Melnotro.Designer.Mechatronic.Utils;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Extensions
{
    public static class FusionDesignDocumentExtensions
    {
        public static List<IFusionComponentProxy> CollectComponents(this FusionDesignDocument designDoc, SerializedComponentsStorage serializedComponentsStorage)
        {
            var components =
                AttributesHelper.FindObjectsByAttribute(designDoc, AttributesHelper.MelnotroAttributesGroupName,
                                                 AttributesHelper.ComponentParameterType,
                                                 "Component")
                    .OfType<FusionComponent>()
                    .Select((component => (IFusionComponentProxy) new SimpleFusionComponentProxy(component)))
                    .ToList();

            components.AddRange(serializedComponentsStorage.GetSerializedComponents());
            return components;
        }

        public static IEnumerable<BoardCutout> GetRouteToolPathCutouts(this FusionDesignDocument designDoc)
        {
            var serializedCutouts = designDoc.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName,
                                                                AttributesHelper.ProjectParameterRTPCutouts);
            // A missing or blank attribute yields an empty list, not null.
            if (string.IsNullOrWhiteSpace(serializedCutouts))
                return new List<BoardCutout>();

            var cutouts = BoardObjectSerialization.Deserialize<BoardCutout>(serializedCutouts);
            // Every cutout that is read back is flagged NotApplied, whatever state it was stored
            // in.
            foreach (var cutout in cutouts) 
                cutout.NotApplied = true;

            return cutouts;
        }

        public static void SetRouteToolPathCutouts(this FusionDesignDocument designDoc, IEnumerable<BoardCutout> cutouts)
        {
            // The whole set is serialized into a single value, so any cutout left out of the
            // argument is dropped from the document.
            var serializedCutouts = BoardObjectSerialization.Serialize(cutouts.ToList());
            designDoc.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                                   AttributesHelper.ProjectParameterRTPCutouts,
                                   serializedCutouts);
            
        }
    }
}

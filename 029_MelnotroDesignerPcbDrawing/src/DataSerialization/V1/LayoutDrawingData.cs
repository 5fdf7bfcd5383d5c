/*
 * Converts a layout drawing between LayoutDrawingInformation and its stored form: geometry
 * operations, bounds, document units, connection points, no-connect objects, bundles and harness
 * components, each through its own data class. Writing also emits a flat AssociatedParts list,
 * built from components and connection points, alongside the Components array. Reading rebuilds
 * the model in a fixed order and uses AssociatedParts only when Components is missing, attaching
 * each entry either to a matching connection point or to a component. Both directions pass an
 * environment object through to the geometry conversion.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Metadata;
using FastWpfGrid;
using GeometryOperation = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry.GeometryOperation;
using HarnessGeometryInformation = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.HarnessGeometryInformation;
using System.Collections.Immutable;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    using Data = LayoutDrawingInformation;

    [DataContract]
    internal class LayoutDrawingData
    {
        [DataMember]
        public GeometryOperationData[] GeometryOperations { get; set; }

        [DataMember]
        public RectData Bounds { get; set; }

        [DataMember]
        [ObsoleteV24]
        public AssociatedPartData[] AssociatedParts { get; set; }

        [DataMember]
        public ConnectionPointInfoData[] ConnectionPoints { get; set; }

        [DataMember]
        public NoConnectObjectInfoData[] NoConnectObjects { get; set; }

        [DataMember]
        public HarnessBundleInfoData[] Bundles { get; set; }

        [DataMember]
        public HarnessComponentData[] Components { get; set; }

        /// <summary>
        /// Kept private and stored as an int; DataContractSerializer still writes private members
        /// marked DataMember, and the conversion to and from MeasurementSystem happens in ToData
        /// and ToObject.
        /// </summary>
        [DataMember]
        private int DocumentUnits { get; set; }

        /// <summary>
        /// Lazily yields component entries first, then connection point entries, and skips any
        /// whose AssociatedParts is null. Connection points use their Id as the designator, so both
        /// kinds share one list that ToObject later splits by looking each designator up in
        /// ConnectionPoints.
        /// </summary>
        private static IEnumerable<AssociatedPartData> GetAssociatedParts(Data obj)
        {
            if (obj.Components != null)
            {
                foreach (var component in obj.Components.Values)
                {
                    if (component.AssociatedParts != null)
                    {
                        yield return new AssociatedPartData
                        {
                            Designator = component.Designator,
                            PartsDesignators = component.AssociatedParts.ToArray()
                        };
                    }
                }
            }

            if (obj.ConnectionPoints != null)
            {
                foreach (var point in obj.ConnectionPoints.Values)
                {
                    if (point.AssociatedParts != null)
                    {
                        yield return new AssociatedPartData
                        {
                            Designator = point.Id,
                            PartsDesignators = point.AssociatedParts.ToArray()
                        };
                    }
                }
            }
        }

        /// <summary>
        /// Null Components, ConnectionPoints, NoConnectObjects or Bundles give null arrays rather
        /// than empty ones, and ToObject treats those as absent; GeometryOperations and Bounds are
        /// converted without a null check.
        /// </summary>
        public static LayoutDrawingData ToData(LayoutDrawingInformation obj, IFillDataEnvironment environment) =>
            new LayoutDrawingData()
            {
                GeometryOperations = GeometryOperationData.GeometryOperationsToData(obj.GeometryOperations, environment).ToArray(),
                Bounds = RectData.FromObject(obj.Bounds),
                DocumentUnits = obj.DocumentUnits.ToDataV2<MeasurementSystem>(),
                AssociatedParts = GetAssociatedParts(obj).ToArray(),
                Components = obj.Components?.Values.Select(
                    component => HarnessComponentData.FromObject(component)).ToArray(),
                ConnectionPoints = obj.ConnectionPoints?.Select(
                    point => ConnectionPointInfoData.FromObject(point.Value)).ToArray(),
                NoConnectObjects = obj.NoConnectObjects?.Select(
                    noConnect => NoConnectObjectInfoData.FromObject(noConnect.Value)).ToArray(),
                Bundles = obj.Bundles?.Select(
                    bundle => HarnessBundleInfoData.FromObject(bundle)).ToArray()
            };

        public LayoutDrawingInformation ToObject(IFillObjectEnvironment environment)
        {
            LayoutDrawingInformation info = new LayoutDrawingInformation(
                GeometryOperationData.GeometryOperationsToObject(GeometryOperations, environment))
            { DocumentUnits = DocumentUnits.ToObject<MeasurementSystem>() };

            // Data without Bounds falls back to the object's InternalBounds.
            if (Bounds != null)
            {
                info.Bounds = Bounds.ToObject();
            }
            else
            {
                info.Bounds = info.InternalBounds;
            }

            // Connection points are keyed by Id, while no-connect objects and components are keyed
            // by Designator. This step must run before the AssociatedParts fallback below, which
            // looks designators up in ConnectionPoints.
            if (ConnectionPoints != null)
            {
                info.ConnectionPoints =
                    ConnectionPoints.ToDictionarySafe(point => point.Id, point => point.ToObject(), false);
            }

            if (NoConnectObjects != null)
            {
                info.NoConnectObjects =
                    NoConnectObjects.ToDictionarySafe(point => point.Designator, point => point.ToObject(), false);
            }

            if (Bundles != null)
            {
                info.Bundles = Bundles.Select(bundle => bundle.ToObject()).ToList();
            }

            if (Components != null)
            {
                info.Components =
                    Components.ToDictionarySafe(component => component.Designator, component => component.ToObject(), false);
            }

            // Runs only when Components is missing. An entry whose designator matches a connection
            // point id sets that point's parts, and any other entry creates component associated
            // parts, which reverses the split made by GetAssociatedParts.
            if (Components == null && AssociatedParts != null) // backward compatibility
            {
                foreach (var associatedPart in AssociatedParts)
                {
                    if (info.ConnectionPoints.TryGetValue(associatedPart.Designator, out var connectionPoint))
                    {
                        connectionPoint.AssociatedParts = associatedPart.PartsDesignators.ToList();
                    }
                    else
                    {
                        info.AddComponentAssociatedParts(associatedPart.Designator,
                            associatedPart.PartsDesignators.ToList());
                    }
                }
            }

            return info;
        }
    }
}

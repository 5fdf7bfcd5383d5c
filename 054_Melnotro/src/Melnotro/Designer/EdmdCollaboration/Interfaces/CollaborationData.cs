// The module's ICollaborationData (no file held it; written from the board reader, the IDX reader and
// their callers): component types, holes and cutouts indexed by id and designator.
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.EdmdCollaboration.Interfaces
{
    internal class CollaborationData : ICollaborationData
    {
        /// <summary>
        /// The three lookups are built once, in the constructor, from the lists. The list
        /// properties have private setters, so the lookups cannot be pointed at different lists
        /// afterwards.
        /// </summary>
        private readonly Dictionary<string, BoardComponentTypeShaped> componentTypesById = new Dictionary<string, BoardComponentTypeShaped>();
        private readonly Dictionary<string, BoardComponent> componentsById = new Dictionary<string, BoardComponent>();
        private readonly Dictionary<string, BoardObject> objectsByDesignator = new Dictionary<string, BoardObject>();

        public CollaborationData(IEnumerable<BoardComponentTypeShaped> componentTypes, IEnumerable<BoardHole> holes, IEnumerable<BoardCutout> cutouts)
        {
            // ToList snapshots each sequence, so the given enumerables are read only once and the
            // lookups match exactly what the properties return. A null argument makes ToList
            // throw.
            ComponentTypes = componentTypes.ToList();
            Holes = holes.ToList();
            Cutouts = cutouts.ToList();

            // Later objects with a designator already taken keep the first one found.
            foreach (var componentType in ComponentTypes)
            {
                // The id lookups overwrite, so the last entry wins. For example, with two types of
                // id "T1", GetComponentTypeById returns the second one, while both stay in
                // ComponentTypes. A null id throws here.
                componentTypesById[componentType.ComponentType.Id] = componentType;
                foreach (var component in componentType.ComponentType.Components)
                {
                    componentsById[component.Id] = component;
                    // Components are registered before holes and cutouts, so they win shared
                    // designators. If a component and a hole are both "H1", the lookup returns the
                    // component.
                    AddByDesignator(component.Designator, component);
                }
            }
            foreach (var hole in Holes)
            {
                AddByDesignator(hole.Designator, hole);
            }
            foreach (var cutout in Cutouts)
            {
                AddByDesignator(cutout.Designator, cutout);
            }

            // The exchange settings start at none. Unit, thickness, outline, layers, copper and
            // changes keep their type defaults until set.
            WorkflowState = WorkflowState.None;
            LayersExportMode = LayersExportMode.NoLayers;
            CopperExportFeatures = BoardCopperExportFeatures.NoCopper;
            CollaborationFlags = BoardCollaborationFlags.None;
        }

        private void AddByDesignator(string designator, BoardObject boardObject)
        {
            // A null designator is skipped. Such an object is reachable only through the lists or,
            // for components, by id.
            if (designator != null && !objectsByDesignator.ContainsKey(designator))
            {
                objectsByDesignator.Add(designator, boardObject);
            }
        }

        public IEnumerable<BoardComponentTypeShaped> ComponentTypes { get; private set; }
        public IEnumerable<BoardHole> Holes { get; private set; }
        public IEnumerable<BoardCutout> Cutouts { get; private set; }

        public BoardComponentTypeShaped GetComponentTypeById(string id)
        {
            BoardComponentTypeShaped result;
            // An unknown id gives null instead of throwing. A null id throws from TryGetValue.
            return componentTypesById.TryGetValue(id, out result) ? result : null;
        }

        public BoardComponent GetComponentById(string id)
        {
            BoardComponent result;
            return componentsById.TryGetValue(id, out result) ? result : null;
        }

        public BoardObject GetBoardObjectByDesignator(string designator)
        {
            BoardObject result;
            // Unlike the id lookups, a null designator is answered with null rather than an
            // exception.
            return designator != null && objectsByDesignator.TryGetValue(designator, out result) ? result : null;
        }

        public BoardUnitType Unit { get; set; }
        public int BoardThickness { get; set; }
        public ComplexShape BoardOutline { get; set; }
        public BoardKeepout[] BoardKeepouts { get; set; }
        public BoardLayer[] BoardLayers { get; set; }
        public BoardCopperRegion[] CopperRegions { get; set; }
        public BoardTrack[] Tracks { get; set; }
        public BoardVia[] Vias { get; set; }
        public bool HasHatchedCopperPolygons { get; set; }
        public string DesignFileName { get; set; }
        public WorkflowState WorkflowState { get; set; }
        public LayersExportMode LayersExportMode { get; set; }
        public BoardCopperExportFeatures CopperExportFeatures { get; set; }
        public BoardCollaborationFlags CollaborationFlags { get; set; }
        public BoardPoint CoordinateSystemTranslation { get; set; }
        public DataChanges DataChanges { get; set; }

        /// <summary>
        /// Copies everything a coordinate translation moves (types and their components, holes,
        /// cutouts, outline, keepouts); layers, copper and changes are shared.
        /// </summary>
        public ICollaborationData Clone()
        {
            // The copies go through the constructor, which rebuilds all three lookups over the
            // cloned lists. The clone's lookups therefore return its own copies, not the source's
            // objects.
            return new CollaborationData(
                ComponentTypes.Select(x => (BoardComponentTypeShaped)x.Clone()).ToList(),
                Holes.Select(x => (BoardHole)x.Clone()).ToList(),
                Cutouts.Select(x => (BoardCutout)x.Clone()).ToList())
            {
                // The initializer runs after the constructor, so these values replace the
                // constructor's defaults. Outline and keepouts are cloned only when not null; the
                // remaining values are assigned as they are.
                Unit = Unit,
                BoardThickness = BoardThickness,
                BoardOutline = (ComplexShape)BoardOutline?.Clone(),
                BoardKeepouts = BoardKeepouts?.Select(x => (BoardKeepout)x.Clone()).ToArray(),
                BoardLayers = BoardLayers,
                CopperRegions = CopperRegions,
                Tracks = Tracks,
                Vias = Vias,
                HasHatchedCopperPolygons = HasHatchedCopperPolygons,
                DesignFileName = DesignFileName,
                WorkflowState = WorkflowState,
                LayersExportMode = LayersExportMode,
                CopperExportFeatures = CopperExportFeatures,
                CollaborationFlags = CollaborationFlags,
                CoordinateSystemTranslation = CoordinateSystemTranslation,
                DataChanges = DataChanges
            };
        }
    }
}

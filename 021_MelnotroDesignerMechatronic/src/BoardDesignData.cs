/*
 * Holds one board design in memory and keeps three lookup indexes over the parts handed to the
 * constructor. The constructor fills the indexes in a fixed order: components by id and by
 * designator, then holes, then cutouts, and in the MCAD form board areas last. Because of that
 * order, a later object whose designator is already taken is either skipped or rejected. The
 * lookup methods read these indexes first and then fall back to the variant library. Assigning
 * BoardLayers can rewrite the Z of every component when the object was built with updateEmbedded.
 * Clone deep-copies the design through the four-collection constructor, so the copy gets indexes
 * of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic
{
    public class BoardDesignData : IDesignData
    {
        /// <summary>
        /// Chosen once in the constructor. It sets the key comparer of all three indexes and is
        /// passed on by Clone, so a copy matches keys the same way.
        /// </summary>
        private readonly bool caseSensitive;
        private readonly Dictionary<string, BoardComponent> componentsByIdIndex;
        /// <summary>
        /// One shared key space for every kind of board object: component designators, hole
        /// designators and hole unique ids, cutout designators and board area designators. A key
        /// held by one kind hides any later object with the same key.
        /// </summary>
        private readonly Dictionary<string, BoardObject> boardObjectsByDesignatorIndex;
        private readonly Dictionary<string, BoardComponentType> componentTypesIndex;
        private List<BoardLayer> boardLayers;
        private bool updateEmbedded = false;

        public BoardDesignData(
            IEnumerable<BoardComponentType> componentTypes,
            IEnumerable<BoardHole> holes,
            IEnumerable<BoardCutout> cutouts,
            bool caseSensitiveArg,
            bool updateEmbedded = false)
        {
            this.caseSensitive = caseSensitiveArg;
            // When caseSensitive is false the index uses ordinal ignore-case, so "R1" and "r1" are
            // the same key and collide as duplicates.
            this.componentsByIdIndex = caseSensitive ? new Dictionary<string, BoardComponent>() : new Dictionary<string, BoardComponent>(StringComparer.OrdinalIgnoreCase);
            this.boardObjectsByDesignatorIndex = caseSensitive ? new Dictionary<string, BoardObject>() : new Dictionary<string, BoardObject>(StringComparer.OrdinalIgnoreCase);
            this.componentTypesIndex = caseSensitive ? new Dictionary<string, BoardComponentType>() : new Dictionary<string, BoardComponentType>(StringComparer.OrdinalIgnoreCase);
            
            // The updateEmbedded argument controls whether UpdateEmbeddedComponents
            // recomputes component Z positions when layers are set.
            this.updateEmbedded = updateEmbedded;

            // Created here so that Clone and callers can add nets without a null check.
            BoardNets = new Dictionary<string, BoardNet>();

            ComponentTypes = componentTypes;
            foreach (var componentType in componentTypes)
            {
                foreach (var component in componentType.Components)
                {
                    // A component is rejected if its id is already in the id index or its
                    // designator is already in the designator index. Components of earlier types
                    // count too, so designators must be unique across all types.
                    if (componentsByIdIndex.ContainsKey(component.Id) || boardObjectsByDesignatorIndex.ContainsKey(component.Designator))
                    {
                        throw new InformationMessageException(string.Format("Duplicate designators detected: {0}. All the component designators must be unique.", component.Id));
                    }
                    componentsByIdIndex.Add(component.Id, component);
                    boardObjectsByDesignatorIndex.Add(component.Designator, component);
                }
                // The type id is checked only after its components were added, so by the time the
                // plain Exception is thrown for a repeated type id, that type's components are
                // already indexed.
                if (componentTypesIndex.ContainsKey(componentType.Id))
                {
                    throw new Exception();
                }
                componentTypesIndex.Add(componentType.Id, componentType);
            }

            Holes = holes;
            // Holes never throw. A key that is already present (a component's designator, or an
            // earlier hole's) is skipped, so the first owner of a key keeps it.
            foreach (var hole in holes)
            {
                if (!boardObjectsByDesignatorIndex.ContainsKey(hole.ActualDesignator))
                {
                    boardObjectsByDesignatorIndex.Add(hole.ActualDesignator, hole);
                }
                // A hole can be found under both its designator and its unique id. The id is
                // indexed only when it is non-empty and still free.
                if (!string.IsNullOrEmpty(hole.UniqueID) && !boardObjectsByDesignatorIndex.ContainsKey(hole.UniqueID))
                {
                    boardObjectsByDesignatorIndex.Add(hole.UniqueID, hole);
                }
            }

            Cutouts = cutouts;
            foreach (var cutout in cutouts)
            {
                // A cutout designator already in the index (a component, hole, hole id or another
                // cutout) stops construction, as a duplicate component designator does.
                if (boardObjectsByDesignatorIndex.ContainsKey(cutout.Designator))
                {
                    throw new InformationMessageException(string.Format("Duplicate designators detected: {0}. All the cutout designators must be unique.", cutout.Designator));
                }
                boardObjectsByDesignatorIndex.Add(cutout.Designator, cutout);
            }

            WorkflowState = WorkflowState.None;
            LayersExportMode = LayersExportMode.NoLayers;
            CopperExportFeatures = BoardCopperExportFeatures.NoCopper;
            CollaborationFlags = BoardCollaborationFlags.None;
        }

        /// <summary>
        /// The MCAD add-ins' form: the board areas (keepouts, regions) read from the MCAD model come with the
        /// design and are found by designator like the other board objects; an area whose designator is taken
        /// already is kept in BoardAreas but not indexed, with a warning.
        /// </summary>
        public BoardDesignData(
            IEnumerable<BoardComponentType> componentTypes,
            IEnumerable<BoardHole> holes,
            IEnumerable<BoardCutout> cutouts,
            IEnumerable<BoardArea> boardAreas,
            bool caseSensitiveArg,
            IErrorHandlingService errorHandlingService,
            bool updateEmbedded = false)
            : this(componentTypes, holes, cutouts, caseSensitiveArg, updateEmbedded)
        {
            // A null areas argument gives an empty list, so BoardAreas is never null after this
            // constructor. Areas with an empty designator stay in the list but get no index entry.
            BoardAreas = boardAreas?.ToList() ?? new List<BoardArea>();
            foreach (var area in BoardAreas.Where(a => !string.IsNullOrEmpty(a.Designator)))
            {
                if (boardObjectsByDesignatorIndex.ContainsKey(area.Designator))
                {
                    errorHandlingService?.LogWarning($"Board area '{area.Designator}' has the designator of another board object.");
                    continue;
                }
                boardObjectsByDesignatorIndex.Add(area.Designator, area);
            }
        }

        /// <summary>The board areas the MCAD side gave with the design (empty for designs from ECAD).</summary>
        public List<BoardArea> BoardAreas { get; private set; } = new List<BoardArea>();

        public IEnumerable<BoardComponentType> ComponentTypes { get; private set; }
        public IEnumerable<BoardHole> Holes { get; private set; }
        public IEnumerable<BoardCutout> Cutouts { get; private set; }

        /// <summary>
        /// The method is a lazy iterator, so nothing runs until it is enumerated. It yields the
        /// body model of each component type that has a body shape, then every model of each copper
        /// layer whose Models is set. CopperLayers may be null, but ComponentTypes must not be.
        /// </summary>
        public IEnumerable<Board3dBodyModelData> GetAll3dBodyModels()
        {
            foreach (var componentType in this.ComponentTypes.Where(ct => ct.BodyShape != null))
            {
                yield return componentType.BodyShape.ModelData;
            }

            if (CopperLayers != null)
            {
                foreach (var comp in CopperLayers.Where(x => x.Models != null))
                {
                    foreach (Board3dBodyModelData model in comp.Models)
                    {
                        yield return model;
                    }
                }
            }
        }

        public BoardComponentType GetComponentTypeById(string id)
        {
            BoardComponentType ret;
            if (!componentTypesIndex.TryGetValue(id, out ret))
            {
                // The fallback searches the variant library with current-culture ignore-case
                // comparison, whatever caseSensitive is. When Variants is null the result stays
                // null.
                ret = Variants?.ComponentTypeVariantLibrary.FirstOrDefault(x => x.Id.Equals(id, StringComparison.CurrentCultureIgnoreCase));
            }
            return ret;
        }

        public BoardComponent GetComponentById(string id)
        {
            BoardComponent ret;
            if (!componentsByIdIndex.TryGetValue(id, out ret))
            {
                // But no need to check in board variants - if its not in the index then its not there.
                return null;
            }
            return ret;
        }

        public BoardObject GetBoardObjectByDesignator(string nonUniqueDesignator, string uniqueID = null)
        {
            //First - try the ID, returning if that works
            BoardObject ret;
            // Lookup runs in three steps: the unique id (only if it is given), then the designator
            // through the same index, and finally the first variant-library component whose
            // designator is exactly equal, case-sensitively. For example, a hole indexed under id
            // "H-7" is found by ("X", "H-7") even when "X" is unknown.
            if (!string.IsNullOrEmpty(uniqueID) && boardObjectsByDesignatorIndex.TryGetValue(uniqueID, out ret))
            {
                return ret;
            }
            //Next - try the designator, returning if that works
            if (boardObjectsByDesignatorIndex.TryGetValue(nonUniqueDesignator, out ret))
            {
                return ret;
            }
            // Finally - go off to the variants component types list and try to get it.
            return this.Variants?.ComponentTypeVariantLibrary.FirstOrDefault(ct => ct.Components.Any(c => c.Designator == nonUniqueDesignator))?.Components.FirstOrDefault(c => c.Designator == nonUniqueDesignator);
        }

        public BoardUnitType Unit { get; set; }
        public int BoardThickness { get; set; }
        public uint BoardColor { get; set; }
        public uint? BoardCoreColor { get; set; }
        public string DesignVariantName { get; set; }
        public BoardPoint BoardOffsetMcadToEcadOrigin { get; set; }
        public List<string> Messages { get; } = new List<string>();

        /// <summary>Height (board units) under which the MCAD side leaves components out.</summary>
        public int MinimalHeightComponentsShown { get; set; }

        /// <summary>Z offsets of the copper layers, by layer name (board units).</summary>
        public Dictionary<string, int> CopperLayersOffsets { get; set; }

        public ComplexShape BoardOutline { get; set; }
        public List<SplitLine> BoardSplitLines { get; set; }
        public Dictionary<string, BoardRegion> BoardRegions { get; set; }
        public List<BendingLine> BoardBendingLines { get; set; }

        public WorkflowState WorkflowState { get; set; }
        public LayersExportMode LayersExportMode { get; set; }
        public BoardCopperExportFeatures CopperExportFeatures { get; set; }
        public BoardCollaborationFlags CollaborationFlags { get; set; }
        public HistoryRecord[] HistoryRecords { get; set; }
        public BoardKeepout[] BoardKeepouts { get; set; }

        public BoardPoint CoordinateSystemTranslation { get; set; }

        /// <summary>
        /// A null source gives an empty list, not null. So a null collection on the original, such
        /// as CopperLayers, turns into an empty list on the clone.
        /// </summary>
        private List<T> CloneList<T>(IEnumerable<T> source) where T : ICloneable
        {
            var res = new List<T>();
            if (source != null)
            {
                res.AddRange(source.Select(x => (T)x.Clone()));
            }
            return res;
        }

        private List<T> CloneBoardList<T>(IEnumerable<T> source) where T : BoardObject
        {
            var res = new List<T>();
            if (source != null)
            {
                res.AddRange(source.Select(x => (T)x.Clone()));
            }
            return res;
        }


        /// <summary>
        /// The new dictionary uses the default key comparer, whatever comparer the source had.
        /// Every value is deep-cloned.
        /// </summary>
        private Dictionary<TKey, TValue> CloneDictionary<TKey, TValue>(IDictionary<TKey, TValue> source) where TValue : ICloneable
        {
            var res = new Dictionary<TKey, TValue>();
            if (source != null)
            {
                foreach (var pair in source)
                {
                    res.Add(pair.Key, (TValue)pair.Value.Clone());
                }
            }
            return res;
        }

        public IDesignData Clone()
        {
            // The copy is built through the constructor without updateEmbedded, so assigning
            // BoardLayers in the initializer does not move any component. The copied types, holes
            // and cutouts are indexed again in the same order as for the original.
            var clone = new BoardDesignData(CloneList(ComponentTypes), CloneBoardList(Holes), CloneBoardList(Cutouts), caseSensitive)
            {
                BoardAreas = CloneBoardList(BoardAreas),
                DesignFileName = this.DesignFileName,
                BoardThickness = this.BoardThickness,
                BoardColor = this.BoardColor,
                BoardCoreColor = this.BoardCoreColor,
                DesignVariantName = this.DesignVariantName,
                BoardOffsetMcadToEcadOrigin = this.BoardOffsetMcadToEcadOrigin,
                CoordinateSystemTranslation = this.CoordinateSystemTranslation,
                Unit = this.Unit,
                WorkflowState = this.WorkflowState,
                LayersExportMode = this.LayersExportMode,
                CopperExportFeatures = this.CopperExportFeatures,
                CollaborationFlags = this.CollaborationFlags,

                BoardLayers = this.CloneList(this.BoardLayers),
                CopperLayers = this.CloneList(this.CopperLayers),
                CopperRegions = this.CloneList(this.CopperRegions),

                Tracks = this.CloneList(Tracks).ToArray(),
                Vias = this.CloneList(Vias).ToArray(),
                PushComment = this.PushComment,

                BoardSplitLines = this.CloneList(BoardSplitLines),
                BoardRegions = this.CloneDictionary(BoardRegions),
                BoardBendingLines = this.CloneList(this.BoardBendingLines)
            };

            // BoardNets already exists on the clone because the constructor created it, so the
            // nets can be added one by one.
            foreach (var pair in BoardNets)
            {
                clone.BoardNets.Add(pair.Key, (BoardNet)pair.Value.Clone());
            }

            // Unlike the list properties, these three stay null on the clone when they are null
            // here.
            if (HistoryRecords != null)
            {
                clone.HistoryRecords = this.CloneList(HistoryRecords).ToArray();
            }

            if (this.BoardKeepouts != null)
            {
                clone.BoardKeepouts = this.CloneList(this.BoardKeepouts).ToArray();
            }

            if (BoardOutline != null)
            {
                clone.BoardOutline = (ComplexShape)BoardOutline.Clone();
            }

            return clone;
        }

        public string DesignFileName { get; set; }
        public Dictionary<string, BoardNet> BoardNets { get; set; }
        public List<BoardCopperLayer> CopperLayers { get; set; }

        /// <summary>
        /// Runs only from the BoardLayers setter and only when updateEmbedded is set. For each
        /// component it walks BoardLayers in order, looking for the layer whose PlatformLayerID
        /// equals the component's LayerID, and then sets Z to minus the accumulated thickness.
        /// </summary>
        private void UpdateEmbeddedComponents()
        {
            if (!this.updateEmbedded)
                return;
            foreach (var comp in ComponentTypes)
            {
                // Reset for each component type but not between its components, so each component
                // starts from the value the previous one left behind.
                int layerPos = 0;
                foreach (var componentObject in comp.Components)
                {
                    bool inLayerRange = false;
                    int globalID = componentObject.LayerID;
                    foreach (var layer in BoardLayers)
                    {
                        if (globalID == layer.PlatformLayerID)
                        {
                            // A Top or Bottom layer sets the value to 0 and stops the walk. On an
                            // Internal layer, an SmtComponentTop component stops with the
                            // thickness of the layers above. Any other component gets the value
                            // -thickness, which the next step brings back to 0, and the walk then
                            // adds up the layers below.
                            switch (layer.LayerPosition)
                            {
                                case BoardLayerPosition.Top:
                                    layerPos = 0;
                                    inLayerRange = true;
                                    break;
                                case BoardLayerPosition.Bottom:
                                    layerPos = 0;
                                    inLayerRange = true;
                                    break;
                                case BoardLayerPosition.Internal:
                                    if (componentObject.Placement == BoardComponentPlacement.SmtComponentTop)
                                    {
                                        inLayerRange = true;
                                    }
                                    else
                                    {
                                        layerPos = -layer.Thickness;
                                    }
                                    break;
                            }
                        }
                        if (inLayerRange)
                        {
                            break;
                        }
                        else
                        {
                            // Worked example with layers Top 10, Internal 20, Internal 30, Bottom
                            // 10 and a component on the first Internal layer, starting from 0. For
                            // SmtComponentTop the walk gives 10 and stops, so Z is -10. For other
                            // placements it goes 10, 0, 30, 40, so Z is -40. If no layer matches,
                            // the value is the sum of all thicknesses.
                            layerPos += layer.Thickness;
                        }
                    }
                    // X and Y are kept. Only Z is replaced, with the accumulated thickness
                    // negated.
                    componentObject.Location = new BoardPoint(componentObject.Location.X, componentObject.Location.Y, -layerPos);
                }
            }
        }

        public List<BoardLayer> BoardLayers
        {
            get => this.boardLayers;
            // The list is stored before UpdateEmbeddedComponents runs, because that method walks
            // the new layers.
            set
            {
                this.boardLayers = value;
                UpdateEmbeddedComponents();
            }
        }
        public List<BoardCopperRegion> CopperRegions { get; set; }
        public BoardTrack[] Tracks { get; set; }
        public BoardVia[] Vias { get; set; }
        public bool HasHatchedCopperPolygons { get; set; }
        public string PushComment { get; set; }
        public BoardVariants Variants { get; set; }

        public string DesignVariantId { get; set; }
        public BoardPoint BoardOrigin { get; set; }
        public bool IsRF20Design { get; set; }

        public Tuple<string, string>[] Properties { get; set; }

        public List<Contracts.Design.Sketches.PointTransformSet> PointTransformSets { get; set; }
    }
}

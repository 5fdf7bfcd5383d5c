/*
 * Builds the assembly view's component types and placed components from a board and its embedded
 * boards. GetComponentTypes drives the work. It first collects, for each prepared footprint id,
 * every rotation the footprint is placed at on the main board and on each embedded board. It then
 * resolves the top and bottom assembly layers. Finally it walks each board's components, creating
 * one DrawingComponentType per footprint id and one or more DrawingComponents per placed
 * component, all gathered in a single ComponentImportContext. The rotation sets must be complete
 * before any type is built, because type creation reads them by footprint id.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using OccProxy;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Board.Data.Geometry;
using Melnotro.Designer.PcbDrawing.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Document.Data;
using Melnotro.Designer.PcbDrawing.Implementation.Document.Data.Geometry;
using Melnotro.Designer.PcbDrawing.Properties;
using Melnotro.Designer.PcbDrawing.Utilities;
using DevExpress.Mvvm.Native;
using EDP;
using PCB;
using PCBMath;
using ComponentParameter = Melnotro.Designer.PcbDrawing.Contracts.ComponentParameter;
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts.Board;
using Melnotro.Designer.PcbDrawing.Data.Board;
using Melnotro.Designer.PcbDrawing.Generators.Specialized.Board;
using Melnotro.Designer.PcbDrawing.Implementation.Document.Data;
using Melnotro.Designer.PcbDrawing.Interfaces.Geometry;
using Melnotro.Designer.PcbDrawing.Processor.Data.Board.Data.Geometry;
using Melnotro.Designer.PcbDrawing.Processor.Data.Document.Data;
using Melnotro.Designer.PcbDrawing.ViewModel.Board;

namespace Melnotro.Designer.PcbDrawing;

public partial class BoardDataRetrievalService : IBoardDataRetrievalService
{
    /// <summary>
    /// Adds the projection under which each component's footprint is seen to that footprint's set
    /// in dictionary. It is called once for the main board and once for each embedded board, so a
    /// footprint's set grows across all boards. The sets are HashSets, so a footprint placed
    /// several times at the same angle and side adds only one entry.
    /// </summary>
    void CollectComponentTypePossibleProjectionVariants(PCB.IPCB_Board board, IDocumentBoardData boardData, IDictionary<string, IEnumerable<ComponentProjectionRotation>> dictionary, Dictionary<uint, TComponentPlacementType> layerPlacments, Dictionary<PCB.IPCB_Component, string> componentToFootprintId)
    {
        foreach (PCB.IPCB_Component component in board.GetBoardComponents())
        {
            string preparedFootprintId = GetPreparedFootprintId(component, componentToFootprintId);
            // The first component seen with a footprint id creates that id's set.
            if (!dictionary.TryGetValue(preparedFootprintId, out var possibleVariants))
            {
                possibleVariants = new HashSet<ComponentProjectionRotation>();
                dictionary.Add(preparedFootprintId, possibleVariants);
            }
            // The cast holds only because every value in dictionary is created by this method.
            HashSet<ComponentProjectionRotation> hashSet = (HashSet<ComponentProjectionRotation>) possibleVariants;
            var embedded = boardData.Embedded;
            // On an embedded board the component's rotation is first mapped into the embedding
            // frame, so sets from different boards share one frame.
            double rotation = ((embedded != null) ? embedded.TransformToEmbeddedRotation(component.GetState_Rotation()) : component.GetState_Rotation());
            var boardSide = GetComponentBoardSide(component, layerPlacments, boardData.Embedded?.Mirror ?? false);
            // A bottom body is flipped 180° about X, and its Z angle is negated because the flip
            // reverses the turning direction; a bottom component at 90° records X = 180 and Z =
            // -90 after NormalizeAngle.
            if (boardSide == BoardSide.Bottom)
            {
                hashSet.Add(new ComponentProjectionRotation()
                {
                    ComponentRotationX = 180.0,
                    ComponentRotationZ = (-rotation).NormalizeAngle(360.0)
                });
            }
            else
            {
                // Top bodies keep the default X and record only the normalized Z angle.
                hashSet.Add(new ComponentProjectionRotation()
                {
                    ComponentRotationZ =  rotation.NormalizeAngle(360.0)
                });
            }
        }
    }
    
    /// <summary>
    /// The component's designator, decorated with the variant/project part of its source unique id
    /// (as the BOM components' designators are), so assembly data and BOM rows name it alike.
    /// </summary>
    string GetComponentDesignator(PCB.IPCB_Component component)
    {
        // The result can be empty; CollectComponentTypeInformation then substitutes a generated
        // designator.
        return component.GetState_Name().GetState_Text().GetVariantDecoratedDesignator(component.GetState_SourceUniqueId());
    }

    /// <summary>
    /// The footprint name shown for a component's primitives.
    /// </summary>
    string GetFootprintDisplayName(PCB.IPCB_Component component)
    {
        return component.GetState_Pattern();
    }

    /// <summary>
    /// The board's component classes (the user's classes, not the all-components super class) by
    /// name.
    /// </summary>
    IEnumerable<Tuple<string, IPCB_ObjectClass>> GetAllBoardComponentClasses(PCB.IPCB_Board board)
    {
        // Only classes whose members are components and that are not super classes are kept; each
        // is paired with its name so that GetComponentClasses can return names directly.
        return board.GetPcbObjects<IPCB_ObjectClass>(new TObjectSet { TObjectId.eClassObject },
                objectClass => objectClass.GetState_MemberKind() == TClassMemberKind.eClassMemberKind_Component && !objectClass.GetState_SuperClass())
            .Select(objectClass => Tuple.Create(objectClass.GetState_Name(), objectClass));
    }

    /// <summary>
    /// The names of the classes the component is a member of (members are named by designator).
    /// </summary>
    IEnumerable<string> GetComponentClasses(PCB.IPCB_Component component, IEnumerable<Tuple<string, IPCB_ObjectClass>> classes)
    {
        // Membership is tested with the raw designator text, not with the variant-decorated form
        // that GetComponentDesignator returns.
        string designator = component.GetState_Name().GetState_Text();
        return classes.Where(c => c.Item2.IsMember(designator)).Select(c => c.Item1);
    }

    /// <summary>
    /// The positions of the component's special-string labels (.Designator, .Comment,
    /// .&lt;parameter&gt;) drawn on the given assembly layer, by their string; hidden labels have none.
    /// </summary>
    Dictionary<string, DrawingComponentTypeDesignatorPosition> GetComponentAssemblyDrawingParameterLabelsPositions(PCB.IPCB_Component component, uint layerId)
    {
        var positions = new Dictionary<string, DrawingComponentTypeDesignatorPosition>();
        // Only the first label for each exact string is kept; keys are case-sensitive here, so
        // ".Comment" and ".comment" are both stored, while hidden labels are dropped because
        // GetDesignatorPosition returns null for them.
        foreach (IPCB_Text text in GetComponentTextsOnLayer(component, layerId))
        {
            string key = text.GetState_UnderlyingString();
            if (key != null && key.StartsWith(".") && !positions.ContainsKey(key) && GetDesignatorPosition(text) is { } position)
            {
                positions.Add(key, position);
            }
        }

        return positions;
    }

    /// <summary>
    /// The position of the component's .Designator label on the given assembly layer (null when it
    /// has none there or the label is hidden).
    /// </summary>
    DrawingComponentTypeDesignatorPosition GetComponentAssemblyDrawingDesignatorPosition(PCB.IPCB_Component component, uint layerId)
    {
        // The match ignores case and takes the first .Designator text on the layer; if that text
        // is hidden the result is null, even when another copy on the layer is visible.
        IPCB_Text text = GetComponentTextsOnLayer(component, layerId)
            .FirstOrDefault(t => string.Equals(t.GetState_UnderlyingString(), ".Designator", StringComparison.OrdinalIgnoreCase));
        return text != null ? GetDesignatorPosition(text) : null;
    }

    /// <summary>
    /// Collects the component's own text primitives on one layer by walking the component's group
    /// iterator; the layer is compared by V7 id, the same kind of id that
    /// UpdateTopBottomAssemblyLayerId stores.
    /// </summary>
    List<IPCB_Text> GetComponentTextsOnLayer(PCB.IPCB_Component component, uint layerId)
    {
        var texts = new List<IPCB_Text>();
        IPCB_GroupIterator iterator = component.GroupIterator_Create();
        // The iterator is destroyed in finally, so it is released even when a getter throws
        // part-way through.
        try
        {
            iterator.AddFilter_ObjectSet(new TObjectSet { TObjectId.eTextObject });
            iterator.AddFilter_AllLayers();
            // The walk ends at the first null from the iterator; the text-only filter means the
            // objects returned are expected to be texts.
            for (var text = iterator.FirstPCBObject() as IPCB_Text; text != null; text = iterator.NextPCBObject() as IPCB_Text)
            {
                if (text.GetState_V7Layer().ID == layerId)
                {
                    texts.Add(text);
                }
            }
        }
        finally
        {
            component.GroupIterator_Destroy(ref iterator);
        }

        return texts;
    }

    /// <summary>
    /// Returns NONAME1, NONAME2 and so on, whichever is the first not already in the set; with
    /// NONAME1 and NONAME2 taken it returns NONAME3. It does not add the name to the set; the
    /// caller does that.
    /// </summary>
    string GenerateDesignatorInsteadOfEmpty(HashSet<string> componentDesignators)
    {
        var substituteDesignatorWithIndex = (int index) => "NONAME" + index;
        int index1 = 1;
        string designatorInsteadOfEmpty = substituteDesignatorWithIndex(index1);
        while (componentDesignators.Contains(designatorInsteadOfEmpty))
            designatorInsteadOfEmpty = substituteDesignatorWithIndex(++index1);
        return designatorInsteadOfEmpty;
    }

    /// <summary>
    /// An earlier type is offered for reuse only when the model hash is non-empty and both the hash
    /// and the footprint id match; a null list of old types yields null.
    /// </summary>
    DrawingComponentType GetOldComponentType(IEnumerable<DrawingComponentType> oldComponentTypes, string modelHash, string footprintId)
    {
        return !string.IsNullOrEmpty(modelHash) 
               ? oldComponentTypes?.FirstOrDefault(x => x.ModelHash == modelHash && x.FootprintId == footprintId) 
               : null;
    }
    
    /// <summary>
    /// Adds a component's transformed body shape to the model document under compLabel; components
    /// for which no shape is produced are skipped.
    /// </summary>
    void AddComponentShape(OCCDocument modelDocument, DrawingComponent component, 
        Rect outlineBounds, 
        double bottomZ, double topZ, Point boardOrigin, string compLabel)
    {
        // The using block disposes the local shape wrapper once AddShape has been called.
        using (OCCShape transformedShape = BoardOCCDocUtils.GetComponentTransformedShape(measurementUnitsService, component, outlineBounds, bottomZ, topZ, boardOrigin))
        {
            if (transformedShape != null)
            {
                modelDocument.AddShape(transformedShape, compLabel);
            }
        }
    }

    void CollectComponentParameters(IDocumentBoardData boardData, ComponentImportContext context,
        DrawingComponent drawingComponent, PCB.IPCB_Component component)
    {
        // Parameters are read only for a main board (Embedded is null) or for an embedded board
        // marked as part of the current project.
        if (boardData.Embedded?.InCurrentProject ?? true)
        {
            foreach (var variant in context.Variants)
            {
                string name = variant.Name;
                // The parameter list is built once per variant; the no-variant entry passes a null
                // variant name instead of its own name.
                foreach (var parameter in BoardRetrievalHelper.AsEnumerable(
                             PCB.IPCB_PrimitiveParametersHelper.ExportToList(PCB.IPCB_ParametersFactoryHelper.CreatePrimitiveParameters(context.ParametersSource, component, name == Variant.NoVariant.Name ? null : name))))
                {
                    string name1 = parameter.GetName();
                    // Parameters with blank names are skipped; if a name repeats within one
                    // variant, the later value overwrites the earlier one.
                    if (!string.IsNullOrWhiteSpace(name1))
                    {
                        ComponentParameter componentParameter =
                            Contracts.ComponentParameter.ByName(name1);
                        drawingComponent.ParameterValues[variant, componentParameter] = parameter.GetValue();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Registers a component under its type. On a main board the component is added as is. On an
    /// embedded board one component is added for each grid cell that ForEachEmbedded visits: cell
    /// (0,0) reuses the given instance, and every other cell gets a new instance with the shared
    /// properties copied. In every cell the designator, positions, bounds and rotation are
    /// transformed for that cell.
    /// </summary>
    void AddResultComponents(IDocumentBoardData boardData, ComponentImportContext context, DrawingComponent drawingComponent)
    {
        if (boardData.Embedded != null)
        {
            // The untransformed values are captured first, because at cell (0,0) drawingComponent
            // is the original itself and its properties are overwritten; later cells must still
            // transform from the untransformed values.
            Point originalLocation = drawingComponent.Location;
            double originalRotation = drawingComponent.Rotation;
            string originalDesignator = drawingComponent.Designator;
            Rect originalBounds = drawingComponent.Bounds;
            DrawingComponentTypeDesignatorPosition originalDesignatorPosition = drawingComponent.DesignatorPosition;
            DrawingComponentTypeDesignatorPosition originalCommentPosition = drawingComponent.CommentPosition;
            Dictionary<ComponentParameter, DrawingComponentTypeDesignatorPosition> originalAssemblyDrawingParameterPositions = new Dictionary<ComponentParameter, DrawingComponentTypeDesignatorPosition>();

            drawingComponent.AssemblyDrawingParameterPositions
                .ForEach(pair =>
                {
                    // Each position is cloned (a null stays null), so the captured values are
                    // separate objects from those stored in the original's dictionary.
                    originalAssemblyDrawingParameterPositions.Add(pair.Key, pair.Value?.Clone());
                });

            DrawingComponent originalComponent = drawingComponent;
            var currentIndex = boardData.Embedded.Index;
            boardData.Embedded.ForEachEmbedded((embedded, row, col) =>
            {
                // Copies share the original's ComponentClasses array and take its assembly
                // designator position unchanged; only the values set after this block differ per
                // cell.
                if (col != 0 || row != 0)
                {
                    drawingComponent = new DrawingComponent(originalComponent.ParentComponentType)
                    {
                        ComponentClasses = originalComponent.ComponentClasses,
                        BoardSide = originalComponent.BoardSide,
                        Bounds = originalComponent.Bounds,
                        Comment = originalComponent.Comment,
                        SourceLibReference = originalComponent.SourceLibReference,
                        AssemblyDrawingDesignatorPosition = originalComponent.AssemblyDrawingDesignatorPosition
                    };
                    
                    // Parameter values are copied record by record for every variant.
                    foreach(var record in originalComponent.ParameterValues)
                        drawingComponent.ParameterValues[record.Variant, record.Parameter] = record.Value;
                }
                
                foreach (var pair in originalAssemblyDrawingParameterPositions)
                    drawingComponent.AssemblyDrawingParameterPositions[pair.Key] =
                        boardData.Embedded.TransformToEmbedded(pair.Value, row, col);
                // Each cell's designator is built from the original designator, the embedded
                // board's index, the row and the column.
                drawingComponent.Designator = DesignatorText.BuildComponentDesignator(originalDesignator, currentIndex, row, col);
                drawingComponent.DesignatorPosition = boardData.Embedded.TransformToEmbedded(originalDesignatorPosition, row, col);
                drawingComponent.CommentPosition = boardData.Embedded.TransformToEmbedded(originalCommentPosition, row, col);
                drawingComponent.Location = boardData.Embedded.TransformToEmbedded(originalLocation, row, col);
                drawingComponent.Bounds = boardData.Embedded.TransformToEmbedded(originalBounds, row, col);
                // Rotation depends only on the embedding transform, not on the cell, so every copy
                // gets the same angle.
                drawingComponent.Rotation = boardData.Embedded.TransformToEmbeddedRotation(originalRotation);
                // Every copy is listed under the original's component type.
                context.Components[originalComponent.ParentComponentType].Add(drawingComponent);
            });
        }
        else
        {
            context.Components[drawingComponent.ParentComponentType].Add(drawingComponent);
        }
    }

    /// <summary>
    /// Picks the assembly layer from the component's copper layer: top uses the top assembly layer
    /// and bottom uses the bottom one. On any other layer, or when that assembly layer id is null,
    /// no label positions are stored and AssemblyDrawingDesignatorPosition is left unchanged.
    /// </summary>
    void CollectParameterPositions(ComponentImportContext context, DrawingComponent drawingComponent, PCB.IPCB_Component component)
    {
        Dictionary<string, DrawingComponentTypeDesignatorPosition> dictionary = new Dictionary<string, DrawingComponentTypeDesignatorPosition>();
        if (drawingComponent.Layer == TV6_Layer.eV6_TopLayer && context.TopAssemblyLayerId.HasValue)
        {
            dictionary = GetComponentAssemblyDrawingParameterLabelsPositions(component, context.TopAssemblyLayerId.Value);
            drawingComponent.AssemblyDrawingDesignatorPosition =
                GetComponentAssemblyDrawingDesignatorPosition(component, context.TopAssemblyLayerId.Value);
        }
        else if (drawingComponent.Layer == TV6_Layer.eV6_BottomLayer && context.BottomAssemblyLayerId.HasValue)
        {
            dictionary = GetComponentAssemblyDrawingParameterLabelsPositions(component, context.BottomAssemblyLayerId.Value);
            drawingComponent.AssemblyDrawingDesignatorPosition =
                GetComponentAssemblyDrawingDesignatorPosition(component, context.BottomAssemblyLayerId.Value);
        }

        foreach (KeyValuePair<string, DrawingComponentTypeDesignatorPosition> keyValuePair in dictionary)
        {
            Contracts.ComponentParameter key;
            // Label strings are mapped ignoring case: .designator and .comment go to the fixed
            // parameters, and any other string becomes a parameter named without its leading dots,
            // so ".Value" maps to ByName("Value").
            switch (keyValuePair.Key.ToLower())
            {
                case ".designator":
                    key = Contracts.ComponentParameter.Designator;
                    break;
                case ".comment":
                    key = Contracts.ComponentParameter.Comment;
                    break;
                default:
                    key = Contracts.ComponentParameter.ByName(keyValuePair.Key.TrimStart('.'));
                    break;
            }
            drawingComponent.AssemblyDrawingParameterPositions[key] = keyValuePair.Value;
        }
    }

    /// <summary>
    /// Reads one board's components into the context: it creates each missing footprint type,
    /// builds one DrawingComponent per component with board-space bounds, and registers it through
    /// AddResultComponents. It throws InformationMessageException on the first repeated designator,
    /// which aborts the whole retrieval.
    /// </summary>
    void CollectComponentTypeInformation(PCB.IPCB_Board board, 
        IDocumentBoardData boardData,
        ComponentImportContext context, 
        PCB.IPCB_GeometryMaker geometryMaker, 
        Dictionary<PCB.IPCB_Component, string> componentToFootprintId)
    {
        uiService.ReportProgress(context.ProgressData, Resources.Message_Retrieving_components_data, 0, 0);

        // The native geometry path is set before any component type is built on this board.
        IOccWrapperHelper.SetOCCPath();
        
        // Components and classes are read into arrays, so the class list is queried once per board
        // rather than once per component.
        IPCB_Component[] components = board.GetBoardComponents().ToArray();
        Tuple<string, IPCB_ObjectClass>[] classes = GetAllBoardComponentClasses(board).ToArray();
        // The designator set is cleared on each call, so uniqueness is checked only within the
        // board being read.
        context.ComponentDesignators.Clear();
        // Both transforms are reused for every component; the rotation's Angle is set again before
        // each use.
        ScaleTransform bottomFlipTransform = new ScaleTransform(1.0, -1.0);
        RotateTransform rotateTransform = new RotateTransform();

        foreach (var component in components)
        {
            string footprintId = GetPreparedFootprintId(component, componentToFootprintId);
            string designator = GetComponentDesignator(component);
            // An empty designator becomes the first NONAMEn not yet used on this board.
            if (string.IsNullOrEmpty(designator))
            {
                designator = GenerateDesignatorInsteadOfEmpty(context.ComponentDesignators);
            }

            // Repeats include repeated generated names and repeated variant-decorated designators.
            if (context.ComponentDesignators.Contains(designator))
            {
                throw new InformationMessageException("To build an Assembly View, all the components on board must have unique designators. Non-unique designator: " + designator);
            }
            context.ComponentDesignators.Add(designator);

            // A type is created once per footprint id. The first component seen with that id
            // decides the model hash and which old type is offered for reuse, and it starts an
            // empty component list for the type.
            if (!context.ComponentTypes.TryGetValue(footprintId, out var drawingComponentType))
            {
                // The indexer throws for an unknown id. The id is present only because the
                // rotation sets were collected earlier from the same boards, using the same
                // componentToFootprintId map.
                IEnumerable<ComponentProjectionRotation> possibleRotations  = context.ComponentProjectionRotations[footprintId];
                string modelHash = component.GetState_ModelHash();

                drawingComponentType = GetComponentType(context, component, possibleRotations, GetOldComponentType(context.OldComponentTypes, modelHash, footprintId), geometryMaker, componentToFootprintId);
                drawingComponentType.FootprintId = footprintId;
                drawingComponentType.ModelHash = modelHash;

                context.ComponentTypes.Add(footprintId, drawingComponentType);
                context.Components.Add(drawingComponentType, []);
            }

            // Location is converted to points, while Rotation stays the raw board angle; the
            // embedding transform, if any, is applied later in AddResultComponents.
            DrawingComponent drawingComponent = new DrawingComponent(drawingComponentType)
            {
                UniqueId = component.GetState_UniqueId(),
                Designator = designator,
                DesignatorPosition = GetComponentDesignatorPosition(component),
                CommentPosition = GetComponentCommentPosition(component),
                Location =
                    measurementUnitsService.CoordsToPoints(new Point(component.GetState_XLocation(),
                        component.GetState_YLocation())),
                Rotation = component.GetState_Rotation(),
                BoardSide = GetComponentBoardSide(component, context.LayerPlacements, boardData.Embedded?.Mirror ?? false),
                ComponentClasses = GetComponentClasses(component, classes).ToArray(),
                Comment = component.GetState_Comment().GetState_Text(),
                SourceLibReference = component.GetState_SourceLibReference(),
                Layer = component.GetState_Layer()
            };
                    
            // The type's body box is mirrored in Y for bottom parts, rotated about the origin,
            // then moved to the location. A box (0,0,10,5) at 90° becomes (-5,0,5,10), and at
            // location (100,200) it becomes (95,200,5,10).
            Rect componentBounds = drawingComponentType.BodiesBoundingBox;
            if (drawingComponent.BoardSide == BoardSide.Bottom)
                componentBounds = bottomFlipTransform.TransformBounds(componentBounds);
            if (drawingComponent.Rotation != 0)
            {
                rotateTransform.Angle = drawingComponent.Rotation;
                componentBounds = rotateTransform.TransformBounds(componentBounds);
            }
            componentBounds.Offset(drawingComponent.Location.ToVector());
            drawingComponent.Bounds = componentBounds;
            // Parameters and label positions are filled in before AddResultComponents, because
            // embedded copies are made from the filled-in component.
            CollectComponentParameters(boardData, context, drawingComponent, component);
            CollectParameterPositions(context, drawingComponent, component);
            AddResultComponents(boardData, context, drawingComponent);
        }
    }

    /// <summary>
    /// Looks for mechanical layers of the assembly-top and assembly-bottom kinds and stores their
    /// V7 ids in the context. A kind not found on the board falls back to the id in the document
    /// options, which may be null. The ids that result are written back to the options only when
    /// they are 72 or less.
    /// </summary>
    void UpdateTopBottomAssemblyLayerId(PCB.IPCB_Board board, DrawingDocument document, ComponentImportContext context)
    {
        foreach (LayerInfo mechanicalLayer in BoardRetrievalHelper.GetMechanicalLayers(board))
        {
            if (mechanicalLayer.LayerObject is IPCB_MechanicalLayer layerObject)
            {
                if (layerObject.GetState_Kind() == TMechanicalLayerKind.mlAssemblyTop)
                    context.TopAssemblyLayerId = new uint?(mechanicalLayer.LayerObject.V7_LayerID().ID);
                else if (layerObject.GetState_Kind() == TMechanicalLayerKind.mlAssemblyBottom)
                    context.BottomAssemblyLayerId = new uint?(mechanicalLayer.LayerObject.V7_LayerID().ID);
            }
            // The scan stops once both ids are known; before that, a later layer of the same kind
            // replaces an earlier one.
            if (context.TopAssemblyLayerId.HasValue && context.BottomAssemblyLayerId.HasValue)
                break;
        }

        if (!context.TopAssemblyLayerId.HasValue)
            context.TopAssemblyLayerId = document.DocumentOptions.TopAssemblyLayerId;
        if (!context.BottomAssemblyLayerId.HasValue)
            context.BottomAssemblyLayerId = document.DocumentOptions.BottomAssemblyLayerId;
        // A larger id is still used for this retrieval, but it is not saved to the document
        // options.
        if (context.TopAssemblyLayerId.HasValue && context.TopAssemblyLayerId.Value <= 72U)
            document.DocumentOptions.TopAssemblyLayerId = context.TopAssemblyLayerId;
        if (context.BottomAssemblyLayerId.HasValue && context.BottomAssemblyLayerId.Value <= 72U)
            document.DocumentOptions.BottomAssemblyLayerId = context.BottomAssemblyLayerId;
    }

    /// <summary>
    /// Maps each signal layer's V7 id to its component placement type; ToDictionary throws if two
    /// layers report the same id.
    /// </summary>
    Dictionary<uint, PCB.TComponentPlacementType> GetLayerPlacements(PCB.IPCB_Board board)
    {
        return BoardRetrievalHelper.GetBoardLayers(board)
            .Where(x => x.V7Layer.IsSignalLayer())
            .ToDictionary(x => x.V7Layer.ID,
                x => ((PCB.IPCB_SignalLayer) x.LayerObject).GetState_ComponentPlacement());
    }

    /// <summary>
    /// Disposes the shapes of the previous run's component types and clears them. It runs after the
    /// new types have been built, so old types are still intact when they are offered for reuse.
    /// </summary>
    void FreeOldComponentShapes(RetrieveDataContext context)
    {
        DrawingComponentType[] componentTypes = context.OldData?.Assembly?.ComponentTypes;
        if (componentTypes == null)
            return;
        for (int index = 0; index < componentTypes.Length; ++index)
        {
            (componentTypes[index].Shape as IDisposable)?.Dispose();
            componentTypes[index].Shape = null;
        }
    }
    
	/// <summary>
	/// Drives component import for the main board and each embedded board and returns one
	/// DrawingComponentType per prepared footprint id, each with its component list attached. The
	/// variant list is the project's variants followed by the no-variations entry.
	/// </summary>
	DrawingComponentType[] GetComponentTypes(RetrieveDataContext context, double maxComponentSize)
	{
	    Dictionary<string, DrawingComponentType> componentTypes = new Dictionary<string, DrawingComponentType>();
		Dictionary<DrawingComponentType, List<DrawingComponent>> components = new Dictionary<DrawingComponentType, List<DrawingComponent>>();
		ReadOnlyCollection<VariantReference> variants = context.Project.GetProjectsVariants().Select(VariantReference.FromVariant)
			.Concat([VariantReference.NoVariations]).ToList().AsReadOnly();
		IPCB_ParametersFactory factory = IPCB_ServerInterfaceHelper.GetParametersFactory(GlobalVars.PCBServer);
		var layerPlacments = GetLayerPlacements(context.Board);
		Dictionary<string, IEnumerable<ComponentProjectionRotation>> componentTypePossibleRotations = new Dictionary<string, IEnumerable<ComponentProjectionRotation>>();
		
		// Rotation sets are collected from every board before any type is built, because a type's
		// projections come from its footprint's complete set.
		CollectComponentTypePossibleProjectionVariants(context.Board, context.BoardData, componentTypePossibleRotations, layerPlacments, context.ComponentToFootprintId);
		RetreiveEmbeddedInformation(context, (board, data) =>
		{
			CollectComponentTypePossibleProjectionVariants(board, data, componentTypePossibleRotations,
				layerPlacments, context.ComponentToFootprintId);
		});
		
		
        // One context is shared by all boards, so a footprint id seen on several boards yields a
        // single type listing components from all of them.
        ComponentImportContext retreiveContext = new ComponentImportContext()
        {
            Document = context.Document, 
            Components = components, 
            ProgressData = context.ProgressData, 
            ProcessedComponentCount = 0, 
            ComponentDesignators = new HashSet<string>(), 
            Variants = variants, 
            DocumentOptions = context.Document.DocumentOptions,
            ComponentProjectionRotations = componentTypePossibleRotations,
            ComponentTypes = componentTypes,
            ProjectionTasks = context.BoardData.ProjectionTasks,
            ParametersSource = factory,
            OldComponentTypes = context.OldData?.Assembly?.ComponentTypes,
            MaxComponentSize = maxComponentSize,
            LayerPlacements = layerPlacments
        };

        // The assembly layers must be resolved before components are read, because
        // CollectParameterPositions looks the labels up on them.
        UpdateTopBottomAssemblyLayerId(context.Board, context.Document, retreiveContext);

        CollectComponentTypeInformation(context.Board, context.BoardData, retreiveContext, context.GeometryMaker, context.ComponentToFootprintId);

        foreach (var embeddedInformation in context.EmbeddedBoards)
	        CollectComponentTypeInformation(embeddedInformation.ChildBoard, embeddedInformation.ChildBoardData, retreiveContext, context.GeometryMaker, context.ComponentToFootprintId);
        
        FreeOldComponentShapes(context);

        context.Errors.AddRange(retreiveContext.Errors);
        // The component lists gathered per type are stored on the types they belong to.
        foreach (var pair in components)
            pair.Key.Components = pair.Value;
        return componentTypes.Values.ToArray();
	}

    /// <summary>
    /// Uses the component's name text, which is the designator label.
    /// </summary>
    DrawingComponentTypeDesignatorPosition GetComponentDesignatorPosition(IPCB_Component component)
    {
        return GetDesignatorPosition(component.GetState_Name());
    }

    DrawingComponentTypeDesignatorPosition GetComponentCommentPosition(IPCB_Component component)
    {
        return GetDesignatorPosition(component.GetState_Comment());
    }

    /// <summary>
    /// Returns null for a hidden text; otherwise it returns the text's height and location in
    /// points and its raw rotation. For a TrueType text the height is scaled to 0.6 of its size, so
    /// a 10-point size gives 6.
    /// </summary>
    DrawingComponentTypeDesignatorPosition GetDesignatorPosition(IPCB_Text text)
    {
        DrawingComponentTypeDesignatorPosition componentDesignatorPosition = null;
        if (!text.IsHidden())
        {
            componentDesignatorPosition = new DrawingComponentTypeDesignatorPosition()
            {
                Height = measurementUnitsService.CoordsToPoints(text.GetState_Size()),
                Location = measurementUnitsService.CoordsToPoints(new Point(text.GetState_XLocation(), text.GetState_YLocation())),
                Rotation = text.GetState_Rotation()
            };
            if (text.GetState_TextKind() == TTextKind.eText_TrueTypeFont)
            {
                componentDesignatorPosition.Height *= 0.6;
            }
        }

        return componentDesignatorPosition;
    }

    /// <summary>
    /// Finds a component's side from the placement set on its layer. When the layer has no entry,
    /// the side defaults to body-up, unless the board's current single layer is a signal layer with
    /// body-up placement, in which case it becomes body-down. Being flipped on the layer and board
    /// mirroring each swap the side, so when both apply the side is unchanged: body-up, flipped and
    /// mirrored stays Top.
    /// </summary>
    BoardSide GetComponentBoardSide(PCB.IPCB_Component component, Dictionary<uint, PCB.TComponentPlacementType> layerPlacements, bool mirror)
    {
        TV6_Layer componentLayer = component.GetState_Layer();
        if (!layerPlacements.TryGetValue((uint) componentLayer, out var placmentType))
        {
            placmentType = TComponentPlacementType.eComponentPlacement_BodyUp;
            TV6_Layer componentLayersV7Layer = (TV6_Layer) (int) (component.GetState_Board() as PCB.IPCB_BoardEx).GetState_SingleLayer().ID;
            if (componentLayersV7Layer != TV6_Layer.eV6_NoLayer && layerPlacements.TryGetValue((uint) componentLayersV7Layer, out var placmentType2) && placmentType2 == TComponentPlacementType.eComponentPlacement_BodyUp)
            {
                placmentType = TComponentPlacementType.eComponentPlacement_BodyDown;
            }
        }

        var checkCompSide = placmentType == TComponentPlacementType.eComponentPlacement_BodyDown ? BoardSide.Bottom : BoardSide.Top;
        if (component.GetState_FlippedOnLayer() ^ mirror) checkCompSide = checkCompSide == BoardSide.Top ? BoardSide.Bottom : BoardSide.Top;
        return checkCompSide;
    }
    
	/// <summary>
	/// Starts from the board outline and adds each component box that overlaps the current bounds.
	/// Because the bounds grow as boxes are added, a box that touches only an earlier component can
	/// be included, and the order of components can affect the result.
	/// </summary>
	Rect GetBoardBounds(PCB.IPCB_Board board, DrawingComponentType[] componentTypes)
	{
		Rect boundsInMils = GetBoardOutlineBounds(board);
		foreach (DrawingComponent component in componentTypes.SelectMany(x => x.Components))
			if (boundsInMils.IntersectsWith(component.Bounds))
				boundsInMils = Rect.Union(boundsInMils, component.Bounds);
		return boundsInMils;
	}
}

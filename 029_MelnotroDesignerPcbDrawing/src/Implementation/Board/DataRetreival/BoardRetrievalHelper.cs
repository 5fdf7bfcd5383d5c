/*
 * Reads project, document, component, parameter, variant and layer data from the design
 * environment's object model and turns it into sequences and drawing parameters. The component
 * methods first gather PCB or schematic documents, which loads and compiles them on request, then
 * list each document's components and resolve them to PCB or schematic objects through the
 * project's data model. GetProjectParameters merges project, managed and variant parameters into
 * one parameter per name. The layer methods pair each board layer object with a V7_Layer, and the
 * designator helpers read a variant from the text after '@' in a component's source id.
 */
using Melnotro.Designer.PcbDrawing.Config;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Extensions;
using DXP;
using EDP;
using PCB;
using SCH;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;

public static class BoardRetrievalHelper
{
    /// <summary>
    /// The document list is built as soon as this is called, so loading and compiling happen here,
    /// while resolving components runs lazily on enumeration; components without a PCB object are
    /// dropped.
    /// </summary>
    public static IEnumerable<IPCB_Component> GetUnifiedProjectPcbComponents(this IProject project)
    {
        var umds = IProjectHelper.DM_DataModel(project);

        return GetPcbDocuments(project, true)
            .SelectMany(GetDocumentComponents)
            .Select(component => component.GetPcbComponent(umds))
            .Where(pcbComponent => pcbComponent != null);
    }

    /// <summary>
    /// Same path as the PCB version, but with schematic documents and schematic objects; unresolved
    /// components are filtered out.
    /// </summary>
    public static IEnumerable<ISch_Component> GetUnifiedProjectSchematicComponents(this IProject project)
    {
        var umds = IProjectHelper.DM_DataModel(project);

        return GetSchematicDocuments(project, true)
            .SelectMany(GetDocumentComponents)
            .Select(component => component.GetSchematicComponent(umds))
            .Where(schComponent => schComponent != null);
    }

    /// <summary>
    /// Lazy sequence: the variant count is read once when enumeration starts, and variants are then
    /// fetched by index from 0 to count-1.
    /// </summary>
    public static IEnumerable<IProjectVariant> GetProjectsVariants(this IProject project)
    {
        var countProjectVariations = project.DM_ProjectVariantCount();
        var projectVariationIndex = 0;
        while (projectVariationIndex < countProjectVariations)
        {
            var projectVariant = IProjectHelper.DM_ProjectVariants(project, projectVariationIndex);
            yield return projectVariant;
            projectVariationIndex++;
        }
    }
    
    /// <summary>
    /// Returns null when there is no current variant, through the null-conditional call.
    /// </summary>
    public static string GetCurrentVariantName(this IProject project)
    {
        return IProjectHelper.DM_CurrentProjectVariant(project)?.DM_Description();
    }

    /// <summary>
    /// A null or empty name clears the current variant. A name that matches no description,
    /// compared exactly, also passes null through FirstOrDefault.
    /// </summary>
    public static void SetCurrentVariant(this IProject project, string variantName)
    {
        var variant = string.IsNullOrEmpty(variantName) ? null : project.GetProjectsVariants().FirstOrDefault(v => v.DM_Description() == variantName);
        project.DM_SetCurrentProjectVariant(variant);
    }

    /// <summary>
    /// With a loadKind, documents of that kind that are not yet loaded are loaded first. With
    /// compile set, the project is compiled only if it reports a need to compile. The method
    /// returns all logical documents, not just those of loadKind.
    /// </summary>
    public static IEnumerable<IDocument> GetProjectDocuments(this IProject project, string loadKind = null, bool compile = false)
    {
        var counter = project.DM_LogicalDocumentCount();

        if (!string.IsNullOrEmpty(loadKind))
        {
            for (var documentIndex = 0; documentIndex < counter; documentIndex++)
            {
                var document = IProjectHelper.DM_LogicalDocuments(project, documentIndex);

                if (document.DM_DocumentKind() == loadKind && !document.DM_DocumentIsLoaded())
                {
                    document.DM_LoadDocument();
                }
            }
        }

        if (compile && project.DM_NeedsCompile())
        {
            global::Melnotro.Designer.PcbDrawing.Commands.SilentCompileProject();
        }

        // The count is read again here so the returned list reflects the project after the loading
        // and compiling above.
        var documents = new List<IDocument>();
        counter = project.DM_LogicalDocumentCount();
        for (var documentIndex = 0; documentIndex < counter; documentIndex++)
        {
            var document = IProjectHelper.DM_LogicalDocuments(project, documentIndex);
            documents.Add(document);
        }

        return documents;
    }
    
    /// <summary>
    /// The list is built eagerly, so with load set every PCB document is loaded and compiled before
    /// this returns, even if the result is never enumerated.
    /// </summary>
    public static IEnumerable<IDocument> GetPcbDocuments(this IProject project, bool load)
    {
        var result = new List<IDocument>();
        
        // "PCB" is used both as the kind to load and, through IsPcbDocument, as the filter.
        // Project-level compile is off; each PCB document is compiled on its own below.
        foreach (var document in project.GetProjectDocuments(load ? "PCB" : null, false).Where(IsPcbDocument))
        {
            if (load)
            {
                CompileAsPcbDocument(document);
            }
            
            result.Add(document);
        }

        return result;
    }

    /// <summary>
    /// Runs the workspace compile command for one document through the client's command launcher.
    /// The pipe-separated parameter string names the document by its full path and hides the
    /// messages panel.
    /// </summary>
    private static void CompileAsPcbDocument(IDocument document)
    {
        var path = document.DM_FullPath();
        
        var parameters = $"Action=Compile|ObjectKind=Document|DocumentPath={path}|SuppressMessagesPanel=True";

        var commandLauncher = IClientHelper.GetCommandLauncher(DXP.GlobalVars.Client);
        commandLauncher.LaunchCommand("WorkspaceManager:Compile", ref parameters, null);
    }

    public static IEnumerable<IDocument> GetSchematicDocuments(this IProject project, bool load)
    {
        // ToArray makes loading happen at call time, just as in GetPcbDocuments, but no
        // per-document compile follows.
        return project.GetProjectDocuments(load ? "SCH" : null, false).Where(IsSchDocument).ToArray();
    }

    /// <summary>
    /// Builds one DrawingDocumentParameter per distinct non-empty name. A null project yields an
    /// empty list.
    /// </summary>
    public static List<DrawingDocumentParameter> GetProjectParameters(this IProject project)
    {
        var result = new List<DrawingDocumentParameter>();

        if (project != null)
        {
            // Maps each parameter name to a list of (variant name, value) pairs; project-level
            // values are stored under Variant.NoVariant.Name.
            var keyValues = new Dictionary<string, List<KeyValuePair<string, string>>>();

            // Project
            var projectParameterCount = project.DM_ParameterCount();
            for (var projectParameterIndex = 0; projectParameterIndex < projectParameterCount; projectParameterIndex++)
            {
                var projectParameter = project.DM_Parameters(projectParameterIndex);
                var name = projectParameter.DM_Name();
                // The first occurrence of a name wins, so a later duplicate is ignored.
                if (!string.IsNullOrEmpty(name) && !keyValues.ContainsKey(name))
                {
                    keyValues[name] = new List<KeyValuePair<string, string>>
                    {
                        new(Variant.NoVariant.Name, projectParameter.DM_Value())
                    };
                }
            }

            var proparametersCount = project.DM_ManagedParameterCount();
            for (var projectParameterIndex = 0; projectParameterIndex < proparametersCount; projectParameterIndex++)
            {
                // Project managed
                var projectParameter = project.DM_ManagedParameters(projectParameterIndex);
                var name = projectParameter.DM_Name();
                // A managed parameter is added only if no plain project parameter already uses
                // that name.
                if (!string.IsNullOrEmpty(name) && !keyValues.ContainsKey(name))
                {
                    keyValues[name] = new List<KeyValuePair<string, string>>
                    {
                        new(Variant.NoVariant.Name, projectParameter.DM_Value())
                    };
                }
            }

            // Project many variants
            foreach (var projectVariant in project.GetProjectsVariants())
            {
                var projectVariantParameterCount = projectVariant.DM_ParameterCount();
                var description = projectVariant.DM_Description();
                for (var projectVariantParameterIndex = 0; projectVariantParameterIndex < projectVariantParameterCount; projectVariantParameterIndex++)
                {
                    var projectParameter = projectVariant.DM_Parameters(projectVariantParameterIndex);
                    var name = projectParameter.DM_Name();
                    if (!string.IsNullOrEmpty(name))
                    {
                        // Unlike the project loops, a variant can add an entry to a name that
                        // already exists, or create it if the name is new.
                        if (!keyValues.ContainsKey(name))
                        {
                            keyValues[name] = new List<KeyValuePair<string, string>>();
                        }

                        var variations = keyValues[name];
                        // Only one value per variant description is kept. This keeps keys unique
                        // for the ToDictionary call below, including when a description equals
                        // NoVariant.Name.
                        if (!variations.Any(x => x.Key == description))
                        {
                            variations.Add(new KeyValuePair<string, string>(description, projectParameter.DM_Value()));
                        }
                    }
                }
            }


            foreach (var parameterGroup in keyValues)
            {
                // Example: "Title" set only on the project holds [(NoVariant,"X")] and becomes a
                // plain parameter. "Rev" with project value "A" and variant V1 value "B" holds
                // [(NoVariant,"A"),("V1","B")] and becomes a variant parameter. Each list gets an
                // entry when it is created, so All never sees an empty list.
                if (parameterGroup.Value.All(r => r.Key == Variant.NoVariant.Name))
                {
                    // Meet Variant.NoVariant.Name only. -> Put in VariantUnspecific.

                    result.Add(new DrawingDocumentParameter
                    {
                        Name = parameterGroup.Key,
                        IsProjectParameter = true,
                        IsSourceDocumentParameter = false,
                        IsDraftsmanPredefined = false,
                        IsSystem = true,
                        IsEditable = false,
                        Value = parameterGroup.Value.Single().Value
                    });
                }
                else
                {
                    // A name set only in variants yields a dictionary with no NoVariant key.
                    result.Add(new DrawingDocumentVariantParameter(parameterGroup.Value.ToDictionary(k => k.Key, v => v.Value)) // Dictionaty takes NoVariant.
                    {
                        Name = parameterGroup.Key ?? "",
                        IsProjectParameter = true,
                        IsSourceDocumentParameter = false,
                        IsDraftsmanPredefined = false,
                        IsSystem = false,
                        IsEditable = false,
                    });
                }
            }
        }

        return result;
    }
    
    /// <summary>
    /// Null-safe. With zero documents the loop does not run and the result is false. Kind strings
    /// are compared exactly.
    /// </summary>
    public static bool ProjectHasDocumentKind(this IProject project, string kind)
    {
        if (project == null)
        {
            return false;
        }

        for (var t = 0; t <= project.DM_LogicalDocumentCount() - 1; t++)
        {
            var projectDocument = project.DM_LogicalDocuments(t);
            if (projectDocument.DM_DocumentKind() == kind)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Lazy. The count is read once, and null components are skipped rather than yielded.
    /// </summary>
    public static IEnumerable<IComponent> GetDocumentComponents(this IDocument document)
    {
        var componentCount = document.DM_ComponentCount();
        
        var componentIndex = 0;
        while (componentIndex < componentCount)
        {
            var component = document.DM_Components(componentIndex);
            if (component != null)
            {
                yield return component;
            }
            
            componentIndex++;
        }
    }

    public static bool IsPcbDocument(this IDocument document)
    {
        return document.DM_DocumentKind() == "PCB";
    }

    public static bool IsBomDocument(this IDocument document)
    {
        return document.DM_DocumentKind() == "BOM";
    }
    
    public static bool IsSchDocument(this IDocument document)
    {
        return document.DM_DocumentKind() == "SCH";
    }

    /// <summary>
    /// Reads inside a BeginRead/EndRead pair, with EndRead in finally so the read is always closed.
    /// Any exception is swallowed and leads to null, as does a handle whose model is missing or not
    /// an IPCB_Component.
    /// </summary>
    public static IPCB_Component GetPcbComponent(this IComponent component, IUnifiedDataModel dataModel)
    {
        IPCB_Component result = null;
        
        dataModel.BeginRead();
        try
        {
            var pcbComponentHandle = component.DM_PcbHandle();
            if (dataModel.SupportsInterface(pcbComponentHandle, out var pcbComponentModel) && pcbComponentModel != null)
            {
                result = pcbComponentModel as IPCB_Component;
            }
        }
        catch
        {
            // ignored
        }
        finally
        {
            dataModel.EndRead();
        }

        return result;
    }

    /// <summary>
    /// Same read bracket and error handling as GetPcbComponent, but through the component's
    /// schematic handle.
    /// </summary>
    public static ISch_Component GetSchematicComponent(this IComponent component, IUnifiedDataModel dataModel)
    {
        ISch_Component result = null;
        
        dataModel.BeginRead();
        try
        {
            var schComponentHandle = component.DM_SchHandle();
            if (dataModel.SupportsInterface(schComponentHandle, out var schComponentModel) && schComponentModel != null)
            {
                result = schComponentModel as ISch_Component;
            }
        }
        catch
        {
            // ignored
        }
        finally
        {
            dataModel.EndRead();
        }

        return result;
    }

    /// <summary>
    /// Lazy, yielding entries by index; null entries are not filtered out.
    /// </summary>
    public static IEnumerable<IParameter> GetParameters(this IComponent component)
    {
        var parametersCount = component.DM_ParameterCount();
        var parametersIndex = 0;

        while (parametersIndex < parametersCount)
        {
            yield return component.DM_Parameters(parametersIndex);
            parametersIndex++;
        }
    }

    /// <summary>
    /// Lazy, indexing subparts from 0 to the count read at the start.
    /// </summary>
    public static IEnumerable<IPart> GetSubparts(this IComponent component)
    {
        var subpartsCount = component.DM_SubPartCount();
        var subpartsIndex = 0;

        while (subpartsIndex < subpartsCount)
        {
            yield return component.DM_SubParts(subpartsIndex);
            subpartsIndex++;
        }
    }

    /// <summary>
    /// Because this is an iterator, the group iterator is created on the first MoveNext and
    /// destroyed in finally when enumeration ends or the enumerator is disposed. Callers must
    /// enumerate to the end or dispose it.
    /// </summary>
    public static IEnumerable<IPCB_Primitive> GetComponentPrimitives(this IPCB_Component component, PCB.TObjectId objectId)
    {
        var iterator = component.GroupIterator_Create();
        try
        {
            var objectIds = new PCB.TObjectSet { objectId };

            iterator.AddFilter_ObjectSet(objectIds);
            // The same one-element set is also passed as a TransportSet built from its bit mask,
            // and all layers are included.
            iterator.AddFilter_ObjectSet(new TransportSet(SetHelper<PCB.TObjectId>.GetSetMask(objectIds, objectIds.Count)));
            iterator.AddFilter_AllLayers();

            var traversalResult = iterator.FirstPCBObject();

            while (traversalResult != null)
            {
                yield return traversalResult;
                traversalResult = iterator.NextPCBObject();
            }
        }
        finally
        {
            component.GroupIterator_Destroy(ref iterator);
        }
    }
    
    /// <summary>
    /// Collects into a list before returning, so the schematic iterator is destroyed before the
    /// caller sees any result. Objects that are not ISch_Parameter are skipped.
    /// </summary>
    public static IEnumerable<ISch_Parameter> GetParameters(this ISch_Component component)
    {
        var result = new List<ISch_Parameter>();
        var iterator = component.SchIterator_Create();
        try
        {
            var filter = new SCH.TObjectSet { SCH.TObjectId.eParameter };
            iterator.AddFilter_ObjectSet(filter);

            var traversalResult = iterator.FirstSchObject();

            while (traversalResult != null)
            {
                if (traversalResult is ISch_Parameter parameter)
                {
                    result.Add(parameter);
                }

                traversalResult = iterator.NextSchObject();
            }
        }
        finally
        {
            component.SchIterator_Destroy(ref iterator);
        }
        
        return result;
    }

    public static IEnumerable<IParameterVariation> GetParameterVariations(this IComponentVariation componentVariation)
    {
        var variationCount = componentVariation.DM_VariationCount();
        var parameterIndex = 0;
        while (parameterIndex < variationCount)
        {
            var parameterVariation = componentVariation.DM_Variations(parameterIndex);
            yield return parameterVariation;
            parameterIndex++;
        }
    }
    
    public static IEnumerable<IComponentVariation> GetComponentVariations(this IProjectVariant projectVariant)
    {
        var variationsCount = projectVariant.DM_VariationCount();
        var index = 0;
        while (index < variationsCount)
        {
            var variation = projectVariant.DM_Variations(index);
            yield return variation;
            index++;
        }
    }

    /// <summary>
    /// Walks only the master layer stack; an empty stack, where First() returns false, yields
    /// nothing.
    /// </summary>
    public static IEnumerable<Tuple<IPCB_LayerObject, V7_Layer>> GetBoardMasterStackLayerObjects(this IPCB_Board board)
    {
        var layerIterator = board.GetState_MasterStack().Iterator();
        
        if (layerIterator.First())
        {
            do
            {
                var vsevenLayer = new V7_Layer(layerIterator.Layer());
                yield return Tuple.Create(layerIterator.LayerObject(), vsevenLayer);
            } while (layerIterator.Next());
        }
    }
    
    /// <summary>
    /// Same pairing as the master-stack version, but over the board's full layer iterator.
    /// </summary>
    public static IEnumerable<Tuple<IPCB_LayerObject, V7_Layer>> GetBoardLayerObjects(this IPCB_Board board)
    {
        var layerIterator = board.LayerIterator();
        
        if (layerIterator.First())
        {
            do
            {
                var vsevenLayer = new V7_Layer(layerIterator.Layer());
                yield return Tuple.Create(layerIterator.LayerObject(), vsevenLayer);
            } while (layerIterator.Next());
        }
    }

    /// <summary>
    /// Filters to electrical, solder mask, paste mask, overlay and mechanical layers and
    /// materializes the result.
    /// </summary>
    public static BoardDataRetrievalService.LayerInfo[] GetWorkingLayers(this IPCB_Board board)
    {
        return board.GetBoardLayers()
            .Where(x =>
                x.V7Layer.IsElectricalLayer() ||
                x.V7Layer.IsSolderMaskLayer() ||
                x.V7Layer.IsPasteMaskLayer() ||
                x.V7Layer.IsOverlayLayer() ||
                x.V7Layer.IsMechanicalLayer()).ToArray();
    }

    /// <summary>
    /// Mechanical layers from the full iterator are appended after the master-stack layers, without
    /// de-duplication.
    /// </summary>
    public static IEnumerable<BoardDataRetrievalService.LayerInfo> GetBoardLayers(this IPCB_Board board)
    {
        foreach (var (first, second) in board.GetBoardMasterStackLayerObjects())
        {
            yield return new BoardDataRetrievalService.LayerInfo
            {
                LayerObject = first,
                V7Layer = second
            };
        }

        foreach (var boardMechanicalLayer in board.GetMechanicalLayers())
        {
            yield return boardMechanicalLayer;
        }
    }

    /// <summary>
    /// Selects the mechanical pairs from GetBoardLayerObjects and wraps them as LayerInfo.
    /// </summary>
    public static IEnumerable<BoardDataRetrievalService.LayerInfo> GetMechanicalLayers(this IPCB_Board board)
    {
        foreach (var mechanicalLayerPair in board.GetBoardLayerObjects().Where(t => t.Item2.IsMechanicalLayer()))
        {
            yield return new BoardDataRetrievalService.LayerInfo
            {
                LayerObject = mechanicalLayerPair.Item1, 
                V7Layer = mechanicalLayerPair.Item2
            };
        }
    }

    /// <summary>
    /// Looks up the layer object in the V7 layer stack by V7 layer and returns its name.
    /// </summary>
    public static string GetLayerName(this IPCB_Board board, V7_LayerBase vsevenLayer)
    {
        return board.GetState_LayerStack_V7().GetState_LayerObject_V7(vsevenLayer).GetState_LayerName();
    }

    /// <summary>
    /// Overload for the V6 layer type, using the same V7 layer stack.
    /// </summary>
    public static string GetLayerName(this IPCB_Board board, TV6_Layer vsixLayer)
    {
        return board.GetState_LayerStack_V7().GetState_LayerObject(vsixLayer).GetState_LayerName();
    }

    /// <summary>
    /// Maps a V6 layer to its V7 layer object and casts that object's ID to int.
    /// </summary>
    public static int GetLayerId(this IPCB_Board board, TV6_Layer vsixLayer)
    {
        return (int)board.GetState_LayerStack_V7().GetState_LayerObject(vsixLayer).V7_LayerID().ID;
    }
    
    /// <summary>
    /// Returns null unless the primitive is a back-drilling object flagged as a backdrill.
    /// </summary>
    public static IPCB_Primitive GetSourceBackdrillPrimitive(this IPCB_Primitive primitive)
    {
        IPCB_Primitive sourcePrimitive = null;
        if (primitive is IPCB_BackDrilling drilling && drilling.GetState_IsBackdrill())
        {
            sourcePrimitive = drilling.GetState_SourceObject();
        }

        return sourcePrimitive;
    }

    /// <summary>
    /// The low byte of the view color becomes red and the high byte blue. Example: 0x0000FF puts
    /// 0xFF in local b, and FromRgb(b, g, r) gives pure red.
    /// </summary>
    public static Color GetLayerColor(IPCB_Board board, V7_Layer layer)
    {
        var colorcode = board.GetState_ViewConfigColor2D(layer);
        byte r = (byte)((colorcode >> 16) & 0xff);
        byte g = (byte)((colorcode >> 8) & 0xff);
        byte b = (byte)((colorcode >> 0) & 0xff);
        return Color.FromRgb(b, g, r);
    }

    /// <summary>
    /// GetCount is called again on every pass, and items are yielded lazily by index.
    /// </summary>
    public static IEnumerable<IPCB_Parameter> AsEnumerable(this IPCB_ParameterList parameterList)
    {
        for (var i = 0; i < parameterList.GetCount(); i++)
        {
            yield return parameterList.GetByIndex(i);
        }
    }
    
    /// <summary>
    /// A null id, or one without '@', returns the designator unchanged. Otherwise everything after
    /// the first '@' goes to BuildBomDesignator. Example: "R1" with "C@P" passes "P", and "C@"
    /// passes an empty string.
    /// </summary>
    public static string GetVariantDecoratedDesignator(this string designator, string sourceUniqueId)
    {
        if (sourceUniqueId != null)
        {
            var symbol = sourceUniqueId.IndexOf('@');
            if (symbol != -1)
            {
                // Case SN74LS00N@{Ultra 3 Variations Demo}
                var projectPath = sourceUniqueId.Substring(symbol + 1, sourceUniqueId.Length - symbol - 1);
                designator = DesignatorText.BuildBomDesignator(designator, projectPath);
            }
        }

        return designator;
    }

    /// <summary>
    /// Uses the component's designator and source unique id.
    /// </summary>
    public static string GetVariantDecoratedDesignator(this Interfaces.Data.Document.Board.BillOfMaterials.BoardComponent component)
    {
        return GetVariantDecoratedDesignator(component.Designator, component.SourceUniqueId);
    }

    /// <summary>
    /// The variant a component was placed for (none for a component of no variant).
    /// </summary>
    public static string GetVariantName(this Interfaces.Data.Document.Board.BillOfMaterials.BoardComponent component)
    {
        // TryGetVariant reads the decorated designator; when it fails, the result is null.
        return DesignatorText.TryGetVariant(component.GetVariantDecoratedDesignator(), out var variant) ? variant : null;
    }
}

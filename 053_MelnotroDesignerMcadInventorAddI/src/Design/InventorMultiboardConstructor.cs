/*
 * Places, moves and removes board components in an Inventor assembly for the generic multi-board
 * constructor. Each placement converts a PCB transform to Inventor coordinates through one shared
 * TransformService and tags the new occurrence with the object's UID. PCB sub-assemblies are found
 * among the assembly's child documents or opened from disk. A document is accepted only if its
 * stored managed-project GUID matches the expected project.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mcad.InventorAddIn.Extensions;
using Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Core.Mba;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.Plugin.Server;
using Inventor;
using LinearAlgebra.Matricies;
using AssemblyDocument = Inventor.AssemblyDocument;

namespace Melnotro.Designer.Mcad.InventorAddIn.Design;

public class InventorMultiboardConstructor : MultiBoardConstructor<AssemblyDocument, ComponentOccurrence>
{
    private readonly AssemblyComponentDefinition componentDefinition;
    private readonly TransformService transformService;
    private readonly Application inventorApp;

    public InventorMultiboardConstructor(
        AssemblyDocument assemblyDoc, 
        ProjectDirectoryStructure directoryStructure, 
        Application inventorApp, 
        IMeasurementUnitsService measurementUnitsService,
        IServerConnectionService serverConnectionService,
        IProjectService projectService,
        IErrorHandlingService errorHandlingService, 
        IUserActionsService userActionsService, 
        IDocumentService documentService) 
        : base(assemblyDoc, directoryStructure, serverConnectionService, projectService, errorHandlingService, userActionsService, documentService, partExtension: ".ipt")
    {
        componentDefinition = assemblyDoc.ComponentDefinition;
        this.inventorApp = inventorApp;
        transformService = new TransformService(inventorApp, measurementUnitsService);
    }

    /// <summary>
    /// The transform is used as given here, unlike ApplyPositionChange, which normalizes it first.
    /// </summary>
    protected override ComponentOccurrence AddComponent(IMbaObject mbaObject, string docPath)
    {
        var transformationFromPcb = transformService.TranslationPcbToInventor(mbaObject.Transform);

        var position = transformService.ConvertDoubleMatrixToInventorMatrix(transformationFromPcb);
        var occurrence = componentDefinition.Occurrences.Add(docPath, position);
        // Storing the UID on the occurrence lets later reads, such as GetPcbPart in the design
        // service, map the occurrence back to its object.
        occurrence.SetComponentParameter(ParamsStorage.ComponentParameterMbaObjectUid, mbaObject.UID);
        return occurrence;
    }

    protected override void ApplyPositionChange(DesignChangeItem change)
    {
        // The Inventor occurrence comes from the old object, and the target position comes from
        // the new object (change.MbaObject). Changes whose old object has no occurrence are
        // ignored.
        if (change.OldObject is not IMbaObject mbaObject || mbaObject.Instance is not ComponentOccurrence occurrence)
        {
            return;
        }

        // The three values that normalization puts out are discarded. Only the normalized matrix
        // is converted and applied.
        var transform = change.MbaObject.Transform.NormalizeTransformationMatrix(out var _, out var _ , out var _);
        var transformInInventor = transformService.TranslationPcbToInventor(transform);

        occurrence.Transformation = transformService.ConvertDoubleMatrixToInventorMatrix(transformInInventor);
    }

    protected override void Close(AssemblyDocument document)
    {
        document.Close(true);
    }

    protected override EnclosureBody ConvertToEnclosure(ComponentOccurrence component)
    {
        // The explicit cast assumes the occurrence references a part document.
        var mainPart = (PartDocument)component.Definition.Document;

        return new EnclosureBody
        {
            Name = mainPart.DisplayName,
            Component = component,
            PathToComponent = component.GetPath(),
            Device = AssemblyDoc.DisplayName
        };
    }

    /// <summary>
    /// Returns null when nothing is active or the active document is not an assembly.
    /// </summary>
    protected override AssemblyDocument GetActivDocument()
    {
        return inventorApp.ActiveDocument as AssemblyDocument;
    }

    protected override string GetFileName(AssemblyDocument document)
    {
        return document.FullFileName;
    }

    protected override string GetName(ComponentOccurrence component)
    {
        return component.Name;
    }

    protected override AssemblyDocument GetPcbDoc(string projectId)
    {
        // Searches every child document of the assembly and returns the first assembly with a
        // matching project id, or null.
        return componentDefinition.GetAllChildren().OfType<AssemblyDocument>().FirstOrDefault(d => HasProjectId(d, projectId));
    }

    protected override List<string> GetPath(ComponentOccurrence component)
    {
        return component.GetPath();
    }

    protected override AssemblyDocument OpenDocument(string path, IMbaPartPcb mbaPartPbc)
    {
        // A child document already loaded under exactly this path is reused. Otherwise the file is
        // opened through the application.
        var pcbDoc = componentDefinition.GetAllChildren().OfType<AssemblyDocument>().FirstOrDefault(d => d.FullFileName.Equals(path));
        var wasClosed = pcbDoc != null;
        pcbDoc ??= (AssemblyDocument) inventorApp.Documents.Open(path);
        
        var projectId = pcbDoc.GetParameter(ParamsStorage.ProjectParameterManagedProjectGuid);
        // The PCB document is returned only when it carries a non-empty managed-project GUID equal
        // to the expected one. Otherwise a warning is logged and null is returned.
        if (!string.IsNullOrEmpty(projectId) && projectId.Equals(mbaPartPbc.ManagedProjectGuid))
            return pcbDoc;

        ErrorHandlingService.LogWarning(string.Format(LocalizedStrings.WarningPcbDoesNotCorrespondToMbProject, mbaPartPbc.Name));

        if (!wasClosed)
        {
            pcbDoc.Close(false);
        }

        return null;
    }

    protected override void RemoveComponent(ComponentOccurrence component)
    {
        component.Delete();
    }

    /// <summary>
    /// A missing or empty stored id never matches, even when projectId is also empty.
    /// </summary>
    private bool HasProjectId(AssemblyDocument assemblyDoc, string projectId)
    {
        var docProjectId = assemblyDoc.GetParameter(ParamsStorage.ProjectParameterManagedProjectGuid);

        return !string.IsNullOrEmpty(docProjectId) && docProjectId.Equals(projectId);
    }
}

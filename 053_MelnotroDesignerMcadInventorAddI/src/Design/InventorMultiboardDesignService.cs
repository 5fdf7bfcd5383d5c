/*
 * Supplies the Inventor side of the generic multi-board design service, exported through MEF as
 * IMultiboardDesignService. It reads and writes parameters on the root assembly and its parts. It
 * converts occurrence positions into PCB coordinates and exports parts to STEP. It also creates
 * the Inventor-specific directory structure, importer and constructor. The root assembly's full
 * path determines the directory structure. The importer and constructor are built from that
 * structure and the services this class holds. The display-name, hash and server-id getters read
 * the same part parameters that InventorModelImporter writes.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mcad.InventorAddIn.Extensions;
using Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mcad.InventorAddIn.Services;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Core.Mba;
using Inventor;
using LinearAlgebra.Matricies;

namespace Melnotro.Designer.Mcad.InventorAddIn.Design;

[Export(typeof(IMultiboardDesignService))]
public class InventorMultiboardDesignService : MultiboardDesignService<AssemblyDocument, PartDocument, ComponentOccurrence>
{
    private readonly IMeasurementUnitsService measurementUnitsService;
    private readonly IProjectService projectService;
    private readonly IUserActionsService userActionsService;
    private readonly Application inventorApp;

    [ImportingConstructor]
    public InventorMultiboardDesignService(
        HostingService hostingService, 
        IMeasurementUnitsService measurementUnitsService,
        IProjectService projectService,
        IUserActionsService userActionsService)
    {
        this.measurementUnitsService = measurementUnitsService;
        this.projectService = projectService;
        this.userActionsService = userActionsService;
        // The hosting service exposes the CAD application untyped. The cast assumes it is an
        // Inventor Application.
        inventorApp = (Application) hostingService.McadApplication;
    }

    protected override Tuple<string, string>[] GetAssemblyProperties()
    {
        // Flattens every parameter of the root assembly into key/value tuples.
        return RootAssemblyDoc.GetAllParameters().Select(x => new Tuple<string, string>(x.Key, x.Value)).ToArray();
    }

    protected override void SetParameter(AssemblyDocument doc, string parameterName, string value)
    {
        doc.SetParameter(parameterName, value);
    }

    protected override void SaveDoc(AssemblyDocument doc)
    {
        doc.Save2();
    }

    protected override string GetDocPath(PartDocument doc)
    {
        return doc.FullFileName;
    }

    protected override MbaPartPcb GetPcbPart(DocumentProjectData project)
    {
        var assemblyDoc = (AssemblyDocument)project.ProjectAssembly;
        // Finds the PCB occurrence by its instance path inside the root assembly.
        var component = RootAssemblyDoc.ComponentDefinition.FindComponentByPath(project.AssemblyInstancePath);

        return new MbaPartPcb
        {
            UID = component.GetComponentParameter(ParamsStorage.ComponentParameterMbaObjectUid),
            Transform = GetPosition(component),
            Title = project.Name,
            Name = project.Name,
            DocumentPath = assemblyDoc.FullFileName,
            ManagedProjectGuid = project.ID,
            Instance = component,
            HasConstraints = HasConstraint(component)
        };
    }

    protected override bool IsMultiboard(PartDocument doc)
    {
        return doc.IsMultiBoardPartBody();
    }

    /// <summary>
    /// Performs the reverse of the constructor's placement: Inventor matrix, then DoubleMatrix,
    /// then PCB coordinates. A new TransformService is created on every call.
    /// </summary>
    protected override DoubleMatrix GetPosition(ComponentOccurrence component)
    {
        var transformService = new TransformService(inventorApp, measurementUnitsService);
        var transformationInInventor = transformService.ConvertInventorMatrixToDoubleMatrix(component.Transformation);
        return transformService.TranslationInventorToPcb(transformationInInventor);
    }

    protected override PartDocument GetDocFrom(ComponentOccurrence component)
    {
        return (PartDocument) component.Definition.Document;
    }

    protected override string GetDisplayNameParameter(PartDocument doc)
    {
        return doc.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterDisplayName);
    }

    protected override string GetFileHashParameter(PartDocument doc)
    {
        return doc.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterFileHash);
    }

    protected override string GetIdOnServerParameter(PartDocument doc)
    {
        return doc.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterIdOnServer);
    }

    protected override bool SaveAsStep(PartDocument doc, string stepFilePath)
    {
        return StepConverter.PartToStep(inventorApp, doc as Document, stepFilePath);
    }

    /// <summary>
    /// Returns true as soon as any constraint of the root assembly names the occurrence on either
    /// side. It returns false when no constraint does, including when there are no constraints.
    /// </summary>
    protected override bool HasConstraint(ComponentOccurrence component)
    {
        foreach (AssemblyConstraint constraint in RootAssemblyDoc.ComponentDefinition.Constraints)
        {
            if (ReferenceEquals(constraint.OccurrenceOne, component) ||
                ReferenceEquals(constraint.OccurrenceTwo, component))
            {
                return true;
            }
        }

        return false;
    }

    protected override void SetProjectPropertiesOf(AssemblyDocument doc, ProjectData project)
    {
        doc.SetProjectProperties(project, "SYSTEMDESIGN");
    }

    protected override string GetProjectIdFrom(AssemblyDocument doc)
    {
        return doc.GetProjectProperty();
    }

    protected override string GetDocName(AssemblyDocument doc)
    {
        return doc.DisplayName;
    }

    /// <summary>
    /// Checks only that the file exists on disk, so an assembly saved once counts as saved even if
    /// it has unsaved edits.
    /// </summary>
    protected override bool IsDocSaved(AssemblyDocument doc)
    {
        return System.IO.File.Exists(doc.FullFileName);
    }

    protected override AssemblyDocument GetActiveDocument()
    {
        return inventorApp.ActiveDocument as AssemblyDocument;
    }

    /// <summary>
    /// A new structure is built on each call from the root assembly's current path, so renaming or
    /// moving the assembly changes the folders.
    /// </summary>
    protected override ProjectDirectoryStructure GetDirectoryStructure()
    {
        return new InventorDirectoryStructure(RootAssemblyDoc.FullFileName);
    }

    protected override ModelImporter GetImporter()
    {
        return new InventorModelImporter(DirectoryStructure, inventorApp, RepositoryService, ErrorHandlingService, ServerConnectionService);
    }

    protected override MultiBoardConstructor<AssemblyDocument, ComponentOccurrence> GetConstructor()
    {
        return new InventorMultiboardConstructor(RootAssemblyDoc, DirectoryStructure, inventorApp, measurementUnitsService, ServerConnectionService, projectService, ErrorHandlingService, userActionsService, DocumentService);
    }
}

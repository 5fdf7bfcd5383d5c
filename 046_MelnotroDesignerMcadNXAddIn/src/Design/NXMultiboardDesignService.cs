/*
 * Supplies the NX-specific hooks that the generic multiboard design service calls: reading and
 * writing part parameters, reading component positions and constraints, saving, and STEP export.
 * It is exported through MEF as IMultiboardDesignService. A mode flag read once at construction
 * chooses between file-system and Teamcenter variants of the importer, constructor, directory
 * layout, saved-check, STEP source and hash string. ApplyChanges builds the attribute mapping for
 * the new design before delegating to the base, and the Teamcenter importer receives that mapping.
 */
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.Mapping;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Core.Mba;
using LinearAlgebra.Matricies;
using NXOpen;
using NXOpen.Assemblies;
using NXOpen.Positioning;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mcad.NXAddIn.NXCollaboration;
using Melnotro.Designer.Mcad.NXAddIn.Services;
using NXOpen.UF;
using ModelImporter = Melnotro.Designer.Mechatronic.Core.Mba.ModelImporter;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
  [Export(typeof(IMultiboardDesignService))]
  public class NxMultiboardDesignService : MultiboardDesignService<Part, Part, Component>
  {
    private readonly IMeasurementUnitsService measurementUnitsService;
    private readonly IProjectService projectService;
    private readonly IUserActionsService userActionsService;
    private readonly HostingService hostingService;
    /// <summary>
    /// Captured once, so changing ImportExportSettings later has no effect on an existing instance.
    /// </summary>
    private readonly bool isTeamCenterMode;
    /// <summary>
    /// Assigned only in ApplyChanges, so GetImporter passes the mapping of the most recent
    /// ApplyChanges call, or null before the first one.
    /// </summary>
    private ModelAttributesMapping attributeMapping;

    [ImportingConstructor]
    public NxMultiboardDesignService(HostingService hostingService, IMeasurementUnitsService measurementUnitsService, IProjectService projectService, IUserActionsService userActionsService)
    {
      this.measurementUnitsService = measurementUnitsService;
      this.projectService = projectService;
      this.userActionsService = userActionsService;
      this.hostingService = hostingService;
      isTeamCenterMode = ImportExportSettings.IsTeamCenterMode;
    }

    public override void ApplyChanges(ProjectData project, IMbaDesignData currentDesign, IMbaDesignData newDesign, IList<DesignChangeItemsViewModel> changes, Dictionary<string, string> definedMbaPcbPaths, 
      Dictionary<string, string> definedPcbVariants, UiProgressData progressData = null)
    {
      // Built before the base call so that any importer created during the base ApplyChanges sees
      // the mapping for newDesign rather than an earlier design.
      attributeMapping = new ModelAttributesMapping(project.Name, newDesign);
      base.ApplyChanges(project, currentDesign, newDesign, changes, definedMbaPcbPaths, definedPcbVariants, progressData);
    }

    /// <summary>
    /// Returns every parameter of the root assembly as key/value tuples in the order
    /// GetAllParameters yields them.
    /// </summary>
    protected override Tuple<string, string>[] GetAssemblyProperties() => RootAssemblyDoc.GetAllParameters().Select(x => new Tuple<string, string>(x.Key, x.Value)).ToArray();
    protected override Part GetDocFrom(Component component) => component.Prototype as Part ?? null;
    protected override string GetDocPath(Part doc) => doc.FullPath;
    protected override string GetDisplayNameParameter(Part doc) => doc.GetParameter(ParamsStorage.ComponentTypeParameterDisplayName);
    protected override string GetFileHashParameter(Part doc) => doc.GetParameter(ParamsStorage.ComponentTypeParameterFileHash);
    protected override string GetIdOnServerParameter(Part doc) => doc.GetParameter(ParamsStorage.ComponentTypeParameterIdOnServer);

    protected override MbaPartPcb GetPcbPart(DocumentProjectData project)
    {
      // Skips the first entry of the instance path and resolves the rest starting at the root
      // component of the root assembly.
      Component component = RootAssemblyDoc.ComponentAssembly.RootComponent.FindComponentByPath(project.AssemblyInstancePath.Skip(1).ToList());
      // Combines the stored collaboration UID, the position in mils, the project identity and
      // whether the instance has any positioning constraint.
      return new MbaPartPcb
      {
        UID = ParamsStorage.GetParameter(component, ParamsStorage.CollaborationStorageNAME, ParamsStorage.ComponentParameterMbaObjectUid),
        Transform = GetPosition(component),
        Title = project.Name,
        Name = project.Name,
        DocumentPath = ((BasePart)project.ProjectAssembly).FullPath,
        ManagedProjectGuid = project.ID,
        Instance = component,
        HasConstraints = component.GetConstraints().Any()
      };
    }

    /// <summary>
    /// Each matrix value is converted from NX units to mils by the measurement service.
    /// </summary>
    protected override DoubleMatrix GetPosition(Component component) => component.GetPosition(d => measurementUnitsService.ConvertFromNXUnits(d, BoardUnitType.Mil));
    protected override bool HasConstraint(Component component) => component.GetConstraints().Any();
    protected override void SetProjectPropertiesOf(Part doc, ProjectData project) => doc.SetProjectProperties(project, "SYSTEMDESIGN");
    protected override string GetProjectIdFrom(Part doc) => doc.GetProjectId();
    protected override string GetDocName(Part doc) => doc.Name;
    /// <summary>
    /// In Teamcenter mode every part counts as saved. In file mode the part file must exist at its
    /// full path.
    /// </summary>
    protected override bool IsDocSaved(Part doc) => isTeamCenterMode || File.Exists(doc.FullPath);
    protected override Part GetActiveDocument() => hostingService.McadSession.Parts.Display;
    protected override bool IsMultiboard(Part doc) => doc.IsMultiBoardPartBody();
    /// <summary>
    /// Teamcenter parts are addressed by their journal identifier. File-mode parts are addressed by
    /// their path on disk.
    /// </summary>
    protected override bool SaveAsStep(Part doc, string stepFilePath) => StepConverter.PartToStep(isTeamCenterMode ? doc.JournalIdentifier : doc.FullPath, stepFilePath);
    /// <summary>
    /// Saves only this part, not its components, and leaves it open.
    /// </summary>
    protected override void SaveDoc(Part doc)=> doc.Save(BasePart.SaveComponents.False, BasePart.CloseAfterSave.False);
    protected override void SetParameter(Part doc, string parameterName, string value) => doc.SetParameter(parameterName, value);

    /// <summary>
    /// Teamcenter mode also hands over the attribute mapping. The file-mode importer does not take
    /// one.
    /// </summary>
    protected override ModelImporter GetImporter() => isTeamCenterMode
      ? new NxModelImporterTeamCenter(DirectoryStructure, ServerConnectionService, RepositoryService, ErrorHandlingService, hostingService.McadSession, attributeMapping)
      : (ModelImporter) new NxModelImporter(DirectoryStructure, ServerConnectionService, RepositoryService, ErrorHandlingService, hostingService.McadSession);

    protected override MultiBoardConstructor<Part, Component> GetConstructor() => !isTeamCenterMode
      ? new NxMultiboardConstructor(RootAssemblyDoc, ServerConnectionService, projectService, userActionsService, ErrorHandlingService, measurementUnitsService, hostingService.McadSession, DocumentService, DirectoryStructure)
      : (MultiBoardConstructor<Part, Component>)new NxMultiboardConstructorTeamCenter(RootAssemblyDoc, ServerConnectionService, projectService, userActionsService, ErrorHandlingService, measurementUnitsService, hostingService.McadSession, DocumentService, DirectoryStructure);
    
    /// <summary>
    /// In Teamcenter mode, slashes in the root path are replaced with underscores and the result is
    /// placed under TeamCenterPath. For example, "a/b/c" becomes "a_b_c" in that folder. In file
    /// mode the assembly path is used directly.
    /// </summary>
    protected override ProjectDirectoryStructure GetDirectoryStructure() => new NxDirectoryStructure(isTeamCenterMode
      ? Path.Combine(ImportExportSettings.TeamCenterPath, RootAssemblyDoc.FullPath.Replace('/', '_'))
      : RootAssemblyDoc.FullPath);

    /// <summary>
    /// Files are hashed by the base class. In Teamcenter mode the string is the part name plus its
    /// number of history entries, so a part "Board" with 3 entries gives "Board-V3". The string
    /// changes only when that count changes.
    /// </summary>
    protected override string GetStringToHash(Part part)
    {
      if (!isTeamCenterMode)
        return base.GetStringToHash(part);

      UFPart ufPart = UFSession.GetUFSession().Part;
      // Creates a history list, fills it for this part's tag and then reads how many entries it
      // holds.
      ufPart.CreateHistoryList(out var historyList);
      ufPart.AskPartHistory(part.Tag, historyList);
      ufPart.AskNumHistories(historyList, out var numEntries);
      return $"{part.Name}-V{numEntries}";
    }
  }
}

/*
 * Imports STEP models into Teamcenter parts instead of plain files. Each conversion creates a new
 * part in the components folder and opens it as the work part. It then imports the STEP data into
 * that part and stamps its parameters. Only a successful conversion is recorded in the folder
 * cache. The folder cache is filled by PreviousToConversion. Converted paths are database paths
 * found by display name, so existence means that a lookup returned a non-empty path.
 */
using Melnotro.Designer.Mcad.NXAddIn.Mapping;
using Melnotro.Designer.Mcad.NXAddIn.Services;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core.Mba;
using NXOpen;
using NXOpen.UF;
using System;
using System.IO;
using System.Linq;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
  public class NxModelImporterTeamCenter : NxModelImporter
  {
    private readonly ModelAttributesMapping attributeMapping;
    private readonly string folderPath;

    public NxModelImporterTeamCenter(ProjectDirectoryStructure projectFolderStructure, IServerConnectionService serverConnectionService, IRepositoryService repositoryService, IErrorHandlingService errorHandlingService, Session mcadSession, ModelAttributesMapping attributeMapping) 
      : base(projectFolderStructure, serverConnectionService, repositoryService, errorHandlingService, mcadSession)
    {
      this.attributeMapping = attributeMapping;
      // Folder path has the form ":root:components", built from the two configured folder names.
      folderPath = $":{TeamCenterFileExtensions.TeamCenterPartsRootFolderName}:{ImportExportSettings.TeamCenterMelnotroComponentsFolder}";
    }

    protected override void PreviousToConversion() => TeamCenterFileExtensions.FillComponentsCache(folderPath);

    protected override string ConvertModel(Board3dBodyModelData model)
    {
      // A new part is created for every conversion, before the import runs.
      var newComponentPath = TeamCenterPartsExtension.CreateNewPartAndReturnPath(folderPath, model.ModelDisplayName, ModelType.ComponentPart, attributeMapping);
      Part part = OpenAsWorkPart(newComponentPath);
      if (part == null)
        return string.Empty;
      // A file path under the converted directory is still passed to the converter, but the import
      // option targets the work part opened above.
      string destinationFile = Path.Combine(DirectoryStructure.ConvertedDirectory, model.ModelDisplayName + ".prt");
      bool imported = StepConverter.StepToPart(model.ModelFilePath, destinationFile, Step214Importer.ImportToOption.WorkPart);
      if (imported)
      {
        UpdatePartParameters(model, part);
        // Only a successful import is recorded in the folder cache; on failure an empty path
        // is returned.
        TeamCenterFileExtensions.StorePartAndFolderToDbPath(folderPath, model.ModelDisplayName, newComponentPath);
      }
      // The part is undisplayed whether the import succeeded or not.
      part.Undisplay();
      return imported ? newComponentPath : string.Empty;
    }

    protected override string GetConvertedPartPath(Board3dBodyModelData model)
    {
      return TeamCenterFileExtensions.FindPartInFolderAndReturnDbPath(folderPath, model.ModelDisplayName);
    }

    /// <summary>
    /// No file-system check is made; a lookup result of null or empty means the part does not
    /// exist.
    /// </summary>
    protected override bool DoesFileExist(string path) => !string.IsNullOrEmpty(path);

    /// <summary>
    /// Journal identifiers let the inherited lookups find parts that are loaded from Teamcenter.
    /// </summary>
    protected override string GetPartPath(BasePart part) => part.JournalIdentifier;

    private Part OpenAsWorkPart(string path)
    {
      try
      {
        return GetPart(path);
      }
      catch (NXException ex)
      {
        ErrorHandlingService.LogError("Part " + path + " cannot be opened from Teamcenter.", ex);
      }

      string[] strArray = path.Split('/');
      if (strArray.Length < 3)
      {
        ErrorHandlingService.LogError("New Part created in Teamcenter has unexpected path synthax: " + path + ". @DB/xxx/xxx expected.");
        return null;
      }

      string stringOut;
      UFSession.GetUFSession().Ugmgr.EncodePartFilename(strArray[1], strArray[2], null, null, out stringOut);

      try
      {
        return GetPart(stringOut);
      }
      catch (NXException ex)
      {
        ErrorHandlingService.LogError("Part " + path + " with encoded name " + stringOut + " cannot be opened from Teamcenter.", ex);
        return null;
      }
    }

    /// <summary>
    /// A part that is already loaded, matched by journal identifier, is made the active display.
    /// Otherwise it is opened as the active display. Either way, other loaded parts stay open.
    /// </summary>
    private Part GetPart(string path)
    {
      PartCollection parts = Session.GetSession().Parts;
      BasePart basePart = parts.ToArray().FirstOrDefault(p => p.JournalIdentifier.Equals(path));

      if (basePart == null)
        basePart = parts.OpenActiveDisplay(path, DisplayPartOption.AllowAdditional, out _) as Part;
      else
        parts.SetActiveDisplay(basePart, DisplayPartOption.AllowAdditional, PartDisplayPartWorkPartOption.SameAsDisplay, out _);
      return (Part) basePart;
    }
  }
}

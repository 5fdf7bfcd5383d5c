/*
 * Converts downloaded STEP models into NX .prt files and reads back the hash stored in a part. A
 * conversion imports the STEP file into a new part, opens it, stamps the model parameters, saves
 * it and undisplays it. It returns the part path, or an empty string on any failure. GetHash
 * reuses a part that is already open in the session and closes only the parts it had to open
 * itself. Subclasses change how parts are matched through GetPartPath.
 */
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Services;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core.Mba;
using NXOpen;
using System;
using System.IO;
using System.Linq;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
  public class NxModelImporter : ModelImporter
  {
    private readonly Session mcadSession;

    public NxModelImporter(ProjectDirectoryStructure directoryStructure, IServerConnectionService serverConnectionService, IRepositoryService repositoryService, IErrorHandlingService errorHandlingService, Session mcadSession) 
      : base(directoryStructure, repositoryService, errorHandlingService, serverConnectionService, ".prt")
    {
      this.mcadSession = mcadSession;
    }

    protected override string ConvertModel(Board3dBodyModelData model)
    {
      string convertedPartPath = GetConvertedPartPath(model);
      // Any earlier converted file is removed so the import to a new part starts with nothing at
      // that path.
      if (File.Exists(convertedPartPath))
        File.Delete(convertedPartPath);
      // An empty string is the failure result for a conversion.
      if (!StepConverter.StepToPart(model.ModelFilePath, convertedPartPath, Step214Importer.ImportToOption.NewPart))
        return string.Empty;

      Part part;
      try
      {
        part = mcadSession.Parts.Open(convertedPartPath, out _);
      }
      catch (NXException ex)
      {
        ErrorHandlingService.Logger.Error("Converted part " + convertedPartPath + " could not be opened.", ex);
        return string.Empty;
      }

      UpdatePartParameters(model, part);
      // The part has already been saved by UpdatePartParameters, so undisplaying it keeps the
      // converted result.
      part.Undisplay();
      return convertedPartPath;
    }

    protected override string GetHash(string partPath)
    {
      var (part, partIsOpenedHere) = GetPart(partPath);

      if (part == null)
        return string.Empty;

      string parameter = part.GetParameter(ParamsStorage.ComponentTypeParameterFileHash);

      // Parts that were already loaded stay open. A part opened only for this lookup is closed
      // even if it was modified, without closing its tree.
      if (partIsOpenedHere)
        part.Close(BasePart.CloseWholeTree.False, BasePart.CloseModified.CloseModified, null);

      return parameter;
    }

    private (Part, bool PartIsOpenedHere) GetPart(string partPath)
    {
      Part part;

      // Matching uses GetPartPath, so the Teamcenter subclass compares journal identifiers instead
      // of file paths.
      if ((part = mcadSession.Parts.ToArray().FirstOrDefault(p => GetPartPath(p).Equals(partPath)) as Part) != null)
        return (part, false);

      part = mcadSession.Parts.Open(partPath, out _);

      if (part == null)
      {
        ErrorHandlingService.Logger.Info("Part " + partPath + " could not be opened. It might have been created by a later NX version.");
        return (null, false);
      }

      return (part, true);
    }

    /// <summary>
    /// Marks the part as a board body part and stores the server id, the display name and the file
    /// hash. It then saves only this part. The hash written here is the value GetHash returns
    /// later.
    /// </summary>
    protected void UpdatePartParameters(Board3dBodyModelData model, Part part)
    {
      using (var scopedLogger = new ScopesLogger(ErrorHandlingService, false))
      {
        scopedLogger.Trace("Setting up model properties");
        part.SetParameter(ParamsStorage.ComponentTypeParameterIsMbaPartBody, bool.TrueString);
        part.SetParameter(ParamsStorage.ComponentTypeParameterIdOnServer, model.ModelIdOnServer);
        part.SetParameter(ParamsStorage.ComponentTypeParameterDisplayName, model.ModelDisplayName);
        part.SetParameter(ParamsStorage.ComponentTypeParameterFileHash, model.ModelFileHash);
        part.Save(BasePart.SaveComponents.False, BasePart.CloseAfterSave.False);
      }
    }

    protected virtual string GetPartPath(BasePart part) => part.FullPath;
  }
}

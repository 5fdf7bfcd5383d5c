/*
 * Imports Parasolid files into Inventor part files and exports part documents to Parasolid through
 * the translator add-in found by its class id. Import returns an existing .ipt, or a same-named
 * .iam, in the destination folder without translating again. Export writes a .checksum file beside
 * the output holding the model hash, and IsNeedToExport compares that stored hash with the current
 * one.
 */
#nullable enable
using System;
using System.IO;
using System.Linq;
using Inventor;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using DataMedium = Inventor.DataMedium;

namespace Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration;

public class ParasolidTranslator
{
  private Application inventorApplication;
  /// <summary>
  /// Compared with ClassIdString of each translation add-in to pick the Parasolid translator.
  /// </summary>
  private const string TranslatorId = "{8F9D3571-3CB8-42F7-8AFF-2DB2779C8465}";
  private const int MaximumParasolidVersion = 30;
  /// <summary>
  /// Export caps the Version option at MaximumParasolidVersion only when the Inventor major version
  /// is at least this value.
  /// </summary>
  private const int MiniumumInventorVersionWhereLimitParasolidVersion = 24;

  public ParasolidTranslator(Application inventorApp)
  {
    inventorApplication = inventorApp;
  }

  public string ImportParasolidFile(string sourceFilePath, string destinationFileName, string destinationFolder)
  {
    using (var scope = new ScopesLogger(StandardAddInServer.ErrorHandlingService, false))
    {
      var destinationFilePath = Path.Combine(destinationFolder, destinationFileName);
      // The extension is appended when missing. For example, folder "out" and name "board" give
      // "out\board.ipt".
      if (!destinationFilePath.EndsWith(".ipt", StringComparison.OrdinalIgnoreCase))
        destinationFilePath += ".ipt";

      if (File.Exists(destinationFilePath))
      {
        scope.Debug($"Model {sourceFilePath} was already imported into part {destinationFilePath}");
        return destinationFilePath;
      }
      // This check uses the source file's name, not destinationFileName: source "m.x_t" looks for
      // "m.iam" in the destination folder.
      var destinationFileNameAsAssembly = Path.Combine(destinationFolder, Path.GetFileNameWithoutExtension(sourceFilePath)) + ".iam";
      if (File.Exists(destinationFileNameAsAssembly))
      {
        scope.Debug($"File '{sourceFilePath}' was previously imported as assembly {destinationFileNameAsAssembly}");
        return destinationFileNameAsAssembly;
      }

      var parasolidTranslator = GetParasolidTranslatorAddIn();

      if (parasolidTranslator is null)
      {
        throw new Exception("Could not access Parasolid translator!");
      }

      parasolidTranslator.Activate();

      InitializeTranslator(sourceFilePath, out var context, out var nameValueMap, out var dataMedium);
      // Translated geometry goes into a new part document created from the default part template.
      // The false argument creates it without showing it.
      context.OpenIntoExisting = inventorApplication.Documents.Add(
        DocumentTypeEnum.kPartDocumentObject,
        inventorApplication.FileManager.GetTemplateFile(DocumentTypeEnum.kPartDocumentObject),
        false) as PartDocument;

      parasolidTranslator.Open(dataMedium, context, nameValueMap, out var docObject);
      var doc = docObject as Document;

      parasolidTranslator.Deactivate();

      // Both branches return destinationFilePath. A failed translation is only logged, so that
      // file may not exist.
      if (doc is not null)
      {
        doc.SaveAs(destinationFilePath, false);
        doc.Close(false);
        scope.Debug($"Imported model {sourceFilePath}");
      }
      else
      {
        StandardAddInServer.ErrorHandlingService.Logger.Error($"Failed to import model {sourceFilePath}");
      }

      return destinationFilePath;
    }
  }

  /// <summary>
  /// fileHash receives the stored hash, or stays empty when the output file is missing. Export is
  /// needed when the output is missing, when the checksum is missing or empty, or when it differs
  /// from GetModelHash.
  /// </summary>
  public bool IsNeedToExport(PartDocument docToExport, string filePath, out string fileHash)
  {
    var destinationFolder = Path.GetDirectoryName(filePath);
    var modelName = Path.GetFileNameWithoutExtension(filePath);
    fileHash = "";

    if (!File.Exists(filePath))
    {
      return true;
    }

    fileHash = GetStoredModelHash(destinationFolder!, modelName);

    string computedHash = docToExport.GetModelHash();

    return string.IsNullOrEmpty(fileHash) || fileHash != computedHash;
  }

  public string ExportToParasolidFile(PartDocument docToExport, string filePath)
  {
    var destinationFolder = Path.GetDirectoryName(filePath);
    var modelName = Path.GetFileNameWithoutExtension(filePath);
    var parasolidTranslator = GetParasolidTranslatorAddIn();

    if (parasolidTranslator is null)
    {
      throw new Exception("Could not access Parasolid translator!");
    }

    InitializeTranslator(filePath, out var context, out var nvm, out var dm);
    nvm.Value["GeometryType"] = 1;
    if (inventorApplication.SoftwareVersion.Major >= MiniumumInventorVersionWhereLimitParasolidVersion)
    {
      nvm.Value["Version"] = MaximumParasolidVersion;
    }

    parasolidTranslator.SaveCopyAs(docToExport, context, nvm, dm);

    // The hash is updated and written only after SaveCopyAs returns, so an export that throws
    // leaves the previous checksum in place.
    var newStoredHash = docToExport.UpdateModelHash();

    File.WriteAllText(Path.Combine(destinationFolder!, $"{modelName}.checksum"), newStoredHash);

    return newStoredHash;
  }

  /// <summary>
  /// Used by both import and export. It sets up a file-browse context, an empty option map and a
  /// data medium pointing at fileName.
  /// </summary>
  private void InitializeTranslator(
    string fileName,
    out TranslationContext context,
    out NameValueMap nvm,
    out DataMedium dm)
  {
    context = inventorApplication.TransientObjects.CreateTranslationContext();
    context.Type = IOMechanismEnum.kFileBrowseIOMechanism;

    nvm = inventorApplication.TransientObjects.CreateNameValueMap();

    dm = inventorApplication.TransientObjects.CreateDataMedium();
    dm.FileName = fileName;
  }

  private bool IsTranslationAddin(ApplicationAddIn addin)
  {
    // Reading AddInType can throw for some add-ins. Such add-ins are logged and treated as
    // non-translators, so the search goes on.
    try
    {
      return addin.AddInType == ApplicationAddInTypeEnum.kTranslationApplicationAddInType;
    }
    catch (Exception e)
    {
      // Building the message reads DisplayName, which can also throw; in that case a generic
      // message is logged instead.
      try
      {
        StandardAddInServer.ErrorHandlingService.LogWarning(
          $"Failed to obtain add-in type for '{addin.DisplayName}' add-in");
        StandardAddInServer.ErrorHandlingService.Logger.Error(e, $"Failed to obtain add-in type for '{addin.DisplayName}' add-in");
      }
      catch (Exception ex)
      {
        StandardAddInServer.ErrorHandlingService.LogWarning("Failed to obtain add-in type for some add-in");
        StandardAddInServer.ErrorHandlingService.Logger.Error(ex, "Failed to obtain add-in type for some add-in");
      }

      return false;
    }
  }

  /// <summary>
  /// Null when no translation add-in has the class id, or when the match isn't a TranslatorAddIn.
  /// </summary>
  private TranslatorAddIn? GetParasolidTranslatorAddIn() => inventorApplication.ApplicationAddIns.OfType<ApplicationAddIn>()
    .Where(a => IsTranslationAddin(a))
    .FirstOrDefault(t => t.ClassIdString == TranslatorId) as TranslatorAddIn;

  private string GetStoredModelHash(string destinationFolder, string modelName)
  {
    var oldHashFile = Path.Combine(destinationFolder, $"{modelName}.checksum");
    // A missing checksum file gives an empty string, which IsNeedToExport treats as needing
    // export.
    if (!File.Exists(oldHashFile)) return string.Empty;
    return File.ReadAllText(oldHashFile);
  }
}

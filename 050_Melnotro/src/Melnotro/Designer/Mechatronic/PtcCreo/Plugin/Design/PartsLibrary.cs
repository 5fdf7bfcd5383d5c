/*
 * Keeps a local library of 3D part models for the Creo plugin. Parts are exported to Parasolid or
 * STEP files in per-workspace folders, and board component models are imported back into the
 * session as Creo parts. An export runs only when a string stamp of the model's source hashes to a
 * value different from the one stored in a side checksum file. A part request is served by an
 * in-memory map from hash-and-name keys to internal part names, then by probing generated names
 * against parts in session, then by a fresh import, with an extruded outline used when the import
 * fails or yields no curves. The exporter and file extension are shared fields, so SetExportFormat
 * must run before either export method uses them.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Settings;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using CreoApp.CreoHost;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    /// <summary>
    /// MEF exports the class under its own type and fills the [Import] fields after construction,
    /// so those services are still null inside the constructor and are only usable from later
    /// calls.
    /// </summary>
    [Export(typeof(PartsLibrary))]
    public class PartsLibrary
    {
        [Import]
        private IErrorHandlingService errorHandlingService;

        [Import]
        private IHashingService hashingService;

        /// <summary>
        /// Extension of a Creo part file; with the display name it forms the base name whose
        /// numbered revisions FindFileNameLatestCreoRevision scans.
        /// </summary>
        internal const string PartFileExtension = ".prt";

        /// <summary>
        /// Used instead of the part extension when the model being exported is an assembly.
        /// </summary>
        internal const string AssemblyFileExtension = ".asm";

        /// <summary>
        /// Suffix of the side file that holds the last exported hash, named DisplayName, optionally
        /// '.step', then this suffix in the destination folder.
        /// </summary>
        internal const string ChecksumFileExtension = ".checksum";

        /// <summary>
        /// Extension the STEP exporter writes; on import, '.step' is accepted as the same format.
        /// </summary>
        private const string StpExtension = ".stp";

        /// <summary>
        /// Directory-path prefixes of models held in a server workspace or commonspace; such models
        /// have no local revision file to stamp, so their hash is built from path, name and version
        /// stamp.
        /// </summary>
        private const string WindchillWorkspacePrefix = "wtws://";
        private const string WindchillCommonspacePrefix = "wtpub://";

        /// <summary>
        /// Root of the parts library; resolved lazily by GetDownloadedModelsFolder and replaced by
        /// ChangePartsLibraryFolderPath.
        /// </summary>
        private string melnotroCodesignerDataFolder;

        [Import]
        private CreoSettingsService settingsService;

        [Import]
        private IAnalyticsService analyticsService;

        private static bool IsReservedMcadProperty(string propertyName)
        {
            // Names with the "MelnotroMCAD_" prefix, in any case, are metadata written by this
            // plugin and are never copied from component properties.
            return !string.IsNullOrEmpty(propertyName) && propertyName.StartsWith("MelnotroMCAD_", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Stamps a component proxy with the same eight reserved properties as the private ProModel
        /// overload: display name, part type, component type id, item and revision GUIDs, server
        /// model id, internal id and file hash. The ModelDisplayName slot receives
        /// componentType.InternalId, not the model's display name.
        /// </summary>
        public static void WriteModelDataProperties(BoardComponentType componentType, ICreoComponentProxy component)
        {
            var modelData = componentType.BodyShape.ModelData;

            DocumentProperties.SetModelLongStringProperty(component, "MelnotroMCAD_PartName", modelData.ModelDisplayName);
            DocumentProperties.SetModelStringProperty(component, "MelnotroMCAD_PartType", "Component");
            DocumentProperties.SetModelLongStringProperty(component, "MelnotroMCAD_ComponentTypeID", componentType.Id);
            DocumentProperties.SetModelStringProperty(component, "MelnotroMCAD_ItemGuid", componentType.ItemGuid);
            DocumentProperties.SetModelStringProperty(component, "MelnotroMCAD_RevisionGuid", componentType.RevisionGuid);
            DocumentProperties.SetModelStringProperty(component, "MelnotroMCAD_ModelIDonServer", modelData.ModelIdOnServer);
            DocumentProperties.SetModelStringProperty(component, "MelnotroMCAD_ModelDisplayName", componentType.InternalId);
            DocumentProperties.SetModelLongStringProperty(component, "MelnotroMCAD_HashData", modelData.ModelFileHash);           
        }

        /// <summary>
        /// Appends to unsetProperties the upper-cased names of component type properties that the
        /// document lacks entirely. A property is first marked when its name is missing or its
        /// truncated value differs ignoring case; the final filter then drops every marked name the
        /// document does have, so a value mismatch alone adds nothing. Example: the type has
        /// VALUE=10k and TOL=1%, the document only VALUE=4k7; both are marked, VALUE exists and is
        /// dropped, so only TOL is appended.
        /// </summary>
        public static void ValidateComponentTypeProperties(BoardComponentType componentType, Func<Tuple<string,string>[]> propertiesGetter, ref List<string> unsetProperties)
        {
            var componentTypeProperties = componentType.Properties;
            if (componentTypeProperties == null)
                return;

            // The getter is called again after the loop, so it must return the document's current
            // properties each time it is called.
            var documentProperties = propertiesGetter();

            // Values are cut to 63 characters, the same cap WriteComponentTypeProperties uses; a
            // 70-character value is compared by its first 63 characters.
            int tmpPropsStringMaxLength = 63;

            // do not include reserved Melnotro MCAD properties to check properties changes
            var changedProperties = new List<string>();
            foreach (var typeProp in componentTypeProperties)
            {
                // Entries with an empty name or value, or a reserved-prefix name, are never
                // written, so they are not checked either.
                if (string.IsNullOrEmpty(typeProp.Item1) || string.IsNullOrEmpty(typeProp.Item2) || IsReservedMcadProperty(typeProp.Item1))
                {
                    continue;
                }

                var propertyName = Naming.GetCustomPropertyName(typeProp.Item1);
                var propertyValue = (typeProp.Item2.Length > tmpPropsStringMaxLength) ? typeProp.Item2.Remove(tmpPropsStringMaxLength) : typeProp.Item2;

                // Document property names match case-insensitively, and the first match wins if a
                // name occurs twice.
                var existingProperty = documentProperties
                    .FirstOrDefault(tuple => tuple.Item1.Equals(propertyName, StringComparison.OrdinalIgnoreCase));

                if (existingProperty == null || !existingProperty.Item2.Equals(propertyValue, StringComparison.OrdinalIgnoreCase))
                {
                    changedProperties.Add(propertyName.ToUpperInvariant());
                }
            }

            // Both this set and the marked names are upper-cased with the invariant culture, so
            // the membership test is case-insensitive.
            var newPartProperties = propertiesGetter().Select(t => t.Item1.ToUpperInvariant()).ToHashSet();
            var adittionalProperties = changedProperties.Where(p => !newPartProperties.Contains(p)).ToArray();
            // Appends without clearing, so the caller's list accumulates across calls, and passing
            // the same list twice for one type adds the names twice.
            unsetProperties.AddRange(adittionalProperties);
        }

        /// <summary>
        /// Reads the document side from a component proxy; the comparison itself is in the delegate
        /// overload.
        /// </summary>
        public static void ValidateComponentTypeProperties(BoardComponentType componentType, ICreoComponentProxy component, ref List<string> unsetProperties)
        {
            ValidateComponentTypeProperties(componentType, () => DocumentProperties.GetModelStringProperties(component, true), ref unsetProperties);
        }

        /// <summary>
        /// Same check with the document side read from a Creo model's properties.
        /// </summary>
        public static void ValidateComponentTypeProperties(BoardComponentType componentType, ProModel part, ref List<string> unsetProperties)
        {
            ValidateComponentTypeProperties(componentType, () => ProModelExtensions.GetModelProperties(part, true), ref unsetProperties);
        }

        /// <summary>
        /// Writes the filtered, truncated component type properties to a component proxy and
        /// discards the changed flag.
        /// </summary>
        public static void WriteComponentTypeProperties(BoardComponentType componentType, ICreoComponentProxy component)
        {
            WriteComponentTypeProperties(componentType, (name, val) =>
            {
                DocumentProperties.SetModelStringProperty(component, name, val);
            }, out _);
        }

        /// <summary>
        /// Used on freshly imported and fallback parts so they carry the same user properties as
        /// placed components.
        /// </summary>
        private void WriteComponentTypeProperties(BoardComponentType componentType, ProModel partModel)
        {
            WriteComponentTypeProperties(componentType, (name, val) =>
            {
                DocumentProperties.SetModelStringProperty(partModel, name, val);
            }, out _);
        }

        /// <summary>
        /// The isAnyPropertyChanged will not be set to FALSE. Client should handle properly the case when call it if few times in a row.
        /// </summary>
        public static void WriteComponentTypeProperties(BoardComponentType componentType, Action<string, string> propertySetter, out bool isAnyPropertyChanged)
        {
            // Reset on entry, so a null Properties list, or one with only skipped entries, reports
            // false.
            isAnyPropertyChanged = false;

            var componentTypeProperties = componentType.Properties;
            if (componentTypeProperties == null)
                return;

            // Same 63-character cap as ValidateComponentTypeProperties, so written and compared
            // values agree.
            int tmpPropsStringMaxLength = 63;
            foreach (var typeProp in componentTypeProperties)
            {
                // do not include reserved Melnotro MCAD properties
                if (string.IsNullOrEmpty(typeProp.Item1) || string.IsNullOrEmpty(typeProp.Item2) || IsReservedMcadProperty(typeProp.Item1))
                {
                    continue;
                }

                // Names go through Naming.GetCustomPropertyName exactly as in validation, so both
                // sides use the same key.
                var propertyName = Naming.GetCustomPropertyName(typeProp.Item1);
                var propertyValue = (typeProp.Item2.Length > tmpPropsStringMaxLength) ? typeProp.Item2.Remove(tmpPropsStringMaxLength) : typeProp.Item2;

                propertySetter(propertyName, propertyValue);
                // The flag is not a comparison with the stored value: it turns true as soon as one
                // property reaches the setter, even if the document already held that value.
                isAnyPropertyChanged = true;
            }
        }

        /// <summary>
        /// Exports internal creo features  in folder to *.xml files
        /// </summary>
        [Conditional("DEBUG")]
        public static void DebugExploreModel(ProModel model)
        {
            // make dump name
            AssemblyInspector assemblyInspector = new AssemblyInspector(model.AsSolid());
            // Calls to this method are dropped from builds without the DEBUG symbol. Each
            // feature's element tree is written to an XML file named from the owner model, item
            // id, item name and feature type name, so dumps of one model sort together.
            foreach (ProFeature feature in assemblyInspector.GetFeatures().ToList())
            {
                ProFeatureType type = (ProFeatureType)feature.FeatureType;
                ProElement element = feature.ElemtreeExtract();
                string dumpName = Path.Combine(@"d:\work\000 Test\" + feature.Owner.ModelName + "_" + feature.ModelItemId + "_" + feature.ModelItemName + "_" + feature.FeatureTypeName + ".xml");
                element.WriteXML(dumpName);

                switch (type)
                {
                    case ProFeatureType.PRO_FEAT_CSYS:
                        {
                            ProElement featureElement = element.GetChildById(ProElementId.PRO_E_FEATURE_TYPE);
                            ProElement standartFeatutName = element.GetChildById(ProElementId.PRO_E_STD_FEATURE_NAME);
                            ProElement csysOriginConstrs = element.GetChildById(ProElementId.PRO_E_CSYS_ORIGIN_CONSTRS);
                            ProElement csysOffsetType = element.GetChildById(ProElementId.PRO_E_CSYS_OFFSET_TYPE);
                            ProElement csysOnSurfType = element.GetChildById(ProElementId.PRO_E_CSYS_ONSURF_TYPE);
                            ProElement csysDimConstrs = element.GetChildById(ProElementId.PRO_E_CSYS_DIM_CONSTRS);
                            ProElement csysOrientMoves = element.GetChildById(ProElementId.PRO_E_CSYS_ORIENTMOVES);
                            ProElement csysNormalToScreen = element.GetChildById(ProElementId.PRO_E_CSYS_NORMAL_TO_SCREEN);
                            ProElement csysOrientByMethod = element.GetChildById(ProElementId.PRO_E_CSYS_ORIENT_BY_METHOD);
                            ProElement csysOrientSelAxis1Ref = element.GetChildById(ProElementId.PRO_E_CSYS_ORIENTSELAXIS1_REF);
                            ProElement csysOrientSelAxis1RefOpt = element.GetChildById(ProElementId.PRO_E_CSYS_ORIENTSELAXIS1_REF_OPT);
                            ProElement csysOrientSelAxis1Opt = element.GetChildById(ProElementId.PRO_E_CSYS_ORIENTSELAXIS1_OPT);
                            ProElement csysOrientSelAxis1Flip = element.GetChildById(ProElementId.PRO_E_CSYS_ORIENTSELAXIS1_FLIP);
                            ProElement csysOrientSelAxis2Ref = element.GetChildById(ProElementId.PRO_E_CSYS_ORIENTSELAXIS2_REF);
                            ProElement csysOrientSelAxis2RefOpt = element.GetChildById(ProElementId.PRO_E_CSYS_ORIENTSELAXIS2_REF_OPT);
                            ProElement csysOrientSelAxis2Opt = element.GetChildById(ProElementId.PRO_E_CSYS_ORIENTSELAXIS2_OPT);
                            ProElement csysOrientSelAxis2Flip = element.GetChildById(ProElementId.PRO_E_CSYS_ORIENTSELAXIS2_FLIP);
                            ProElement csysOrientSelAxis2RotOpt = element.GetChildById(ProElementId.PRO_E_CSYS_ORIENTSELAXIS2_ROT_OPT);
                            ProElement csysOrientSelAxis2Rot = element.GetChildById(ProElementId.PRO_E_CSYS_ORIENTSELAXIS2_ROT);
                            ProElement csysTypeMech = element.GetChildById(ProElementId.PRO_E_CSYS_TYPE_MECH);
                            ProElement csysFollowSrfOpt = element.GetChildById(ProElementId.PRO_E_CSYS_FOLLOW_SRF_OPT);
                            break;
                        }
                    case ProFeatureType.PRO_FEAT_COMPONENT:
                        ProAssemblyComponent component = ProAssemblyComponent.FromFeature(feature);
                        ProModel parentModel = component.ComponentModel;
                        break;
                }
            }

        }
        /// <summary>
        /// Workspace id to models folder under the current root; cleared when the root changes so
        /// folders are resolved again under the new root.
        /// </summary>
        private Dictionary<string, string> workspacesFolders = new Dictionary<string, string>();

        private Dictionary<Board3dBodyModelData, string> importedModels = new Dictionary<Board3dBodyModelData, string>();

        /// <summary>
        /// Maps a key from GetModelUniqName to the internal Creo part name the model lives under.
        /// Imports and successful name probes add entries, and GetFromSessionModels removes an
        /// entry whose part is no longer in session.
        /// </summary>
        private Dictionary<string, string> toInternalName = new Dictionary<string, string>();

        /// <summary>
        /// Parasolid is the export format until UseStepModel is set.
        /// </summary>
        public PartsLibrary()
        {
            UseStepModel = false;
        }

        /// <summary>
        /// Null, empty or unchanged paths are ignored; otherwise every cached workspace folder is
        /// dropped so the next GetDownloadedModelsFolder call creates it under the new root. The
        /// equality test is ordinal, so a path differing only in case counts as a change.
        /// </summary>
        public void ChangePartsLibraryFolderPath(string newPath)
        {
            if (string.IsNullOrEmpty(newPath))
            {
                return;
            }

            if (newPath.Equals(melnotroCodesignerDataFolder))
            {
                return;
            }

            workspacesFolders.Clear();

            melnotroCodesignerDataFolder = newPath;
        }

        /// <summary>
        /// Gets the workspace models folder.
        /// </summary>
        /// <param name="workspaceId">The workspace identifier.</param>
        public string GetDownloadedModelsFolder(string workspaceId)
        {
            // The root is resolved once: a path set by ChangePartsLibraryFolderPath, then the
            // settings service, then a folder under the shared Common Documents directory.
            if (string.IsNullOrEmpty(melnotroCodesignerDataFolder))
            {
                melnotroCodesignerDataFolder = settingsService?.PartsLibraryFolderPath;
                if (string.IsNullOrEmpty(melnotroCodesignerDataFolder))
                {
                    melnotroCodesignerDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), "MelnotroCoDesignerPtcCreo");
                }
            }

            // workspaceId is a dictionary key, so null throws. The folder is created once and
            // cached, so a folder deleted on disk later is not recreated until the cache is
            // cleared.
            if (!workspacesFolders.TryGetValue(workspaceId, out var parentFolder))
            {
                parentFolder = CreateWorkspaceModelsFolder(melnotroCodesignerDataFolder, workspaceId);
                workspacesFolders.Add(workspaceId, parentFolder);
            }

            return parentFolder;
        }

        /// <summary>
        /// Makes sure the root and root/workspaceId exist and returns the latter; any exception
        /// from directory creation reaches the caller.
        /// </summary>
        private string CreateWorkspaceModelsFolder(string rootPath, string workspaceId)
        {
            var result = rootPath;

            if (!Directory.Exists(result))
            {
                Directory.CreateDirectory(result);
            }

            result = Path.Combine(result, workspaceId);
            if (!Directory.Exists(result))
            {
                Directory.CreateDirectory(result);
            }

            return result;
        }

        /// <summary>
        /// Chooses STEP over Parasolid for the export overloads that take no explicit format flag.
        /// </summary>
        public bool UseStepModel { get; set; }

        /// <summary>
        /// Exports in the model's own frame, in the format chosen by UseStepModel.
        /// </summary>
        public void ExportNewPart(Board3dBodyModelData model3D, ProModel model, string destinationFolder)
        {
            ExportNewPart(model3D, model, destinationFolder, null, out var isConvertedByCsys, UseStepModel);
        }

        public void ExportNewPart(Board3dBodyModelData model3D, ProModel model, string destinationFolder, string coordinateSystemName, out bool isConvertedByCsys)
        {
            ExportNewPart(model3D, model, destinationFolder, coordinateSystemName, out isConvertedByCsys, UseStepModel);
        }

        /// <remarks>Designed for upstream</remarks>
        public void ExportNewPart(Board3dBodyModelData model3D, ProModel model, string destinationFolder, bool useStepModel)
        {
            // The caller fixes the format here, bypassing UseStepModel.
            ExportNewPart(model3D, model, destinationFolder, null, out var isConvertedByCsys, useStepModel);
        }

        /// <summary>
        /// Writes model to destinationFolder and fills model3D with the file path, extension and
        /// hash. The hash stamps where the model came from, and the export runs only when it
        /// differs from the hash in the checksum file, so repeated calls on an unchanged part reuse
        /// the existing file. When coordinateSystemName names a csys feature of a part, the export
        /// is made relative to it and isConvertedByCsys is set.
        /// </summary>
        public void ExportNewPart(Board3dBodyModelData model3D, ProModel model, string destinationFolder, string coordinateSystemName, out bool isConvertedByCsys, bool useStepModel)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                isConvertedByCsys = false;

                // The '.step' infix keeps STEP and Parasolid checksums apart, so switching formats
                // forces a new export. Example: part BOX gives BOX.checksum, or BOX.step.checksum
                // for STEP.
                var checkSumFileName = Path.Combine(destinationFolder, model.DisplayName + (useStepModel ? ".step" : "") + ChecksumFileExtension);

                // Must run before exportFileExtension and exportFunction are read below, because
                // those fields hold whatever format was set last.
                SetExportFormat(useStepModel ? ExportFormat.Step : ExportFormat.Parasolid);

                // A non-empty active server name means a server connection; a modified model, or a
                // server model that has no directory yet, is saved first so the stamp below
                // reflects a stored state.
                var isRetrievedFromWindchillWorkspace = !string.IsNullOrEmpty(ProFileManagement.ActiveWindchillServer);
                if (model.IsModified || isRetrievedFromWindchillWorkspace && string.IsNullOrEmpty(model.DirectoryPath))
                {
                    model.Save();
                }

                // Provisional path; for STEP it is replaced after the export, because the exported
                // file is moved to a '.step' name.
                model3D.ModelFilePath = Path.Combine(destinationFolder, model.DisplayName + exportFileExtension);
                model3D.ModelFileExtension = exportFileExtension;

                // Null when no checksum file exists; an empty checksum file gives an empty string,
                // which still differs from a null hash.
                var currentFileHash = LoadHashFromFile(checkSumFileName);
                string modelHash = null;

                // Base name for the revision scan; for a part BOX this is BOX.prt, and the files
                // looked for are BOX.prt.1, BOX.prt.2 and so on.
                var filenameWithoutRevision = model.DisplayName +
                    (model.ModelType == ProModel.MdlType.PRO_ASSEMBLY ? AssemblyFileExtension : PartFileExtension);

                // Server-held models are stamped by directory path, model name and version stamp,
                // so a new server version changes the hash and triggers a new export.
                if (isRetrievedFromWindchillWorkspace &&
                    (model.DirectoryPath.StartsWith(WindchillWorkspacePrefix) ||
                    model.DirectoryPath.StartsWith(WindchillCommonspacePrefix)))
                {
                    var windchillFileFullPath = model.DirectoryPath + model.ModelName + model.VersionStamp + (useStepModel ? ".step" : "");
                    modelHash = hashingService.CalculateStringHash(windchillFileFullPath);
                }
                else
                {
                    // Local models are stamped by the newest numbered revision file: its UTC write
                    // time in invariant culture, its file name and its size. Saving the part adds
                    // a higher revision or changes the time, which changes the hash; if no
                    // revision file is found, modelHash stays null.
                    var creoFileName = FindFileNameLatestCreoRevision(model.DirectoryPath, filenameWithoutRevision);
                    if (!string.IsNullOrEmpty(creoFileName))
                    {
                        var fileStamp = File.GetLastWriteTimeUtc(creoFileName).ToString(CultureInfo.InvariantCulture) + Path.GetFileName(creoFileName);
                        try
                        {
                            // Size is optional; if it cannot be read the stamp uses time and name
                            // only, and the failure is logged.
                            fileStamp += new FileInfo(creoFileName).Length;
                        }
                        catch (Exception ex)
                        {
                            errorHandlingService.Logger.Error(ex, "Cannot use filesize '" + creoFileName + "' to calculate hash due to " + ex.Message);
                        }

                        // Same suffix as in the checksum name, so the STEP hash of a file differs
                        // from its Parasolid hash.
                        fileStamp += (useStepModel ? ".step" : "");

                        modelHash = hashingService.CalculateStringHash(fileStamp);
                    }
                }

                ProGeometryItem curveToConvert = null;

                // The csys lookup runs only when a name is given and the model converts to a part;
                // otherwise the export uses the model's own frame.
                var part = model.AsPart();
                if (!string.IsNullOrEmpty(coordinateSystemName) && part != null)
                {
                    var inspector = new AssemblyInspector(part);
                    // The first feature whose item name equals coordinateSystemName, compared
                    // case-sensitively, supplies its first PRO_CSYS geometry item; if either is
                    // missing the export is unconverted and isConvertedByCsys stays false.
                    var csysFeature = inspector.GetFeatures().ToList().FirstOrDefault(f => f.ModelItemName == coordinateSystemName);
                    curveToConvert = csysFeature?.GetGeometryItems(ProType.PRO_CSYS)?.FirstOrDefault();
                    if (curveToConvert != null)
                    {
                        isConvertedByCsys = true;
                    }
                }

                // Final location of the exported file: for Parasolid the same as
                // model3D.ModelFilePath, for STEP DisplayName.step even though the exporter writes
                // a '.stp' file.
                var stepFilePath = model3D.ModelFilePath;
                if (useStepModel)
                {
                    stepFilePath = Path.Combine(destinationFolder, model.DisplayName + ".step");
                }

                // Ordinal string comparison; when both are null, meaning no checksum file and no
                // revision file, nothing is exported and any file already in place is kept.
                if (modelHash != currentFileHash)
                {
                    // this filepath is always in creo's temporary module, so lets place created model in a correct folder
                    var createdFilePath = Path.Combine(ProFileManagement.CurrentWorkingFolder, model.DisplayName + exportFileExtension);
                    // A leftover file of the same name in the working folder is removed first, so
                    // the move below takes this export's output.
                    if (File.Exists(createdFilePath))
                        File.Delete(createdFilePath);

                    ProSelection cSys = null;
                    if (curveToConvert != null)
                        cSys = new ProSelection(curveToConvert, null);

                    // The exporter gets only a file name, and its output is picked up at
                    // createdFilePath in the working folder.
                    exportFunction(model.AsSolid(), cSys, model.DisplayName + exportFileExtension);

                    // File.Move does not overwrite, so an earlier export at the destination is
                    // deleted first.
                    if (File.Exists(stepFilePath))
                        File.Delete(stepFilePath);

                    File.Move(createdFilePath, stepFilePath);

                    // The checksum is written only after the move succeeds; if the export or move
                    // throws, the old checksum stays and the next call exports again.
                    File.WriteAllLines(checkSumFileName, new[] { modelHash });
                }

                // Points model3D at the renamed '.step' file instead of the '.stp' path set before
                // the export.
                if (useStepModel)
                {
                    model3D.ModelFilePath = stepFilePath;
                    model3D.ModelFileExtension = ".step";
                }

                // Set even when the export was skipped, so the caller always gets the hash of the
                // current state, which may be null.
                model3D.ModelFileHash = modelHash;
            }
        }

        /// <summary>
        /// Returns the path of the highest numbered revision of fileNameWithoutRevision in folder,
        /// or null if none ends in an integer. Example: BOX.prt.3 and BOX.prt.12 give BOX.prt.12,
        /// since the numbers are compared as integers, not text; a plain BOX.prt is skipped because
        /// 'prt' does not parse.
        /// </summary>
        private string FindFileNameLatestCreoRevision(string folder, string fileNameWithoutRevision)
        {
            // The wildcard also matches names such as BOX.prt.bak; only files whose last
            // dot-separated piece parses as an integer count.
            var files = Directory.EnumerateFiles(folder, fileNameWithoutRevision + ".*");

            int latestRev = -1;
            foreach (var file in files)
            {
                var filePieces = file.Split('.');
                int fileVersion;
                if ((int.TryParse(filePieces.Last(), out fileVersion)) && fileVersion > latestRev)
                {
                    latestRev = fileVersion;
                }
            }

            if (latestRev > -1)
            {
                return Path.Combine(folder, fileNameWithoutRevision + "." + latestRev);
            }

            return null;
        }

        /// <summary>
        /// Saves partModel and makes sure a file exists at destinationFolder/DisplayName plus the
        /// current extension. That file comes from exporting a newly created temporary assembly,
        /// not partModel, and a file already there is kept. Exceptions in the export are swallowed,
        /// so ModelFilePath may point to a file that was never written.
        /// </summary>
        public void ExportEmptyPart(Board3dBodyModelData model3D, ProModel partModel, string destinationFolder)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                SetExportFormat(UseStepModel ? ExportFormat.Step : ExportFormat.Parasolid);

                // The save happens before the existence check, so the part is stored even when no
                // export follows.
                partModel.Save();

                model3D.ModelFilePath = Path.Combine(destinationFolder, partModel.DisplayName + exportFileExtension);
                model3D.ModelFileExtension = exportFileExtension;

                if (File.Exists(model3D.ModelFilePath))
                    return;


                try
                {
                    // Twenty hex characters of a new GUID give a temporary name unlikely to match
                    // a model already in session.
                    var tempAssemblyName = Guid.NewGuid().ToString("N").Substring(0, 20);
                    var assembly = CreoHostingService.NewAssembly(tempAssemblyName);
                    // A null assembly is logged and ends the method with no file written.
                    if (assembly == null)
                    {
                        errorHandlingService.LogError($"Failed to create assembly '{tempAssemblyName}'");
                        return;
                    }

                    var exportedName = tempAssemblyName + exportFileExtension;
                    var exportedFilePath = Path.Combine(ProFileManagement.CurrentWorkingFolder, exportedName);
                    exportFunction(assembly.AsSolid(), null, exportedName);

                    // Moves the temporary export to the library path; if this throws, the catch
                    // below hides it.
                    File.Move(exportedFilePath, model3D.ModelFilePath);
                    File.Delete(exportedFilePath);

                    assembly.DeleteModel(); // less harm in Creo in tw sessions
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Shared signature of ProExport.ToParasolid, ProExport.ToStep and ExportParasolidTwo, so
        /// SetExportFormat can swap them; a null cSys exports in the model's own frame.
        /// </summary>
        private delegate string ExportFn(ProSolid model, ProSelection cSys, string outputFile);

        /// <summary>
        /// Formats that SetExportFormat maps to an exporter and a file extension.
        /// </summary>
        private enum ExportFormat
        {
            Step,
            Parasolid,
            ParasolidTwo
        }

        /// <summary>
        /// Set as a pair by SetExportFormat and read by ExportNewPart and ExportEmptyPart.
        /// </summary>
        private ExportFn exportFunction;
        private string exportFileExtension;

        /// <summary>
        /// Produces Parasolid by a round trip: export to STEP, import that STEP file as a temporary
        /// model, then export the imported solid to Parasolid at destinationPath, returning what
        /// that last export returns.
        /// </summary>
        protected string ExportParasolidTwo(ProSolid model, ProSelection csys, string destinationPath)
        {
            // The STEP export is expected to write destinationPath plus '.stp'; a stale file there
            // is removed first so the move below takes this export's output.
            var stpFileName = destinationPath + StpExtension;

            // Hack
            // export to step
            // transfer back (parasolid from step to parasolid)

            if (File.Exists(stpFileName))
            {
                File.Delete(stpFileName);
            }

            ProExport.ToStep(model, csys, destinationPath);

            var dirPath = Path.GetDirectoryName(destinationPath);
            const string tmpImportName = "tmpImportName";
            // The STEP file is renamed to a fixed name in the same folder, and that name is also
            // the model name given to the import; a leftover from an earlier run is removed first
            // because File.Move does not overwrite.
            var renamedToImportStpFileName = Path.Combine(dirPath, tmpImportName) + StpExtension;
            if (File.Exists(renamedToImportStpFileName))
            {
                File.Delete(renamedToImportStpFileName);
            }

            File.Move(stpFileName, renamedToImportStpFileName);

            if (File.Exists(stpFileName))
            {
                File.Delete(stpFileName);
            }

            // The imported copy is exported without a coordinate system, because the csys was
            // already applied in the STEP export.
            var importedAsStep = ProImport.ImportStep(tmpImportName, renamedToImportStpFileName, StpExtension);
            var importedSolid = importedAsStep.AsSolid();
            var exported2Parasolid = ProExport.ToParasolid(importedSolid, null, destinationPath);

            // Cleanup removes the temporary STEP file and the temporary model from session; an
            // exception earlier in the method skips both.
            if (File.Exists(renamedToImportStpFileName))
            {
                File.Delete(renamedToImportStpFileName);
            }

            importedSolid.DeleteModel();

            return exported2Parasolid;
        }

        /// <summary>
        /// Returns null when the name is empty or the file is missing, an empty string for an empty
        /// file, and otherwise the first line, which is the hash ExportNewPart wrote. Being static,
        /// it logs through the add-in's static error handling service.
        /// </summary>
        internal static string LoadHashFromFile(string checkSumFileName)
        {
            using (new ScopesLogger(MechatronicAddin.ErrorHandlingService))
            {
                if (string.IsNullOrEmpty(checkSumFileName) || !File.Exists(checkSumFileName))
                    return null;

                var allLines = File.ReadAllLines(checkSumFileName);
                if (allLines == null)
                    return null;

                return allLines.Length > 0 ? allLines[0] : "";
            }
        }

        /// <summary>
        /// An unlisted value leaves the previous exporter and extension in place.
        /// </summary>
        private void SetExportFormat(ExportFormat exportFormat)
        {
            switch (exportFormat)
            {
                case ExportFormat.Parasolid:
                    exportFunction = ProExport.ToParasolid;
                    exportFileExtension = ".x_t";
                    break;

                case ExportFormat.ParasolidTwo:
                    // magic with three cycles export
                    exportFunction = ExportParasolidTwo;
                    exportFileExtension = ".x_t";
                    break;

                case ExportFormat.Step:
                    exportFunction = ProExport.ToStep;
                    exportFileExtension = StpExtension;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// True if the directory already exists or was created; any exception, such as a bad path
        /// or missing permission, gives false.
        /// </summary>
        private bool TryCreateDir(string path)
        {
            bool dirExist;
            try
            {
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                dirExist = true;
            }
            catch
            {
                dirExist = false;
            }

            return dirExist;
        }

        /// <summary>
        /// Finds or makes the session part for a component type in three steps: a part already in
        /// session, then generated names probed for a part whose stored name and hash match, then a
        /// new import with fallback. wasNewlyImported is true whenever the third step is reached,
        /// even if it returns a fallback shape or null.
        /// </summary>
        public ProModel RetrieveImportedPart(BoardComponentType componentType, ServerSettingsLazyCache serverSettingsCache, out bool wasNewlyImported)
        {
            wasNewlyImported = false;
            using (var logger = new ScopesLogger(errorHandlingService))
            {
                var partInSessionModels = GetFromSessionModels(componentType, serverSettingsCache);
                if (partInSessionModels != null)
                {
                    return partInSessionModels;
                }

                var internalNameGenerator = new InternalModelNameGenerator(componentType, serverSettingsCache, errorHandlingService);
                var foundImportedModel = FindInImportedModels(componentType, internalNameGenerator, serverSettingsCache, ignoreHash: false, exactMatchByName: true);
                if (foundImportedModel != null)
                {
                    logger.Debug("Model " + componentType.BodyShape.ModelData.ModelDisplayName + " was already imported");

                    return foundImportedModel;
                }

                wasNewlyImported = true;

                return ImportPart(componentType, serverSettingsCache, internalNameGenerator);
            }
        }

        /// <summary>
        /// Builds an extruded outline part from the component's body shape. A warning is logged
        /// when that works; an error is logged when it fails, and null is returned.
        /// </summary>
        private ProModel GetFallbackShapePartForComponentType(BoardComponentType componentType, ServerSettingsLazyCache serverSettingsCache)
        {
            var fallbackShape = CreateEmptyBodyComponentPart(componentType, serverSettingsCache);
            if (fallbackShape != null)
            {
                errorHandlingService.LogWarning(string.Format(LocalizedStrings.MessageModelWasNotProperlyImported, componentType.Id));
            }
            else
            {
                errorHandlingService.LogError(string.Format(LocalizedStrings.MessageModelWasNotProperlyImportedWhileReplacing, componentType.Id));
            }

            return fallbackShape;
        }

        /// <summary>
        /// Wraps the first import feature of part, or null if there is none, in a SectionGeometry;
        /// ImportPart checks its curve count to judge whether the import gave usable geometry.
        /// </summary>
        internal SectionGeometry GetPartGeometry(ProModel part)
        {
            var inspector = new AssemblyInspector(part);
            var features = inspector?.GetFeatures();
            var sketch = features?.FirstOrDefault(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_IMPORT);

            return new SectionGeometry(sketch);
        }

        /// <summary>
        /// True if model, or any component below it, has an import feature with curves or edges;
        /// component features are searched recursively, so an assembly whose only geometry sits in
        /// a nested part returns true.
        /// </summary>
        internal bool HasModelGeometry(ProModel model)
        {
            var inspector = new AssemblyInspector(model);
            var features = inspector?.GetFeatures();
            if (features == null)
            {
                return false;
            }

            var sketch = features.FirstOrDefault(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_IMPORT);
            if (sketch != null)
            {
                var curves = sketch.GetGeometryItems(ProType.PRO_CURVE).ToList();
                if (curves.Any())
                {
                    return true;
                }

                // implicitly, sketch can reference another curves
                var edges = sketch.GetGeometryItems(ProType.PRO_EDGE).ToList();
                if (edges.Any())
                {
                    return true;
                }
            }

            // cable/shape3Ds
            foreach (ProFeature f in features.Where(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_COMPONENT))
            {
                var component = new ProAssemblyComponent(f.Owner.Handle, f.ModelItemType, f.ModelItemId);
                if (HasModelGeometry(component?.ComponentModel))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Applies a component type change to an existing imported part. Serialized components
        /// whose type id equals the new type's id are restamped with data from
        /// change.BoardComponentType; the part is then found without a hash check and without exact
        /// name matching, its geometry is replaced from that type's model file, and it is
        /// restamped. Returns false when NewObject is not a BoardComponentType or no part can be
        /// obtained.
        /// </summary>
        public bool UpdateImportedModel(DesignChangeItem change, ServerSettingsLazyCache serverSettingsCache, SerializedCreoComponentStorage storage)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                var previousObject = change.BoardComponentType;
                if (!(change.NewObject is BoardComponentType newComponentType)) return false;
                if (storage != null)
                {
                    foreach (var component in storage.GetSerializedComponents().Where(component => component.ComponentTypeId == newComponentType.Id))
                    {
                        WriteModelDataProperties(previousObject, component);
                    }
                }

                // With ignoreHash only names must agree, so a part whose stored hash belongs to an
                // older model still matches; exactMatchByName false returns the last taken
                // candidate instead of null.
                var part = RetrieveImportedModelForUpdate(newComponentType, serverSettingsCache, ignoreHash: true);
                if (part == null)
                {
                    return false;
                }

                // Properties are written after the geometry swap, so the part ends up carrying the
                // hash of the file just imported.
                UpdateImportedModel(part, previousObject.BodyShape.ModelData.ModelFilePath);
                WriteModelDataProperties(previousObject, part);

                return true;
            }
        }

        /// <summary>
        /// Same lookup chain as RetrieveImportedPart, but the hash check can be relaxed, a
        /// non-exact name match is accepted, and nothing reports whether an import happened.
        /// </summary>
        private ProModel RetrieveImportedModelForUpdate(BoardComponentType componentType, ServerSettingsLazyCache serverSettingsCache, bool ignoreHash)
        {
            var partInSessionModel = GetFromSessionModels(componentType, serverSettingsCache);
            if (partInSessionModel != null)
            {
                return partInSessionModel;
            }

            var internalNameGenerator = new InternalModelNameGenerator(componentType, serverSettingsCache, errorHandlingService);
            var foundImportedModel = FindInImportedModels(componentType, internalNameGenerator, serverSettingsCache, ignoreHash, exactMatchByName: false);
            if (foundImportedModel != null)
            {
                return foundImportedModel;
            }

            return ImportPart(componentType, serverSettingsCache, internalNameGenerator);
        }

        /// <summary>
        /// Imports a new part and checks it: a part with curves in its import feature is returned;
        /// one without curves is reported to analytics and replaced by the fallback shape. A failed
        /// file import also gives the fallback, while a missing file path or extension returns
        /// null.
        /// </summary>
        private ProModel ImportPart(BoardComponentType componentType, ServerSettingsLazyCache serverSettingsCache, InternalModelNameGenerator nameGenerator)
        {
            var part = ImportNewPart(componentType, nameGenerator, serverSettingsCache, out bool isImportFileFailed);
            if (part != null)
            {
                var geometry = GetPartGeometry(part);
                if (geometry.Curves.Count > 0)
                {
                    errorHandlingService.Logger.Debug("Imported model " + componentType.BodyShape.ModelData.ModelDisplayName);
                    return part;
                }

                analyticsService.TrackEvent("CoDesigner.MCAD.Pull.BrokenModel");

                return GetFallbackShapePartForComponentType(componentType, serverSettingsCache);
            }

            if (isImportFileFailed)
            {
                return GetFallbackShapePartForComponentType(componentType, serverSettingsCache);
            }

            return null;
        }

        /// <summary>
        /// Replaces a part's geometry: the first import feature is removed and a new one is created
        /// from modelPath, or from the removed feature's own source path when modelPath is empty.
        /// Nothing changes when the part has no import feature or no path is found.
        /// </summary>
        private void UpdateImportedModel(ProModel part, string modelPath = null)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                var partSolid = part.AsSolid();
                var assemblyInspector = new AssemblyInspector(partSolid);
                var sketchFeature = assemblyInspector.GetFeatures().ToList().FirstOrDefault(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_IMPORT);
                if (sketchFeature == null) { return; }
                var importFeature = ProImportFeature.FromFeature(sketchFeature);
                // The fallback path comes from the existing feature, so it is read before that
                // feature is removed below.
                var filePath = string.IsNullOrEmpty(modelPath) ? importFeature?.ImportData?.Path : modelPath;
                if (string.IsNullOrEmpty(filePath)) { return; }

                sketchFeature.Remove();
                importFeature.Remove();
                // '.step' and '.stp' select STEP regardless of case; any other extension is
                // imported as Parasolid.
                var ext = Path.GetExtension(filePath).ToLower();
                var isImportFromFileSucceeded = ProImportFeature.CreateFromFile(partSolid, filePath, ext == ".step" || ext == StpExtension ? ProImportFeature.ProIntfType.STEP : ProImportFeature.ProIntfType.PARASOLID);
                // A null result leaves the part without an import feature, because the old one was
                // already removed.
                if (isImportFromFileSucceeded == null)
                {
                    errorHandlingService.LogError("Cannot create import feature in part '" + part.ModelName + "' by path: " + filePath);
                }
            }
        }

        /// <summary>
        /// Passes the component type along so its InternalId and properties are set during the
        /// import.
        /// </summary>
        private ProModel ImportNewPart(BoardComponentType componentType, InternalModelNameGenerator validNameGenerator, ServerSettingsLazyCache serverSettingsCache, out bool isImportFileFailed)
        {
            return ImportNewPart(componentType.BodyShape.ModelData, validNameGenerator, serverSettingsCache, out isImportFileFailed, componentType);
        }

        /// <summary>
        /// Writes the eight reserved properties to a Creo model; PartName and HashData are the two
        /// that TryFindImportedModel later reads back to confirm a match.
        /// </summary>
        private void WriteModelDataProperties(BoardComponentType componentType, ProModel proModel)
        {
            var modelData = componentType.BodyShape.ModelData;

            DocumentProperties.SetModelLongStringProperty(proModel, "MelnotroMCAD_PartName", modelData.ModelDisplayName);
            DocumentProperties.SetModelStringProperty(proModel, "MelnotroMCAD_PartType", "Component");
            DocumentProperties.SetModelLongStringProperty(proModel, "MelnotroMCAD_ComponentTypeID", componentType.Id);
            DocumentProperties.SetModelStringProperty(proModel, "MelnotroMCAD_ModelIDonServer", modelData.ModelIdOnServer);
            DocumentProperties.SetModelStringProperty(proModel, "MelnotroMCAD_ItemGuid", componentType.ItemGuid);
            DocumentProperties.SetModelStringProperty(proModel, "MelnotroMCAD_RevisionGuid", componentType.RevisionGuid);
            DocumentProperties.SetModelStringProperty(proModel, "MelnotroMCAD_ModelDisplayName", componentType.InternalId);
            DocumentProperties.SetModelLongStringProperty(proModel, "MelnotroMCAD_HashData", modelData.ModelFileHash);
        }

        private ProModel GetFromSessionModels(BoardComponentType componentType, ServerSettingsLazyCache serverSettingsCache)
        {
            return GetFromSessionModels(componentType.BodyShape.ModelData, serverSettingsCache, componentType);
        }

        private ProModel FindInImportedModels(BoardComponentType componentType, InternalModelNameGenerator internalNameGenerator, ServerSettingsLazyCache serverSettingsCache, bool ignoreHash, bool exactMatchByName = true)
        {
            return FindInImportedModels(componentType.BodyShape.ModelData, internalNameGenerator, serverSettingsCache, componentType, ignoreHash, exactMatchByName);
        }

        /// <summary>
        /// Advances the generator until its name is not used by any part in session and returns it;
        /// if the first two generated names already exist as parts, the third is returned.
        /// </summary>
        private InternalModelNameGenerator CreateNewInternalName(InternalModelNameGenerator validNameGenerator)
        {
            InternalModelNameGenerator nameGenerator = validNameGenerator;
            while (ProModel.RetrieveByName(nameGenerator.Name, ProModel.MdlType.PRO_PART) != null)
            {
                nameGenerator.Next();
            }

            return nameGenerator;
        }

        public void RemovePart(BoardComponentType componentType)
        {
            // Removal in Creo is not available, also rename is not trivial operations.
            // Using of mapping instead of renaming will retrieve wrong model by retrieving event in PCB panel.
        }

        /// <summary>
        /// Looks for existing model in session, if it found and 'exact match by name' is true than returns model only if
        /// it exist with same name in csv component
        /// </summary>
        /// <remarks>This function using for MBA only!</remarks>
        public ProModel RetrieveImportedPartMba(Board3dBodyModelData modelData, ServerSettingsLazyCache serverSettingsCache)
        {
            var partInSessionModel = GetFromSessionModels(modelData, serverSettingsCache);
            if (partInSessionModel != null)
            {
                return partInSessionModel;
            }

            // Without a component type the generator works from modelData alone, and map keys use
            // ModelPartName.
            var internalNameGenerator = new InternalModelNameGenerator(modelData);
            var foundImportedModel = FindInImportedModels(modelData, internalNameGenerator, serverSettingsCache, exactMatchByName: true, ignoreHash: false);
            if (foundImportedModel != null)
            {
                return foundImportedModel;
            }

            // A failed import returns null here; no fallback shape is built.
            return ImportNewPart(modelData, internalNameGenerator, serverSettingsCache, out _);
        }

        /// <summary>
        /// Builds the toInternalName key: the upper-cased name, prefixed by the hash and '|' when a
        /// hash exists. Example: hash 'a1' and name 'res' give 'a1|RES'; no hash gives 'RES'; no
        /// hash and a null name give an empty string.
        /// </summary>
        private string GetModelUniqName(string hash, string name)
        {
            var modelName = string.IsNullOrEmpty(name) ? "" : name.ToUpper();
            return string.IsNullOrEmpty(hash) ? modelName : hash + "|" + modelName;
        }

        /// <summary>
        /// Finds a part already in session without importing. A DMS model path name on the
        /// component type wins if a part by that name exists; otherwise the toInternalName map is
        /// used. A mapped part sets componentType.InternalId, and an entry whose part has left the
        /// session is removed and null returned.
        /// </summary>
        private ProModel GetFromSessionModels(Board3dBodyModelData modelData, ServerSettingsLazyCache serverSettingsCache, BoardComponentType componentType = null)
        {
            using (var logger = new ScopesLogger(errorHandlingService))
            {
                var modelPathName = componentType != null ? BoardComponentTypeUtils.GetDmsModelPathName(componentType, serverSettingsCache) : null;
                if (!string.IsNullOrEmpty(modelPathName))
                {
                    logger.Debug("Component type " + componentType.Id + " has set dmsModelPathName property with value " + modelPathName + ". Attempt to retrieve model with provided name...");
                    var modelWithGivenPathName = ProModel.RetrieveByName(modelPathName, ProModel.MdlType.PRO_PART);
                    if (modelWithGivenPathName != null)
                    {
                        logger.Debug("Successfully found model by dmsModelPathName property. Model Name - " + modelWithGivenPathName.ModelName + ", Directory path - " + modelWithGivenPathName.DirectoryPath);
                        return modelWithGivenPathName.AsSolid();
                    }

                    logger.Debug("Model was not found by dmsModelPathName property");
                }

                string uniqName;
                if (componentType != null)
                {
                    // The key is built from the hash and the generated MCAD name with both flags
                    // false, and it matches only an entry stored under an identical string.
                    uniqName = GetModelUniqName(componentType.BodyShape.ModelData.ModelFileHash, BoardComponentTypeUtils.GenerateMcadModelName(componentType, serverSettingsCache, errorHandlingService, false, false));
                }
                else
                {
                    uniqName = GetModelUniqName(modelData.ModelFileHash, modelData.ModelPartName);
                    errorHandlingService.Logger.Warn("Component type in null, using model data");
                }

                if (toInternalName.ContainsKey(uniqName))
                {
                    string internalName = toInternalName[uniqName];
                    ProModel part = ProModel.RetrieveByName(internalName, ProModel.MdlType.PRO_PART);
                    if (part == null)
                    {
                        logger.Debug("'toInternalName' contains key '" + uniqName + "' with internal ID value '" + internalName + "', but no model in current session was found. Removing key...");
                        toInternalName.Remove(uniqName);

                        return null;
                    }

                    if (componentType != null)
                    {
                        componentType.InternalId = internalName;
                    }
                    return part;
                }

                return null;
            }
        }

        /// <summary>
        /// Three outcomes: false with model null means no part has that name; false with a model
        /// means the name is taken by a different part; true means the part's stored PartName and
        /// HashData match modelData. FindInImportedModels uses the difference between the two false
        /// cases.
        /// </summary>
        private bool TryFindImportedModel(Board3dBodyModelData modelData, string currentBaseName, bool ignoreHash, out ProModel model)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                model = ProModel.RetrieveByName(currentBaseName, ProModel.MdlType.PRO_PART);
                if (model == null)
                {
                    return false;
                }

                // With ignoreHash both sides drop the hash, so only the display name and the
                // stored MelnotroMCAD_PartName must agree. Otherwise a part with a matching name
                // but a different model hash is rejected and the caller probes the next generated
                // name.
                var uniqName = GetModelUniqName(ignoreHash ? "" : modelData.ModelFileHash, modelData.ModelDisplayName);
                var partName = DocumentProperties.GetModelLongStringProperty(model, "MelnotroMCAD_PartName");
                var partHash = DocumentProperties.GetModelLongStringProperty(model, "MelnotroMCAD_HashData");
                var foundUniqName = GetModelUniqName(ignoreHash ? "" : partHash, partName);
                // A part with no stored name and no hash gives an empty key and is treated as a
                // mismatch.
                if (string.IsNullOrEmpty(foundUniqName))
                {
                    return false;
                }

                // Ordinal comparison, but both names are upper-cased, so name case does not matter
                // while hash case does.
                if (!foundUniqName.Equals(uniqName))
                {
                    return false;
                }

                return true;
            }
        }

        /// <remarks>18031 Create a feature to determine part uniqueness based on 3D model hash in Creo (Feature/Improvement)</remarks>
        private ProModel FindInImportedModels(Board3dBodyModelData modelData, InternalModelNameGenerator internalNameGenerator, ServerSettingsLazyCache serverSettingsCache,
                BoardComponentType componentType = null, bool ignoreHash = false, bool exactMatchByName = true)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                // Probes generated names in order. A match ends the search; a name taken by a
                // different part is remembered and the generator moves on; the first free name
                // ends the search, giving null when exactMatchByName is true and the last
                // remembered part when it is false. Example: A and B are taken by other parts and
                // C is free; exact matching returns null, non-exact returns B's part.
                ProModel resultPart = null;
                ProModel lastRetrievedPart = null;
                string lastRetrievedName = null;
                string currentBaseName;
                for (; ; )
                {
                    currentBaseName = internalNameGenerator.Name;
                    if (TryFindImportedModel(modelData, currentBaseName, ignoreHash, out var foundModel))
                    {
                        resultPart = foundModel;
                        break;
                    }
                    else
                    {
                        if (foundModel == null)
                        {
                            if (exactMatchByName)
                            {
                                resultPart = null;
                                break;
                            }
                            else
                            {
                                resultPart = lastRetrievedPart;
                                currentBaseName = lastRetrievedName;
                                break;
                            }
                        }
                        else
                        {
                            lastRetrievedPart = foundModel;
                            lastRetrievedName = currentBaseName;
                            internalNameGenerator.Next();
                        }
                    }
                }

                if (resultPart != null)
                {
                    // currentBaseName holds the name of the returned part. When exactMatchByName
                    // is false and a fallback part is returned, it is the fallback part's own name.
                    var internalName = currentBaseName;
                    // The found part's name becomes the type's InternalId and is recorded in
                    // toInternalName, so later GetFromSessionModels calls find it directly.
                    if (componentType != null)
                    {
                        componentType.InternalId = internalName;
                    }

                    string uniqName;
                    if (componentType != null)
                    {
                        // With ignoreHash the key is stored with no hash part.
                        uniqName = GetModelUniqName( ignoreHash ? string.Empty : componentType.BodyShape.ModelData.ModelFileHash, 
                            BoardComponentTypeUtils.GenerateMcadModelName( componentType, serverSettingsCache, errorHandlingService, false, false ) );
                    }
                    else
                    {
                        uniqName = GetModelUniqName(ignoreHash ? string.Empty : modelData.ModelFileHash, modelData.ModelPartName);
                        errorHandlingService.Logger.Warn("Component type in null, using model data");
                    }
                    toInternalName[uniqName] = internalName;
                }

                return resultPart;
            }
        }

        /// <summary>
        /// Imports modelData's file as a new Creo part under a fresh internal name and records it
        /// in toInternalName. An empty file path or extension returns null without setting
        /// isImportFileFailed; an importer that yields nothing, including for any extension other
        /// than .x_t, .step and .stp, returns null with the flag set.
        /// </summary>
        internal ProModel ImportNewPart(Board3dBodyModelData modelData, InternalModelNameGenerator validNameGenerator,
                ServerSettingsLazyCache serverSettingsCache, out bool isImportFileFailed, BoardComponentType componentType = null)
        {
            using (var logger = new ScopesLogger(errorHandlingService, true))
            {
                isImportFileFailed = false;

                if (string.IsNullOrEmpty(modelData.ModelFilePath))
                {
                    return null;
                }

                // The name is chosen before the extension check, so componentType.InternalId
                // changes even when the method then returns null.
                var internalName = CreateNewInternalName(validNameGenerator).Name;
                if (componentType != null)
                {
                    componentType.InternalId = internalName;
                }

                var newFileName = internalName + modelData.ModelFileExtension;
                if (string.IsNullOrEmpty(modelData.ModelFileExtension))
                    return null;

                // The source file is copied into Creo's current working folder under the internal
                // name and imported from there; a file of that name already in the folder is
                // replaced.
                var destPath = Path.Combine(ProFileManagement.CurrentWorkingFolder, newFileName);

                logger.Debug("Importing model to destination: " + destPath);

                if (File.Exists(destPath))
                    File.Delete(destPath);
                File.Copy(modelData.ModelFilePath, destPath, true);
                ProModel importedModel = null;
                try
                {
                    var ext = modelData.ModelFileExtension.ToLower();
                    if (ext == ".x_t")
                    {
                        // Parasolid import needs a profile template file, which is generated for
                        // each import.
                        var profilePath = ProPartUtils.GenerateProfileTemplateFile();
                        importedModel = ProImport.ImportParasolid(internalName, destPath, profilePath);
                    }
                    else if (ext == ".step" || ext == StpExtension)
                        importedModel = ProImport.ImportStep(internalName, destPath, modelData.ModelFileExtension);
                }
                finally
                {
                    // Runs even when the importer throws, so no copy is left in the working
                    // folder; the exception still reaches the caller.
                    File.Delete(destPath);
                }

                if (importedModel == null)
                {
                    isImportFileFailed = true;
                    return null;
                }

                // PartName is written even without a component type, so TryFindImportedModel can
                // match parts imported from model data alone.
                DocumentProperties.SetModelLongStringProperty(importedModel, "MelnotroMCAD_PartName", modelData.ModelDisplayName);

                // stp/step import may set on model additional properties so even if this properties were not set explicitly by user we may need to add them on MAT
                if (componentType != null)
                {
                    WriteModelDataProperties(componentType, importedModel);
                    WriteComponentTypeProperties(componentType, importedModel);
                }

                string uniqName;
                if (componentType != null)
                {
                    uniqName = GetModelUniqName(componentType.BodyShape.ModelData.ModelFileHash, BoardComponentTypeUtils.GenerateMcadModelName(componentType, serverSettingsCache, errorHandlingService, true, true));
                }
                else
                {
                    uniqName = GetModelUniqName(modelData.ModelFileHash, modelData.ModelPartName);
                    errorHandlingService.Logger.Warn("Component type in null, using model data");
                }
                // replace dict data if model with the key already exists (its data is more recent than existing)
                if (toInternalName.ContainsKey(uniqName))
                {
                    logger.Debug("Dictionary 'toInternalName' already contains key " + uniqName + ", value will be updated from '" + toInternalName[uniqName] + "' to '" + internalName + "'");
                }
                else
                {
                    logger.Debug("Dictionary 'toInternalName': add key " + uniqName + " with value " + internalName);
                }
                toInternalName[uniqName] = internalName;

                return importedModel;
            }
        }

        /// <summary>
        /// Creates the empty body component part (workaround/stub/hack) when the component part have neither body nor valid 3d model.
        /// </summary>
        /// <param name="componentType">Type of the component.</param>
        /// <param name="serverSettingsCache">The server settings cache.</param>
        /// <returns></returns>
        private ProModel CreateEmptyBodyComponentPart(BoardComponentType componentType, ServerSettingsLazyCache serverSettingsCache)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                // Reuses a part already in session under componentType.InternalId, such as an
                // import that produced no curves, so the outline is added to that part; otherwise
                // a new part of that name is created.
                if (!(ProModel.RetrieveByName(componentType.InternalId, ProModel.MdlType.PRO_PART)?.AsPart() is ProPart part))
                {
                    if (!((part = ProPart.CreateNew(componentType.InternalId, false, true, true)) is ProPart))
                    {
                        return null;
                    }
                }

                // If the default datum planes cannot be created, null is returned and the caller
                // logs an error.
                if (!DatumPlaneFeatures.CreateDefaultDatumPlanes(part, false, false))
                {
                    return null;
                }

                var shape = componentType.BodyShape.Shape;
                var transformService = new GeometryTransformService(part);
                // Outline curves come from the body shape placed at the origin, mapped into the
                // part's frame by the transform service.
                var curvesToDraw = ShapesFactory.MakeEntities(shape, new BoardPoint(0, 0, 0), transformService, out var _);

                var prop = SketchedCurveFactory.DefaultProperties(componentType.InternalId + "_SKETCH");

                var specifiedNameSketcherId = SketchedCurveFactory.CreateSketchedCurve(part, curvesToDraw, prop).ModelItemId;

                // The extrusion runs blind to the body height converted to Creo units, but never
                // less than GeometryEpsilon, so a body of height 0 still gives a thin solid.
                var extrudeParameters = new ExtrudeFactory.Parameters()
                {
                    Name = componentType.InternalId + "_extrude",
                    SketcherId = specifiedNameSketcherId,
                    DepthFromType = ExtrudeFactory.ProDepthFromType.PRO_EXT_DEPTH_FROM_NONE,
                    DepthFromValue = 0,
                    DepthToType = ExtrudeFactory.ProDepthToType.PRO_EXT_DEPTH_TO_BLIND,
                    DepthToValue = Math.Max(transformService.GeometryEpsilon, transformService.AdToCreo(componentType.BodyShape.Height)),
                    RemoveMaterial = false
                };
                ExtrudeFactory.CreateExtrude(part, extrudeParameters);

                part.Regenerate();
                DocumentProperties.SetModelLongStringProperty(part, "MelnotroMCAD_PartName", componentType.BodyShape.ModelData.ModelDisplayName);
                if (componentType != null)
                {
                    WriteModelDataProperties(componentType, part);
                    WriteComponentTypeProperties(componentType, part);
                }

                var uniqName = GetModelUniqName(componentType.BodyShape.ModelData.ModelFileHash, BoardComponentTypeUtils.GenerateMcadModelName(componentType, serverSettingsCache, errorHandlingService, false, false));

                // An existing key is kept as it is here, while ImportNewPart overwrites it.
                if (!toInternalName.ContainsKey(uniqName))
                {
                    toInternalName.Add(uniqName, componentType.InternalId);
                }

                return part;
            }
        }
    }
}

/*
 * Prepares Creo part models for harness connectors and maps logical pin entry ports onto
 * coordinate systems found in physical connector components. The entry-port map builder looks up
 * each connector's registered entry and lists that component's coordinate systems. It matches
 * every pin name against them with the CS-prefix rule and logs a summary. The part resolver picks
 * a part by a DMS parameter or a generated name, reuses or renames it by stored hash, and falls
 * back to import or a blank part. It then adds missing pin coordinate systems and writes
 * MelnotroMCAD properties. The availability check downloads a missing source into the model cache
 * and stages it in the Creo working folder, and it can rewrite ModelFilePath, which the part
 * resolver reads.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using System.Collections.Generic;
using System.Linq;
using CreoApp.CreoHost;
using System.ComponentModel;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign;
using System;
using System.Diagnostics;
using Melnotro.Designer.Mechatronic.Contracts.Server;
using System.IO;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    partial class HarnessDesignService : IHarnessDesignService, IApplicationSpecific, IDeferredHarnessApplyCompletion
    {
        /// <summary>
        /// Result maps a connector designator to a map of logical entry-port name to physical
        /// coordinate-system name. Both levels are case-insensitive. Only connectors with a
        /// registered entry are visited, and the summary counts cover only those connectors.
        /// </summary>
        private Dictionary<string, IDictionary<string, string>> BuildNewCreoAsmConnectorEntryPortNameMap(
            CreoApp.CreoHost.ProAssembly cablingAssembly,
            IEnumerable<Melnotro.Designer.Mechatronic.Contracts.Harness.Connector> connectors)
        {
            // A null sequence becomes an empty list, so the result is an empty map and the summary
            // logs zeros.
            var connectorList = connectors != null
                ? connectors.ToList()
                : new List<Melnotro.Designer.Mechatronic.Contracts.Harness.Connector>();
            var physicalConnectorRefDes = GetPhysicalConnectorRefDes(connectorList);
            // ToDictionary throws if two registered entries share a reference designator that
            // differs only in case, because the key comparer ignores case.
            var entriesByRefDes = GetRegisteredConnectorEntries(physicalConnectorRefDes)
                .ToDictionary(entry => entry.ReferenceDesignator, StringComparer.OrdinalIgnoreCase);
            var mappings = new Dictionary<string, IDictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            int connectorsWithEntryPorts = 0;
            int resolvedPorts = 0;
            int missingPorts = 0;

            foreach (var connector in connectorList.Where(connector => entriesByRefDes.ContainsKey(connector.Designator)))
            {
                connectorsWithEntryPorts++;
                var entry = entriesByRefDes[connector.Designator];
                var physicalEntryPorts = GetPhysicalConnectorCoordinateSystems(cablingAssembly, entry.ConnectorPath);
                var pinMapping = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

                foreach (var pin in connector.Pins)
                {
                    // The pin's CS name is preferred, then its ID, then empty. For example, CS ""
                    // with ID "7" gives "7".
                    string logicalEntryPortName = !string.IsNullOrEmpty(pin.CS) ? pin.CS : pin.ID ?? "";
                    // A name already resolved for this connector is skipped. A name that failed is
                    // not stored, so each later pin repeating it is tried again and counted
                    // missing again.
                    if (string.IsNullOrEmpty(logicalEntryPortName) || pinMapping.ContainsKey(logicalEntryPortName))
                        continue;

                    // When several coordinate systems match, the first in feature order wins.
                    var physicalEntryPort = physicalEntryPorts.FirstOrDefault(port => EntryPortNameMatches(port.ModelItemName, logicalEntryPortName));
                    if (physicalEntryPort == null)
                    {
                        missingPorts++;
                        errorHandlingService.Logger.Warn(
                            $"[ConnectorEntryPorts] Missing physical entry port: connector='{connector.Designator}', pin='{pin.ID}', expected='{logicalEntryPortName}', physicalModel='{entry.PhysicalModelName}'.");
                        continue;
                    }

                    pinMapping[logicalEntryPortName] = physicalEntryPort.ModelItemName;
                    resolvedPorts++;
                }

                // Connectors with no resolved pin are left out entirely, not stored with an empty
                // map.
                if (pinMapping.Any())
                {
                    mappings[connector.Designator] = pinMapping;
                }
            }

            errorHandlingService.Logger.Info(
                $"[ConnectorEntryPorts] connectors={connectorsWithEntryPorts}, resolvedPorts={resolvedPorts}, missingPorts={missingPorts}.");
            return mappings;
        }

        /// <summary>
        /// Returns the named coordinate-system items of the connector's component model, in feature
        /// order. The list is empty when the component or its model cannot be found.
        /// </summary>
        private static List<CreoApp.CreoHost.ProModelitem> GetPhysicalConnectorCoordinateSystems(
            CreoApp.CreoHost.ProAssembly cablingAssembly,
            CreoApp.CreoHost.ProConnector connector)
        {
            var physicalComponent = connector.GetComponent(cablingAssembly);
            var connectorModel = physicalComponent?.ComponentModel;
            var result = new List<CreoApp.CreoHost.ProModelitem>();
            if (connectorModel == null)
                return result;

            var connectorInspector = new AssemblyInspector(connectorModel);
            foreach (CreoApp.CreoHost.ProFeature entryPoint in connectorInspector.GetFeatures().Where(feature => feature.FeatureType == (int)CreoApp.CreoHost.ProFeatureType.PRO_FEAT_EXT_COORD_SYSTEM))
            {
                // Each coordinate-system feature is looked up again by name as a PRO_CSYS item.
                // Features whose lookup returns null are dropped.
                var coordinateSystem = connectorModel.GetModelItemByName(CreoApp.CreoHost.ProType.PRO_CSYS, entryPoint.ModelItemName);
                if (coordinateSystem != null)
                {
                    result.Add(coordinateSystem);
                }
            }
            return result;
        }

        /// <summary>
        /// Matches when the names are equal ignoring case, or when the logical name lacks a CS
        /// prefix and the physical name equals "CS" plus it. For example, logical "3" matches
        /// "cs3", but logical "CS3" matches only "CS3".
        /// </summary>
        private static bool EntryPortNameMatches(string physicalEntryPortName, string logicalEntryPortName)
        {
            if (string.Equals(physicalEntryPortName, logicalEntryPortName, StringComparison.OrdinalIgnoreCase))
                return true;

            return !logicalEntryPortName.StartsWith("CS", StringComparison.OrdinalIgnoreCase)
                && string.Equals(physicalEntryPortName, "CS" + logicalEntryPortName, StringComparison.OrdinalIgnoreCase);
        }

        private CreoApp.CreoHost.ProModel GetConnectorPart(Melnotro.Designer.Mechatronic.Contracts.Harness.Connector connector, string dmsModelMappingProperty, 
            out bool modelismissing, out string nametouse, bool forceUpdateModelPart, ServerSettingsLazyCache serverSettingCache)
        {                      
            // All returns, including the early null returns, leave the logging scope through this
            // using block.
            using (new ScopesLogger(errorHandlingService, false))
            {
            bool dmsModel = false;
            modelismissing = false;
            string dmsModelname = "";
            // The DMS name is the connector parameter named by dmsModelMappingProperty. An empty
            // property name or an empty value selects the generated-name path.
            if (!string.IsNullOrEmpty(dmsModelMappingProperty))
            {
                dmsModelname = connector.Parameters[dmsModelMappingProperty];
                if (!string.IsNullOrEmpty(dmsModelname))
                    dmsModel = true;
            }

            if (dmsModel)
            {
                errorHandlingService.Logger.Debug("Trying to use the model '" + dmsModelname + "' from DMS");
            }
            // Only generated names pass through CorrectPartName; a DMS name is used as given.
            nametouse = (dmsModel ? dmsModelname : Naming.CorrectPartName(connector.GenerateMcadModelName(serverSettingCache, errorHandlingService, false, true)));
            CreoApp.CreoHost.ProPart part = CreoApp.CreoHost.ProModel.RetrieveByName(nametouse, CreoApp.CreoHost.ProModel.MdlType.PRO_PART)?.AsPart() as CreoApp.CreoHost.ProPart;
            if (!dmsModel)
            {
                if (!forceUpdateModelPart)
                {
                    // This looks for an existing part whose stored hash equals the model file
                    // hash, trying the base name and then "_1", "_2" and so on. At the first
                    // suffix that does not exist, it goes back to the base part and switches to
                    // forced update, so a new part is built under a free name. If the base name itself does not
                    // exist, the loop never runs and part stays null.
                    int i = 0;
                    while (part != null)
                    {
                        string hashData = DocumentProperties.GetModelLongStringProperty(part, "MelnotroMCAD_HashData");
                        // The connector's model hash is compared with the stored property by plain
                        // string equality.
                        if (connector.ModelData?.ModelFileHash == hashData)
                            break;

                        part = (CreoApp.CreoHost.ProModel.RetrieveByName(nametouse + "_" + (++i), CreoApp.CreoHost.ProModel.MdlType.PRO_PART)?.AsPart() as CreoApp.CreoHost.ProPart);
                        if (part == null)//no ready model, force update
                        {
                            part = CreoApp.CreoHost.ProModel.RetrieveByName(nametouse, CreoApp.CreoHost.ProModel.MdlType.PRO_PART)?.AsPart() as CreoApp.CreoHost.ProPart;
                            forceUpdateModelPart = true;
                            break;
                        }
                    }
                }
                // Walks "_1", "_2" and so on until a name is free, which leaves part null so a new
                // part is built below. For example, with PART and PART_1 present, nametouse
                // becomes PART_2. If the base name is free, the loop never runs and the name is
                // kept.
                if (forceUpdateModelPart)
                {
                    int i = 0;
                    string suffix = nametouse;
                    while (part != null)
                    {
                        suffix = nametouse + "_" + (++i);
                        part = CreoApp.CreoHost.ProModel.RetrieveByName(suffix, CreoApp.CreoHost.ProModel.MdlType.PRO_PART)?.AsPart() as CreoApp.CreoHost.ProPart;
                    }

                    if (suffix != nametouse)
                        nametouse = suffix;
                }
            }


            // A DMS name with no loaded part falls back to the corrected TypeId, with no hash or
            // suffix search.
            if (dmsModel && part == null)
            {
                dmsModel = false;
                nametouse = Naming.CorrectPartName(connector.TypeId);
                errorHandlingService.Logger.Debug("Model '" + dmsModelname + "' is not found on DMS, the model '" + nametouse + "' will be used instead");
                part = CreoApp.CreoHost.ProModel.RetrieveByName(nametouse, CreoApp.CreoHost.ProModel.MdlType.PRO_PART)?.AsPart() as CreoApp.CreoHost.ProPart;
            }

            // With no usable local model file, a blank part with default datum planes is created.
            // Otherwise the file is imported, and a failed import falls back to the same blank
            // part. Null is returned only when the blank part or its datum planes cannot be made.
            if (part == null)
            {
                dmsModel = false;
                if (connector.ModelData == null || string.IsNullOrEmpty(connector.ModelData.ModelFilePath) || !System.IO.File.Exists(connector.ModelData.ModelFilePath))
                {
                    part = CreateComponentPart(nametouse);
                    // Only Connector-type connectors log this error; other types receive the blank
                    // part silently.
                    if (connector.Type == Melnotro.Designer.Mechatronic.Contracts.Harness.ConnectorType.Connector)
                        errorHandlingService.LogError("Cannot load model for connector: " + nametouse, null, LogType.Unclassified, Status.Unfinished);
                    if (part == null || !DatumPlaneFeatures.CreateDefaultDatumPlanes(part, false, false))
                    {
                        errorHandlingService.LogError("Cannot create model for connector: " + nametouse, null, LogType.Unclassified, Status.Unfinished);
                        return null;
                    }
                    if (connector.Type == Melnotro.Designer.Mechatronic.Contracts.Harness.ConnectorType.Connector)
                        modelismissing = true;
                }
                else
                {
                    part = CreateConnectorModelPart(nametouse, connector.ModelData.ModelFilePath, ProPartUtils.GenerateProfileTemplateFile());
                    if (part == null)
                    {
                        errorHandlingService.LogError("Cannot load connector model: " + nametouse, null, LogType.Unclassified, Status.Unfinished);
                        part = CreateComponentPart(nametouse);
                        if (part == null || !DatumPlaneFeatures.CreateDefaultDatumPlanes(part, false, false))
                        {
                            errorHandlingService.LogError("Cannot create model for connector: " + nametouse, null, LogType.Unclassified, Status.Unfinished);
                            return null;
                        }
                        if (connector.Type == Melnotro.Designer.Mechatronic.Contracts.Harness.ConnectorType.Connector)
                        {
                            modelismissing = true;
                        }
                    }
                }
            }

            // Names of existing coordinate-system features decide which pin entry ports still need
            // creating.
            var inspector = new AssemblyInspector(part);
            var features = inspector.GetFeatures().Where(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_EXT_COORD_SYSTEM).ToList();
            var entryPorts = features.Select(f => f.ModelItemName).ToList();

            // DMS models are returned as they are: missing entry ports are only reported and never
            // created, and no MelnotroMCAD properties are written onto them.
            if (dmsModel)
            {
                // Pin CS names are compared exactly here, without the CS-prefix matching used for
                // the entry-port map.
                List<string> missingEntryports = new List<string>();
                foreach (var pin in connector.Pins)
                {
                    if (!entryPorts.Contains(pin.CS))
                    {
                        missingEntryports.Add(pin.CS);
                    }
                }
                if (missingEntryports.Any())
                {
                    errorHandlingService.LogWarning("The following Entry Ports are missing in the connector " + nametouse + ":" + string.Join(",", missingEntryports), LogType.Unclassified);
                }

                return part;
            }

            // Splices and merges use PinSpacingSplice; every other type uses PinSpacingNonSplice.
            double pitch = (connector.Type == ConnectorType.Splice || connector.Type == ConnectorType.Merge) ? PinSpacingSplice : PinSpacingNonSplice;
            bool entryPointToCreate = false;
            var trans = new GeometryTransformService(part);
            // A missing pin coordinate system is placed on X at pitch times pin index, converted
            // from inches by InchToCreo. For example, a pitch of 0.1 puts the third pin at 0.2
            // inch.
            for (int i = 0; i < connector.Pins.Count; i++)
            {
                if (!entryPorts.Contains(connector.Pins[i].CS))
                {
                    DatumPlaneFeatures.CreateCoordinateCsys(part, connector.Pins[i].CS, new BodyTransformation(trans.InchToCreo(pitch) * i, 0, 0, 0, 0, 0, 1, 1, 1), null);
                    entryPointToCreate = true;
                }
            }

            // A missing CS0 is placed at half the row length on both X and Z, always using
            // non-splice spacing. For example, with 4 pins it sits at 2 times that spacing.
            if (features.FirstOrDefault(f => f.ModelItemName == "CS0") == null)
            {
                DatumPlaneFeatures.CreateCoordinateCsys(part, "CS0", new BodyTransformation(trans.InchToCreo(PinSpacingNonSplice) * connector.Pins.Count / 2.0, 0, trans.InchToCreo(PinSpacingNonSplice) * connector.Pins.Count / 2.0, 0, 0, 0, 1, 1, 1), null);
            }

            // Regeneration follows only when pin coordinate systems were added.
            if (entryPointToCreate)
                part.Regenerate();

            // The stored hash is what the reuse search compares later, so a later call with the
            // same ModelFileHash finds this part again.
            DocumentProperties.SetModelLongStringProperty(part, "MelnotroMCAD_PartName", connector.TypeId);
            DocumentProperties.SetModelLongStringProperty(part, "MelnotroMCAD_PartType", connector.Type.ToString());
            DocumentProperties.SetModelLongStringProperty(part, "MelnotroMCAD_ModelIDonServer", connector.ModelData?.ModelIdOnServer);
            DocumentProperties.SetModelLongStringProperty(part, "MelnotroMCAD_HashData", connector.ModelData?.ModelFileHash);
                return part;
            }
        }
        /// <summary>
        /// Returns true when either the source model file or the expected .prt in the Creo working
        /// folder exists afterwards. It may download, copy files and rewrite
        /// connector.ModelData.ModelFilePath.
        /// </summary>
        private bool EnsureConnectorModelAvailable(Melnotro.Designer.Mechatronic.Contracts.Harness.Connector connector, string physicalCreoModelName)
        {
            string workingDirectory = CreoApp.CreoHost.ProFileManagement.CurrentWorkingFolder;
            string partFileName = physicalCreoModelName + ".prt";
            // With no working folder, the bare file name is used, which File.Exists resolves
            // against the process's current directory.
            string expectedPartPath = string.IsNullOrEmpty(workingDirectory)
                ? partFileName
                : Path.Combine(workingDirectory, partFileName);
            string componentDisplayName = connector.ModelData?.ModelDisplayName
                ?? connector.TypeId
                ?? "(unknown)";
            string sourcePath = connector.ModelData?.ModelFilePath;
            bool sourceModelExistedBeforeDownload = !string.IsNullOrEmpty(sourcePath) && File.Exists(sourcePath);
            bool partModelExistedBeforeDownload = File.Exists(expectedPartPath);
            errorHandlingService.Logger.Debug(
                $"[ConnectorModelAvailability] CreoWorkingDirectory='{workingDirectory}', logicalDesignator='{connector.Designator}', componentDisplayName='{componentDisplayName}', resolvedPhysicalCreoModel='{physicalCreoModelName}', expectedPartFile='{partFileName}', expectedLocalPath='{expectedPartPath}', " +
                $"sourcePath='{sourcePath ?? "null"}', sourceExistsBeforeDownload={sourceModelExistedBeforeDownload}, expectedPartExistsBefore={partModelExistedBeforeDownload}.");

            // Downloading happens only when the source file is absent and a server model id is
            // known.
            if (!sourceModelExistedBeforeDownload && connector.ModelData != null && !string.IsNullOrEmpty(connector.ModelData.ModelIdOnServer))
            {
                // Download the model from the repository into the model cache folder.
                if (string.IsNullOrEmpty(downloadedModelsFolderPath))
                {
                    errorHandlingService.Logger.Error(
                        $"Cannot download physical connector model '{physicalCreoModelName}': the project model-cache folder is unavailable.");
                    return false;
                }

                Directory.CreateDirectory(downloadedModelsFolderPath);
                errorHandlingService.Logger.Debug(
                    $"[ConnectorModelAvailability] Download source: repository modelId='{connector.ModelData.ModelIdOnServer}' -> cache='{downloadedModelsFolderPath}'.");
                repositoryService.DownloadMissing3dBodyModels(
                    serverConnectionService.CheckConnectionStatus(true, false),
                    new List<Board3dBodyModelData> { connector.ModelData },
                    downloadedModelsFolderPath,
                    downloadedModelsFolderPath);

                // sourcePath is read again from ModelData, so a path set on it during the download
                // is what the checks below use.
                sourcePath = connector.ModelData.ModelFilePath;
            }

            bool sourceModelExists = !string.IsNullOrEmpty(sourcePath) && File.Exists(sourcePath);
            // A .prt source is copied under the physical model name only when that part file is
            // absent, so an existing working part is never overwritten.
            if (sourceModelExists && string.Equals(Path.GetExtension(sourcePath), ".prt", StringComparison.OrdinalIgnoreCase)
                && !File.Exists(expectedPartPath))
            {
                File.Copy(sourcePath, expectedPartPath, true);
                errorHandlingService.Logger.Debug(
                    $"[ConnectorModelAvailability] Copied Creo part: source='{sourcePath}' -> '{expectedPartPath}'.");
            }
            else if (sourceModelExists && !string.Equals(Path.GetExtension(sourcePath), ".prt", StringComparison.OrdinalIgnoreCase))
            {
                string workingSourcePath = Path.Combine(workingDirectory, physicalCreoModelName + Path.GetExtension(sourcePath));
                if (!string.Equals(sourcePath, workingSourcePath, StringComparison.OrdinalIgnoreCase))
                {
                    string originalSourcePath = sourcePath;
                    File.Copy(originalSourcePath, workingSourcePath, true);
                    sourcePath = workingSourcePath;
                    connector.ModelData.ModelFilePath = workingSourcePath;
                    errorHandlingService.Logger.Debug(
                        $"[ConnectorModelAvailability] Staged external connector source for Creo import: source='{originalSourcePath}' -> workingCopy='{workingSourcePath}'.");
                }
            }

            bool sourceModelExistsAfterDownload = sourceModelExists;
            bool partModelExistsAfterDownload = File.Exists(expectedPartPath);
            errorHandlingService.Logger.Debug(
                $"[ConnectorModelAvailability] logicalDesignator='{connector.Designator}', sourcePathAfter='{sourcePath ?? "null"}', " +
                $"sourceExistsAfterDownload={sourceModelExistsAfterDownload}, expectedPartExistsAfterCopy={partModelExistsAfterDownload}.");

            // Failure is reported only when neither a source model nor the working .prt exists.
            if (!sourceModelExistsAfterDownload && !partModelExistsAfterDownload)
            {
                errorHandlingService.Logger.Error(
                    $"Physical connector model '{physicalCreoModelName}' for '{connector.Designator}' is unavailable. Expected '{expectedPartPath}' or a downloaded source model in '{downloadedModelsFolderPath}'.");
                return false;
            }

            return true;
        }

        #region Creo Collaboration
        /// <summary>
        /// Blank fallback part; callers add default datum planes themselves and treat null as
        /// failure.
        /// </summary>
        private CreoApp.CreoHost.ProPart CreateComponentPart(string partFileName)
        {
            return CreoApp.CreoHost.ProPart.CreateNew(partFileName, false, true, true);
        }

        /// <summary>
        /// Imports the file as Parasolid through the given profile and yields null when the import
        /// returns null.
        /// </summary>
        private CreoApp.CreoHost.ProPart CreateConnectorModelPart(string name, string partFilePath, string profilPath)
        {
            var partModel = CreoApp.CreoHost.ProImport.ImportParasolid(name, partFilePath, profilPath);
            return partModel?.AsPart();
        }

        /// <summary>
        /// Keeps the result at most 31 characters including the suffix. For example, a 40-character
        /// name with index 2 keeps 29 characters plus "_2", while "ABC" with index 3 gives "ABC_3".
        /// </summary>
        private static string GetCreo12ReplacementPartName(string modelName, int index)
        {
            string suffix = "_" + index;
            return modelName.Substring(0, Math.Min(modelName.Length, 31 - suffix.Length)) + suffix;
        }
        #endregion
    }
}

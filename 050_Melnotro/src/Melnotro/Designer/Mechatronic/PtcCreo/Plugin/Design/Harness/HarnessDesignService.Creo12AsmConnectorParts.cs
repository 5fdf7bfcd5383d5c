/*
 * Finds or builds the physical Creo part for a harness connector in the Creo 12 assembly flow,
 * then gives it the coordinate systems that harness routing uses as entry ports.
 * GetConnectorPartForCreo12Asm picks a part name, either from a DMS mapping parameter or generated
 * from the connector. For a generated name it reuses a loaded part whose stored hash property
 * matches the connector's model file hash; otherwise it finds a free name and imports through
 * CreateConnectorModelPartForCreo12Asm, or falls back to an empty placeholder part. It then makes
 * sure CS0 exists; for parts not taken from DMS it also creates, verifies and stamps one port per
 * pin. GetDesignData loads the project's assembly, checks its structure, resumes any pending
 * delayed-routing replacement and reads the design data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CreoApp.CreoHost;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Utils;
using Dxp = Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.AssemblyInspector;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    internal partial class HarnessDesignService : IHarnessDesignService, IApplicationSpecific, IDeferredHarnessApplyCompletion
    {
        /// <summary>
        /// Every feature filter in this file compares against this type, and the names of matching
        /// features are taken as the part's existing entry ports, so changing it changes which
        /// ports count as present.
        /// </summary>
        private const int Creo12AsmCsysFeatureType = 979;

        /// <summary>
        /// Resolves or creates the physical connector part for the Creo 12 assembly harness flow
        /// and makes sure that all entry-port coordinate systems exist in it.
        /// </summary>
        private ProModel GetConnectorPartForCreo12Asm(
            Connector connector,
            string dmsModelMappingProperty,
            out bool modelismissing,
            out string nametouse,
            bool forceUpdateModelPart,
            ServerSettingsLazyCache serverSettingCache,
            bool convertImportUnits = false)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                bool isModelFromDms = false;
                modelismissing = false;
                var namefromdms = "";

                // Don't use methods which depends from domain (like connector.HasDmsModel())
                // Use more low level function like ContainsKey and low level operators
                if (!string.IsNullOrEmpty(dmsModelMappingProperty))
                {
                    // A non-empty value here marks the model as coming from DMS, and that value is
                    // used as the part name exactly as given, with no name correction.
                    namefromdms = connector.Parameters[dmsModelMappingProperty];
                    if (!string.IsNullOrEmpty(namefromdms))
                    {
                        isModelFromDms = true;
                    }
                }

                if (isModelFromDms)
                {
                    this.errorHandlingService.Logger.Debug("[Creo12ConnectorImport] Trying to use the model '" + namefromdms + "' from DMS.");
                }

                if (isModelFromDms)
                {
                    nametouse = namefromdms;
                }
                else
                {
                    // Generated names go through Naming.CorrectPartName; DMS names do not.
                    var selectedModelName = connector.GenerateMcadModelName(serverSettingCache, this.errorHandlingService, false, true);
                    nametouse = Naming.CorrectPartName(selectedModelName);
                }
                this.errorHandlingService.Logger.Debug("[Creo12ConnectorImport] selectedFlow=NewCreoAsmHarnessFlow, refDes='" + connector.Designator + "', resolvedPhysicalCreoModel='" + nametouse + "', sourcePath='" + (connector.ModelData?.ModelFilePath ?? "null") + "', workingDirectory='" + CreoApp.CreoHost.ProFileManagement.CurrentWorkingFolder + "', importMethod='ProImport.ImportParasolid; fallback=ProImportFeature.CreateFromFile', statusImportWrapper='not-used'.");

                // For a DMS model this base-name lookup is the only one. A null result sends it to
                // the fallback that switches to a name built from the connector type.
                var connectorModel = ProModel.RetrieveByName(nametouse, ProModel.MdlType.PRO_PART)?.AsPart();
                List<ProFeature> csesFeatures;

                if (!isModelFromDms)
                {
                    if (!forceUpdateModelPart)
                    {
                        // Walks the base name, then name_1, name_2 and so on, stopping at the
                        // first loaded part whose MelnotroMCAD_HashData equals the connector's
                        // model file hash. For example, if CONN does not match, CONN_1 is tried
                        // next.
                        var i = 0;
                        while (connectorModel != null)
                        {
                            var propData = connector.ModelData;
                            var modelEcadFileHash = DocumentProperties.GetModelLongStringProperty(connectorModel, "MelnotroMCAD_HashData");
                            // if hash is equal, is the correct model
                            if (propData?.ModelFileHash == modelEcadFileHash)
                            {
                                break;
                            }

                            connectorModel = ProModel.RetrieveByName(string.Format("{0}_{1}", nametouse, ++i), ProModel.MdlType.PRO_PART)?.AsPart();
                            // Reach the last name and the no model was retrieved
                            if (connectorModel == null)
                            {
                                // When no suffixed part matches, the loop falls back to the base
                                // name and forces an update, so a free replacement name is searched
                                // below and the model is imported under that name.
                                connectorModel = ProModel.RetrieveByName(nametouse, ProModel.MdlType.PRO_PART)?.AsPart();
                                // Setting this flag makes the next block choose a fresh
                                // replacement name, so a stale base-name part is never reused.
                                forceUpdateModelPart = true;
                                break;
                            }
                        }
                    }
                    if (forceUpdateModelPart)
                    {
                        // Tries GetCreo12ReplacementPartName with suffixes 1, 2, … until no part
                        // of that name is loaded. The loop only ends when connectorModel is null,
                        // so this path always leads to a new import below. If the base name is not
                        // loaded at all, the loop does not run and the name is kept.
                        var i = 0;
                        var nametousenew = nametouse;
                        while (connectorModel != null)
                        {
                            nametousenew = GetCreo12ReplacementPartName(nametouse, ++i);
                            connectorModel = ProModel.RetrieveByName(nametousenew, ProModel.MdlType.PRO_PART)?.AsPart();
                        }

                        if (nametousenew != nametouse)
                        {
                            nametouse = nametousenew;
                        }
                    }
                }
                // If model is specified and does not exist in dms create model newly
                // and don't save model newly. On save will be used specified model.
                if (isModelFromDms && connectorModel == null)
                {
                    // Clearing the flag makes the later code treat the fallback part as a
                    // generated one, so it gets per-pin entry ports and the model properties.
                    isModelFromDms = false;
                    nametouse = Naming.CorrectPartName(connector.TypeId);
                    this.errorHandlingService.Logger.Debug("[Creo12ConnectorImport] Model '" + namefromdms + "' is not found on DMS, the model '" + nametouse + "' will be used instead.");
                    connectorModel = ProModel.RetrieveByName(nametouse, ProModel.MdlType.PRO_PART)?.AsPart();
                }
                // This following 'if' should be executed only when using unspecified model
                if (connectorModel == null)
                {
                    isModelFromDms = false;
                    // The part is retrieved by name only if EnsureConnectorModelAvailable reports
                    // success. If it is still not loaded but the source file exists on disk, the
                    // part is imported explicitly.
                    if (EnsureConnectorModelAvailable(connector, nametouse))
                    {
                        connectorModel = ProModel.RetrieveByName(nametouse, ProModel.MdlType.PRO_PART)?.AsPart();
                        if (connectorModel == null && connector.ModelData != null && !string.IsNullOrEmpty(connector.ModelData.ModelFilePath) && System.IO.File.Exists(connector.ModelData.ModelFilePath))
                        {
                            // Do not rely on an assembly-context retrieve alone for Windchill connector models.
                            // Create the physical import part explicitly before continuing with entry-port validation.
                            connectorModel = CreateConnectorModelPartForCreo12Asm(nametouse, connector.ModelData.ModelFilePath, ProPartUtils.GenerateProfileTemplateFile(), convertImportUnits);
                        }
                    }
                    // Computed only for the diagnostic log line; it does not change control flow.
                    var importedPartExists = connectorModel != null || (ProModel.RetrieveByName(nametouse, ProModel.MdlType.PRO_PART)?.AsPart() != null);
                    var expectedPartPath = System.IO.Path.Combine(CreoApp.CreoHost.ProFileManagement.CurrentWorkingFolder, nametouse + ".prt");
                    this.errorHandlingService.Logger.Debug("[Creo12ConnectorImport] import result: refDes='" + connector.Designator + "', physicalModel='" + nametouse + "', " + string.Format("expectedPartPath='{0}', partExistsAfterImport={1}, ", expectedPartPath, System.IO.File.Exists(expectedPartPath)) + string.Format("modelLoadedInSession={0}, result={1}.", importedPartExists, (connectorModel != null) ? "OK" : "FAILED"));
                    if (connectorModel == null)
                    {
                        // Only socket connectors log an error for the missing model; other types
                        // just receive the placeholder, with the warning below.
                        if (connector.Type == ConnectorType.Socket)
                        {
                            this.errorHandlingService.LogError("Cannot load model for connector: " + nametouse);
                        }
                        // Placeholder part. From here the connector still gets datums and entry
                        // ports so routing can continue without real geometry.
                        connectorModel = ProPart.CreateNew(nametouse, false, true, false);

                        if (connectorModel == null)
                        {
                            this.errorHandlingService.LogError("Cannot create model for connector: " + nametouse);
                            return null;
                        }

                        var di = new AssemblyInspector(connectorModel);
                        // If the new part already has a feature of the entry-port type, only
                        // default datum planes are added. Otherwise the planes and a CS0 reference
                        // are created together under the given names.
                        var csesfeatures = di.GetFeatures().Any(feature => feature.FeatureType == Creo12AsmCsysFeatureType)
                            ? DatumPlaneFeatures.CreateDefaultDatumPlanes(connectorModel)
                            : DatumPlaneFeatures.CreateDefaultReferenceGeometry(connectorModel, "RIGHT", "FRONT", "TOP", "CS0");
                        if (!csesfeatures)
                        {
                            this.errorHandlingService.LogError("Cannot create model for connector: " + nametouse);
                            return null;
                        }

                        connectorModel.Regenerate();

                        // The missing-model flag is raised only for sockets that ended up with a
                        // placeholder. Every other path leaves it false.
                        if (connector.Type == ConnectorType.Socket)
                        {
                            modelismissing = true;
                        }
                        this.errorHandlingService.Logger.Warn("[Creo12ConnectorImport] Created dummy connector model '" + nametouse + "' for '" + connector.Designator + "' because the ECAD physical model was unavailable.");
                    }
                }

                // Validate all entry ports added to solid and exist in solid for specified model
                var dxp = new AssemblyInspector(connectorModel);
                // Collects the names of existing entry-port features so that later checks can skip
                // ports the part already has.
                csesFeatures = dxp.GetFeatures().Where(f => f.FeatureType == Creo12AsmCsysFeatureType).ToList();
                var existingCSes = csesFeatures.Select(f => f.ModelItemName).ToList();
                // CS0 is required for every part, DMS or not, and the name is matched
                // case-insensitively.
                if (!existingCSes.Any(existing => string.Equals(existing, "CS0", StringComparison.OrdinalIgnoreCase)))
                {
                    var creoTransformSvc = new GeometryTransformService(connectorModel);
                    // CS0 is placed at x = z = converted non-splice spacing × pin count ÷ 2,
                    // whatever the connector type. For example, 4 pins put it two spacings out on
                    // both axes.
                    var entryPortCOS = DatumPlaneFeatures.CreateCoordinateCsys(
                        connectorModel,
                        "CS0",
                        new BodyTransformation(
                            creoTransformSvc.InchToCreo(PinSpacingNonSplice) * connector.Pins.Count / 2, 0,
                            creoTransformSvc.InchToCreo(PinSpacingNonSplice) * connector.Pins.Count / 2,
                            0, 0, 0,
                            1, 1, 1));
                    // Failing to create CS0 aborts with null, so no part is returned without it.
                    if (entryPortCOS == null || !entryPortCOS.IsFeatureCorrect())
                    {
                        this.errorHandlingService.Logger.Error("[ConnectorEntryPorts] Cannot create connector entry CSYS: connector='" + connector.Designator + "', expected='CS0', physicalModel='" + nametouse + "'.");
                        return null;
                    }
                    connectorModel.Regenerate();
                    existingCSes.Add("CS0");
                    this.errorHandlingService.Logger.Debug("[ConnectorEntryPorts] Created mandatory physical entry port CSYS: connector='" + connector.Designator + "', physicalModel='" + nametouse + "', entryPort='CS0'.");
                }

                // DMS parts are never changed beyond CS0. Missing pin ports are only reported as a
                // warning, and the part is returned without setting model properties.
                if (isModelFromDms)
                {
                    var csesfromConnector = new List<string>();
                    foreach (var pin in connector.Pins)
                    {
                        // This check uses pin.CS directly with a case-sensitive Contains, unlike
                        // the generated-part path, which falls back to the pin ID and ignores
                        // case.
                        if (!existingCSes.Contains(pin.CS))
                        {
                            csesfromConnector.Add(pin.CS);
                        }
                    }
                    if (csesfromConnector.Any())
                    {
                        this.errorHandlingService.LogWarning(string.Format("The following Entry Ports are missing in the connector {0}:{1}", nametouse, string.Join(",", csesfromConnector)));
                    }
                    return connectorModel;
                }
                else
                {
                    var modified = false;
                    var creoTransformSvc = new GeometryTransformService(connectorModel);
                    // Connector pin spacing
                    var pinSpacing = (connector.Type == ConnectorType.Plug ||
                                      connector.Type == ConnectorType.Receptacle)
                                         ? PinSpacingSplice
                                         : PinSpacingNonSplice;

                    // Add all missing coordinate systems
                    var createdPhysicalEntryPorts = new List<string>();
                    for (var i = 0; i < connector.Pins.Count; i++)
                    {
                        var pin = connector.Pins[i];

                        // The port name is the pin's CS, or its ID when CS is empty. A pin with
                        // neither is skipped, as is a name already present in any letter case.
                        var entryPortName = string.IsNullOrEmpty(pin.CS) ? pin.ID : pin.CS;
                        if (string.IsNullOrEmpty(entryPortName))
                        {
                            continue;
                        }
                        if (existingCSes.Any(existing => string.Equals(existing, entryPortName, StringComparison.OrdinalIgnoreCase)))
                        {
                            continue;
                        }

                        // The port is placed along x at the pin's index in the list, not at the
                        // count of created ports. For example, the pin at index 3 sits three
                        // spacings out even if earlier pins already had ports.
                        var cosFeature = DatumPlaneFeatures.CreateCoordinateCsys(
                                                                        connectorModel,
                                                                        entryPortName,
                                                                        new BodyTransformation(
                                                                                           creoTransformSvc.InchToCreo(pinSpacing) * i,
                                                                                               0, 0,
                                                                                               0, 0, 0,
                                                                                               1, 1, 1));
                        if (cosFeature == null || !cosFeature.IsFeatureCorrect())
                        {
                            this.errorHandlingService.Logger.Error("[ConnectorEntryPorts] Cannot create physical entry port: connector='" + connector.Designator + "', pin='" + pin.ID + "', expected='" + entryPortName + "', physicalModel='" + nametouse + "'.");
                            return null;
                        }
                        // Adding the name here means two pins sharing a port name produce only one
                        // coordinate system.
                        existingCSes.Add(entryPortName);
                        createdPhysicalEntryPorts.Add(pin.ID + ":" + entryPortName);
                        modified = true;
                    }
                    // The model is regenerated once, after all the new ports are created, rather
                    // than once per port.
                    if (modified)
                    {
                        connectorModel.Regenerate();
                        this.errorHandlingService.Logger.Debug("[ConnectorEntryPorts] Created missing physical entry port CSYS: connector='" + connector.Designator + "', physicalModel='" + nametouse + "', pins=[" + string.Join(", ", createdPhysicalEntryPorts) + "].");
                    }

                    // The list is re-read from the regenerated model, so verification checks the
                    // features that actually exist rather than the names added in memory.
                    existingCSes = new AssemblyInspector(connectorModel).GetFeatures()
                        .Where(feature => feature.FeatureType == Creo12AsmCsysFeatureType)
                        .Select(feature => feature.ModelItemName)
                        .ToList();

                    // Every pin port name plus CS0, minus those present (ignoring case), with
                    // duplicates removed. Any name left over makes the method return null.
                    var requiredEntryPorts = connector.Pins
                        .Select(pin => string.IsNullOrEmpty(pin.CS) ? pin.ID : pin.CS)
                        .Concat(new[] { "CS0" })
                        .Where(entryPort => !string.IsNullOrEmpty(entryPort))
                        .Where(entryPort => !existingCSes.Any(existing => string.Equals(existing, entryPort, StringComparison.OrdinalIgnoreCase)))
                        .Distinct(StringComparer.OrdinalIgnoreCase)
                        .ToList();

                    if (requiredEntryPorts.Any())
                    {
                        this.errorHandlingService.Logger.Error("[ConnectorEntryPorts] Physical entry-port verification failed: connector='" + connector.Designator + "', physicalModel='" + nametouse + "', missing=[" + string.Join(",", requiredEntryPorts) + "].");
                        return null;
                    }

                    // Set all model data only on specified, not from dms.
                    DocumentProperties.SetModelLongStringProperty(connectorModel, "MelnotroMCAD_PartName", connector.TypeId);
                    // The stored hash is what the reuse loop compares on later calls, so a part
                    // stamped here is found again instead of being re-imported.
                    DocumentProperties.SetModelLongStringProperty(connectorModel, "MelnotroMCAD_PartType", connector.Type.ToString());
                    DocumentProperties.SetModelLongStringProperty(connectorModel, "MelnotroMCAD_ModelIDonServer", connector.ModelData?.ModelIdOnServer);
                    DocumentProperties.SetModelLongStringProperty(connectorModel, "MelnotroMCAD_HashData", connector.ModelData?.ModelFileHash);
                }
                return connectorModel;
            }
        }

        /// <summary>
        /// Keep the Creo 12 assembly flow on Creo's explicit Parasolid import action and reuse the
        /// same generated profile template used by the old model path. If that import fails, an
        /// empty part with an import feature is created instead.
        /// </summary>
        private ProPart CreateConnectorModelPartForCreo12Asm(string name, string partFilePath, string profilePath, bool convertImportUnits = false)
        {
            // Logs whether the source file exists before the import is attempted, so a failed
            // import can be traced to a missing file.
            this.errorHandlingService.Logger.Debug("[Creo12ConnectorImport] importing connector model: physicalModel='" + name + "', sourcePath='" + partFilePath + "', " + string.Format("sourceExists={0}, profilePath='{1}'.", System.IO.File.Exists(partFilePath), profilePath));
            // First attempt: Parasolid import that uses the generated profile template.
            var importedPart = ProImport.ImportParasolid(name, partFilePath, profilePath)?.AsPart();
            if (importedPart != null)
            {
                return importedPart;
            }

            this.errorHandlingService.Logger.Warn("[Creo12ConnectorImport] ProImport.ImportParasolid returned null for '" + name + "'. Trying Creo12-specific import-feature fallback.");
            // Fallback: an empty part that receives an import feature. If part creation fails, the
            // feature step is skipped and null is returned.
            var emptyPart = ProPart.CreateNew(name, false, true, false);
            // convertImportUnits chooses the import with unit conversion; otherwise the file is
            // imported as plain Parasolid.
            var createdFeature = convertImportUnits
                ? (emptyPart == null ? null : ProImportFeature.CreateWithConvertedUnits(emptyPart, partFilePath))
                : (emptyPart == null ? null : ProImportFeature.CreateFromFile(emptyPart, partFilePath, ProImportFeature.ProIntfType.PARASOLID));
            if (createdFeature == null)
            {
                return null;
            }

            // Regenerates the fallback part so the imported geometry and its features exist before
            // the caller inspects them.
            emptyPart.Regenerate();
            return emptyPart;
        }

        public IHarnessDesign GetDesignData(ProjectData project, ServerSettingsLazyCache serverSettingCache, UiProgressData progressData = null)
        {
            var asm = CreoHostingService.GetAssembly(project.ModelName);

            // The assembly structure is checked against the running Creo version before any resume
            // or read.
            HarnessAssemblyContext.EnsureSupportedStructure(asm, CreoUtils.GetCreoVersion(this.errorHandlingService), this.errorHandlingService);

            // After a pending replacement is resumed, the assembly is fetched again by name so the
            // read uses its state after the replacement.
            if (DelayedRouting.TryResumePendingReplacement(asm, project.ID))
            {
                asm = CreoHostingService.GetAssembly(project.ModelName);
            }

            return this.ReadDesignData(project, serverSettingCache, progressData, asm);
        }
    } // class HarnessDesignService
} // namespace

/*
 * Builds and checks the model and assembly data for splices, meaning connectors of type Cable or
 * Module, in a cabling assembly, and designates placed connectors there. Splice parts get a CS0
 * coordinate system and model parameters holding the designator and a JSON pin list. A part counts
 * as a stable generated splice only when those parameters match and a coordinate system exists for
 * every listed pin plus CS0. Designation first forces the cabling assembly to be the active one,
 * throwing if that fails, then designates each path and tests whether it now reads as a connector.
 * Connection points become datum points on the harness, placed against the FRONT, RIGHT and TOP
 * planes of a given model.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Interfaces;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;
using CreoApp.CreoHost;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.IO;
using System.Linq;
using HarnessConnectorExtensions = Melnotro.Designer.Mechatronic.Contracts.Utilities.ConnectorExtensions;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    internal partial class HarnessDesignService : IHarnessDesignService, IApplicationSpecific, IDeferredHarnessApplyCompletion
    {
        /// <summary>
        /// Returns true only when the part ends up with a coordinate system named CS0, whichever
        /// creation path produced it; a false result has already been logged as a warning on the
        /// CS0 failure paths.
        /// </summary>
        private bool EnsureNewCreoAsmSpliceReferenceGeometry(ProPart part, Connector splice, string partName)
        {
            if (part == null)
                return false;

            // The first attempt creates the planes and CS0 in one call; the manual path below runs
            // only when it reports failure.
            if (!DatumPlaneFeatures.CreateDefaultReferenceGeometry(part, "RIGHT", "FRONT", "TOP", "CS0"))
            {
                // The fallback builds the default planes first, since the coordinate system
                // created next is placed in the same part; if the planes can't be made, the method
                // gives up without logging.
                if (!DatumPlaneFeatures.CreateDefaultDatumPlanes(part, false, false))
                    return false;

                GeometryTransformService transformService = new GeometryTransformService(part);
                // Both offsets are 1.5 times PinSpacingNonSplice converted from inches into model
                // units. For example, a spacing of 0.2 inch puts CS0 at 0.3 inch in the first and
                // third components of the transformation, with the second left at 0.
                double targetXCreo = transformService.InchToCreo(PinSpacingNonSplice) * 3.0 / 2.0;
                double targetZCreo = transformService.InchToCreo(PinSpacingNonSplice) * 3.0 / 2.0;
                BodyTransformation bodyTransformation = new BodyTransformation(targetXCreo, 0.0, targetZCreo, 0.0, 0.0, 0.0, 1.0, 1.0, 1.0);
                ProFeature cs0Feature = DatumPlaneFeatures.CreateCoordinateCsys(part, "CS0", bodyTransformation, null);
                if (cs0Feature == null || !cs0Feature.IsFeatureCorrect())
                {
                    this.errorHandlingService.Logger.Warn("[SpliceEntryPorts] refDes='" + splice.Designator + "', part='" + partName + ".prt', result=FAILED, missing='CS0'");

                    return false;
                }
            }

            // Regeneration runs on both paths, so the name check below reads the part after its
            // new features are applied.
            part.Regenerate();

            // This check also runs when the one-call creation reported success, so a CS0 that is
            // missing after regeneration is still caught.
            if (!GetNewCreoAsmSpliceCsysNames(part).Contains("CS0"))
            {
                this.errorHandlingService.Logger.Warn("[SpliceEntryPorts] refDes='" + splice.Designator + "', part='" + partName + ".prt', result=FAILED, missing='CS0'");

                return false;
            }

            return true;
        }

        /// <summary>
        /// Callers treat this set as the part's available ports, holding CS0 and any per-pin
        /// coordinate systems; duplicate names collapse into one entry.
        /// </summary>
        private static HashSet<string> GetNewCreoAsmSpliceCsysNames(ProPart part)
        {
            AssemblyInspector inspector = new AssemblyInspector(part);
            // Only the coordinate-system features' names are collected. Names compare
            // without case, so "cs0" counts as CS0.
            return new HashSet<string>(inspector.GetFeatures().Where(feature => feature.FeatureType == (int)ProFeatureType.PRO_FEAT_CSYS).Select(feature => feature.ModelItemName), StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Decides whether an existing model can be taken as an already generated splice for
        /// refDes. It needs a Cable or Module type, a non-empty refDes, a matching stored
        /// designator, a part model, and coordinate systems for all expected ports.
        /// </summary>
        private static bool IsStableNewCreoAsmGeneratedSpliceConnectorLike(ProModel part, string refDes, ConnectorType connectorType)
        {
            if (part == null || ((connectorType != ConnectorType.Cable) && (connectorType != ConnectorType.Module)) || string.IsNullOrEmpty(refDes))
                return false;

            // These two parameters are the ones WriteNewCreoAsmSpliceModelParameters fills with
            // the designator; one match, compared without case, is enough.
            string eriRefDes = part.GetModelLongStringProperty(NewCreoAsmEcadRefDesParameterName);
            string designation = part.GetModelLongStringProperty(NewCreoAsmDesignationParameterName);
            if (!string.Equals(eriRefDes, refDes, StringComparison.OrdinalIgnoreCase) && !string.Equals(designation, refDes, StringComparison.OrdinalIgnoreCase))
                return false;

            ProPart crossSection = part.AsPart();
            if (crossSection == null)
                return false;

            HashSet<string> ports = GetNewCreoAsmSpliceCsysNames(crossSection);
            // CS0 is always required on top of the pins. With a stored pin list of ["1","2"], the
            // part needs coordinate systems 1, 2 and CS0; a missing one makes the result false.
            return ReadNewCreoAsmGeneratedSplicePinIds(part).Concat(new[] { "CS0" }).All(port => ports.Contains(port));
        }

        /// <summary>
        /// Pin IDs are deduplicated and sorted as strings without case, so pins "2", "10", "2" and
        /// a null give ["10","2"]. A null splice, null pin list or no usable IDs yields the single
        /// pin "1".
        /// </summary>
        private static IEnumerable<string> GetNewCreoAsmLogicalSplicePinIds(Connector splice)
        {
            List<string> pinIds = splice?.Pins?
                .Select(pin => pin?.ID)
                .Where(pinId => !string.IsNullOrEmpty(pinId))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .OrderBy(pinId => pinId, StringComparer.OrdinalIgnoreCase)
                .ToList();

            return pinIds != null && pinIds.Any() ? pinIds : new List<string> { "1" };
        }

        /// <summary>
        /// Pin IDs come from the JSON stored on the model if it lists any; otherwise from
        /// coordinate system names, and finally the single pin "1".
        /// </summary>
        private static IReadOnlyList<string> ReadNewCreoAsmGeneratedSplicePinIds(ProModel part)
        {
            // The parameter holds the list written by WriteNewCreoAsmSpliceModelParameters; an
            // empty value skips deserialization.
            string serializedPinIds = part.GetModelLongStringProperty(NewCreoAsmGeneratedSplicePinsParameterName);
            List<string> pinIds = string.IsNullOrEmpty(serializedPinIds)
                ? null
                : JsonConvertWrapper.DeserializeObject<List<string>>(serializedPinIds);

            List<string> distinctPinIds = pinIds?
                .Where(pinId => !string.IsNullOrEmpty(pinId))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .OrderBy(pinId => pinId, StringComparer.OrdinalIgnoreCase)
                .ToList();

            // A stored list that deserializes to nothing usable falls through to the geometry
            // below instead of being returned empty.
            if (distinctPinIds != null && distinctPinIds.Any())
                return distinctPinIds;

            // Names starting with "CS" in any case are dropped so CS0 is not taken as a pin; a
            // part with only CS0 falls through to "1".
            ProPart crossSection = part?.AsPart();
            List<string> physicalPorts = crossSection == null
                ? null
                : GetNewCreoAsmSpliceCsysNames(crossSection)
                    .Where(pinId => !pinId.StartsWith("CS", StringComparison.OrdinalIgnoreCase))
                    .Distinct(StringComparer.OrdinalIgnoreCase)
                    .OrderBy(pinId => pinId, StringComparer.OrdinalIgnoreCase)
                    .ToList();

            return physicalPorts != null && physicalPorts.Any() ? physicalPorts : new List<string> { "1" };
        }

        /// <summary>
        /// A non-empty value of the mapping parameter on the splice wins; otherwise a generated
        /// name is passed through Naming.CorrectPartName.
        /// ResolvePhysicalConnectorModelNameForCreo12Asm gets its result the same way.
        /// </summary>
        private string ResolveNewCreoAsmSplicePhysicalModelName(Connector splice, string dmsModelMappingProperty, ServerSettingsLazyCache serverSettingCache)
        {
            if (!string.IsNullOrEmpty(dmsModelMappingProperty))
            {
                string mappedModelName = splice.Parameters[dmsModelMappingProperty];
                if (!string.IsNullOrEmpty(mappedModelName))
                    return mappedModelName;
            }

            string generatedModelName = HarnessConnectorExtensions.GenerateMcadModelName(splice, serverSettingCache, this.errorHandlingService);
            return Naming.CorrectPartName(generatedModelName);
        }

        /// <summary>
        /// Designates each registered path whose designator belongs to a Cable or Module connector.
        /// Failures are counted and logged, not thrown, but failing to activate the cabling
        /// assembly does throw.
        /// </summary>
        private void DesignateNewCreoAsmPhysicalSpliceConnectors(ProAssembly cablingAssembly, ProAssembly cablingDataAssembly, IEnumerable<Connector> connectors)
        {
            if (cablingAssembly == null || connectors == null)
                return;

            // The set compares without case, so "sp1" and "SP1" are one splice; connectors without
            // a designator are skipped.
            HashSet<string> spliceDesignators = new HashSet<string>(
                connectors
                    .Where(connector => connector.Type == ConnectorType.Cable || connector.Type == ConnectorType.Module)
                    .Select(connector => connector.Designator)
                    .Where(designator => !string.IsNullOrEmpty(designator)),
                StringComparer.OrdinalIgnoreCase);

            if (!spliceDesignators.Any())
                return;

            // Activation must come before registering and designating paths; it throws when the
            // assembly can't be made active.
            this.EnsureNewCreoAsmCablingAssemblyActive(cablingAssembly, "SpliceDesignation");
            this.RegisterExistingNewCreoAsmConnectorPaths(cablingAssembly, connectors, null);

            int successfulConnectorDesignations = 0;
            int missingConnectorDesignations = 0;
            // Selectability is tested against the data assembly when one is given, else against
            // the cabling assembly itself.
            ProAssembly metadataAssembly = cablingDataAssembly ?? cablingAssembly;
            foreach (ConnectorPathEntry entry in GetRegisteredConnectorEntries(spliceDesignators))
            {
                // The loop only covers entries already registered for these designators, so a
                // splice without a registered path is neither counted nor logged.
                bool requestsSucceeded = entry.ConnectorPath.DesignateWithAllParams(true, entry.ReferenceDesignator);

                // Both assemblies are regenerated after each designation so the selectability test
                // reads the updated state.
                cablingAssembly.Regenerate();
                metadataAssembly?.Regenerate();

                // A failed designation request short-circuits the test and counts as missing.
                bool isConnectorLike = requestsSucceeded && IsNewCreoAsmConnectorLikeSelectable(metadataAssembly, entry.ConnectorPath);
                if (isConnectorLike)
                {
                    successfulConnectorDesignations++;
                    this.errorHandlingService.Logger.Debug("[SpliceDesignation] refDes='" + entry.ReferenceDesignator + "', status=Designated");
                    continue;
                }

                missingConnectorDesignations++;
                this.errorHandlingService.Logger.Warn("[SpliceDesignation] refDes='" + entry.ReferenceDesignator + "', status=Missing");
            }

            this.errorHandlingService.Logger.Info($"[SpliceDesignation] total={successfulConnectorDesignations + missingConnectorDesignations}, designated={successfulConnectorDesignations}, missing={missingConnectorDesignations}");
        }

        /// <summary>
        /// Writes the values that IsStableNewCreoAsmGeneratedSpliceConnectorLike and
        /// ReadNewCreoAsmGeneratedSplicePinIds read back later. A null part or splice writes
        /// nothing.
        /// </summary>
        private static void WriteNewCreoAsmSpliceModelParameters(ProPart part, Connector splice)
        {
            if (part == null || splice == null)
                return;

            part.SetModelLongStringProperty(NewCreoAsmEcadRefDesParameterName, splice.Designator);
            part.SetModelLongStringProperty(NewCreoAsmDesignationParameterName, splice.Designator);
            // The physical model name parameter stores the part's own model name at the time of
            // writing.
            part.SetModelLongStringProperty(NewCreoAsmGeneratedSpliceVersionParameterName, "1");
            part.SetModelLongStringProperty(NewCreoAsmGeneratedSplicePhysicalModelNameParameterName, part.ModelName);
            // Stored as a JSON list in the sorted, deduplicated order from
            // GetNewCreoAsmLogicalSplicePinIds, with ["1"] when the splice has no usable pins.
            part.SetModelLongStringProperty(NewCreoAsmGeneratedSplicePinsParameterName, JsonConvertWrapper.SerializeObject(GetNewCreoAsmLogicalSplicePinIds(splice).ToList()));
            part.SetModelLongStringProperty("MelnotroMCAD_PartName", splice.TypeId);
            part.SetModelLongStringProperty("MelnotroMCAD_PartType", splice.Type.ToString());
        }

        /// <summary>
        /// Names the placed component after the splice designator and writes it into three
        /// occurrence parameters.
        /// </summary>
        private static void WriteNewCreoAsmSpliceOccurrenceParameters(ProAssemblyComponent component, Connector splice)
        {
            if (component == null || splice == null)
                return;

            component.ModelItemName = splice.Designator;
            // Each parameter is written twice, once through SetStringProperty with the 80 argument
            // and once through SetLongStringProperty.
            component.SetStringProperty("MelnotroMCAD_Component", splice.Designator, 80);
            component.SetLongStringProperty("MelnotroMCAD_Component", splice.Designator);
            component.SetStringProperty(NewCreoAsmEcadRefDesParameterName, splice.Designator, 80);
            component.SetLongStringProperty(NewCreoAsmEcadRefDesParameterName, splice.Designator);
            component.SetStringProperty(NewCreoAsmDesignationParameterName, splice.Designator, 80);
            component.SetLongStringProperty(NewCreoAsmDesignationParameterName, splice.Designator);
        }

        /// <summary>
        /// Tries two independent checks; an exception in the first falls through to the second
        /// instead of failing.
        /// </summary>
        private static bool IsNewCreoAsmConnectorLikeSelectable(ProAssembly cablingAssembly, ProConnector connectorPath)
        {
            if (cablingAssembly == null || connectorPath == null)
                return false;

            // A non-empty list of cabling coordinate systems for the path is enough to call it
            // connector-like.
            try
            {
                List<ProGeometryItem> measurementPoints = connectorPath.CablingCoordinateSystems(cablingAssembly.Handle);
                if (measurementPoints != null && measurementPoints.Any())
                    return true;
            }
            catch
            {
            }

            // The direct connector check runs only when the cabling check returns 0; any exception
            // here yields false.
            try
            {
                return connectorPath.CablingIsConnectorCode(cablingAssembly.Handle) != 0 ||
                       connectorPath.IsConnectorCode() != 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns quietly when the assembly is already active or null; otherwise tries to activate
        /// it and throws InformationMessageException if it is still not active afterwards.
        /// </summary>
        private void EnsureNewCreoAsmCablingAssemblyActive(ProAssembly cablingAssembly, string operation)
        {
            if (cablingAssembly == null)
                return;

            ProAssembly activeAssembly = ProAssembly.ActiveAssembly();
            // Handles are compared instead of names, so another assembly with the same name does
            // not pass.
            if (activeAssembly != null && activeAssembly.Handle == cablingAssembly.Handle)
            {
                this.errorHandlingService.Logger.Debug("[ConnectorPlacement] activationRequested='" + cablingAssembly.ModelName + "', active=True, activeModel='" + activeAssembly.ModelName + "'");
                return;
            }

            // Display, the hosting service (when present) and a new current window are all used,
            // and only the final re-check decides success.
            cablingAssembly.Display();
            this.creoHostingService?.SetActiveAssembly(cablingAssembly);
            ProWindow window = ProWindow.Create(cablingAssembly.ModelName, ProModel.MdlType.PRO_ASSEMBLY);
            window?.SetCurrent();
            window?.Activate();

            activeAssembly = ProAssembly.ActiveAssembly();
            ProModel currentModel = ProWindow.CurrentGet()?.GetModel();
            bool activated = activeAssembly != null && activeAssembly.Handle == cablingAssembly.Handle;
            this.errorHandlingService.Logger.Debug($"[ConnectorPlacement] activationRequested='{cablingAssembly.ModelName}', active={activated}, activeModel='{currentModel?.ModelName ?? "null"}'");
            this.errorHandlingService.Logger.Debug($"[{operation}] Activated NewCreoAsm cabling assembly '{cablingAssembly.ModelName}', active={activated}.");
            // The exception stops the pull; callers rely on this to avoid working on the wrong
            // assembly.
            if (!activated)
                throw new InformationMessageException("Cannot activate Creo 12 ASM harness '" + cablingAssembly.ModelName + "' for connector placement. Pull was stopped before NWF import.");
        }

        /// <summary>
        /// Finds the component for a placed connector: first by matching ModelItemId with
        /// fallbackComponentId, then by name without case. When several share the name, the last in
        /// feature order is returned; null if neither matches.
        /// </summary>
        private static ProAssemblyComponent ResolveNewCreoAsmPlacedConnectorComponent(ProAssembly cablingAssembly, string designator, int fallbackComponentId)
        {
            AssemblyInspector inspector = new AssemblyInspector(cablingAssembly);
            // Features are read again for the name search, so the two lookups scan the feature
            // list separately.
            return inspector.GetFeatures()
                .Where(feature => feature.FeatureType == 1000)
                .Select(ProAssemblyComponent.FromFeature)
                .Where(component => component != null)
                .FirstOrDefault(component => component.ModelItemId == fallbackComponentId)
                    ?? inspector.GetFeatures()
                .Where(feature => feature.FeatureType == 1000)
                .Select(ProAssemblyComponent.FromFeature)
                .Where(component => component != null)
                .LastOrDefault(component => component.ModelItemName.Equals(designator, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Uses the mapping parameter's value when both the property name and the value are
        /// non-empty; otherwise falls back to the corrected generated name.
        /// </summary>
        private string ResolvePhysicalConnectorModelNameForCreo12Asm(Connector connector, string dmsModelMappingProperty, ServerSettingsLazyCache serverSettingCache)
        {
            string physicalModelName = !string.IsNullOrEmpty(dmsModelMappingProperty) ? connector.Parameters[dmsModelMappingProperty] : null;
            return string.IsNullOrEmpty(physicalModelName)
                ? Naming.CorrectPartName(HarnessConnectorExtensions.GenerateMcadModelName(connector, serverSettingCache, this.errorHandlingService))
                : physicalModelName;
        }

        /// <summary>
        /// True only for a Cable or Module connector whose resolved model name is non-empty and
        /// differs from its designator without case.
        /// </summary>
        private static bool IsNewCreoAsmPhysicalSpliceConnectorLike(Connector connector, string resolvedPhysicalCreoModel)
        {
            if (connector == null || (connector.Type != ConnectorType.Cable && connector.Type != ConnectorType.Module))
                return false;

            // For designator "SP1", a resolved name of "sp1" gives false, while "SPLICE_A" gives
            // true.
            return !string.IsNullOrEmpty(resolvedPhysicalCreoModel) &&
                   !string.Equals(resolvedPhysicalCreoModel, connector.Designator, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Designates one connector path straight away and throws InformationMessageException on an
        /// invalid path or failed designation. The codes stay on the entry for the caller.
        /// </summary>
        private void DesignatePhysicalConnectorImmediately(HarnessDesignService.ConnectorPathEntry entry, ProAssembly cablingAssembly)
        {
            this.EnsureNewCreoAsmCablingAssemblyActive(cablingAssembly, "ConnectorDesignation");
            // Path validation runs only after activation; a failed check stops the pull before any
            // designation is attempted.
            if (!this.ValidateConnectorPath(entry.ConnectorPath, entry.PhysicalModelName, cablingAssembly, true))
                throw new InformationMessageException("Physical connector '" + entry.ReferenceDesignator + "' has an invalid harness-local component path. Pull was stopped before NWF import.");

            // The connector code before and after is kept on the entry so the exception message
            // can show both values.
            entry.IsConnectorBefore = entry.ConnectorPath.IsConnectorCode();
            entry.DesignationCode = Creo12ConnectorDesignator.Designate(entry.ConnectorPath, entry.ReferenceDesignator);
            entry.IsConnectorAfter = entry.ConnectorPath.IsConnectorCode();
            this.errorHandlingService.Logger.Debug($"[HarnessConnectorReference] Connector designated: refDes='{entry.ReferenceDesignator}', componentId={entry.ComponentId}, " + $"api='ProConnectorDesignate(path,refDes)', code={entry.DesignationCode}.");
            // Success needs both a designation code of 0 and a connector code of exactly 1
            // afterwards.
            if (entry.DesignationCode != 0 || entry.IsConnectorAfter != 1)
                throw new InformationMessageException($"Cannot designate physical connector '{entry.ReferenceDesignator}' ('{entry.PhysicalModelName}'). " + $"ProConnectorDesignate={entry.DesignationCode}, ProAsmcompIsConnector before/after={entry.IsConnectorBefore}/{entry.IsConnectorAfter}.");
        }

        /// <summary>
        /// Creates one datum point on the harness per connection point. It needs the FRONT, RIGHT
        /// and TOP planes of planeModel, and it converts coordinates with the routing assembly's
        /// transform.
        /// </summary>
        private void AddConnectionPoints(ProAssembly routingAssembly, ProModel planeModel, ProHarness harness, List<ConnectionPoint> connectionpoints)
        {
            GeometryTransformService transformService = new GeometryTransformService(routingAssembly);
            AssemblyInspector inspector = new AssemblyInspector(planeModel);
            this.errorHandlingService.Logger.Debug($"[ConnectionPoint] Plane lookup model='{planeModel.ModelName}', Routing assembly='{routingAssembly.ModelName}'.");
            // Only features of type 923 are searched for the three named planes.
            List<ProFeature> planeFeatures = inspector.GetFeatures().Where(f => f.FeatureType == 923).ToList();

            // Planes are resolved in the order FRONT, RIGHT, TOP; the first one missing logs a
            // localized error and returns before any point is created.
            ProFeature planeFrontFeature = ResolveDatumPlaneFeature(planeFeatures, "FRONT", planeModel.ModelName);
            if (planeFrontFeature == null)
            {
                this.errorHandlingService.LogError(string.Format(LocalizedStrings.MessageCannotCreateConnectionPointsPlaneNotFound, "FRONT"));
                return;
            }

            ProFeature planeRightFeature = ResolveDatumPlaneFeature(planeFeatures, "RIGHT", planeModel.ModelName);
            if (planeRightFeature == null)
            {
                this.errorHandlingService.LogError(string.Format(LocalizedStrings.MessageCannotCreateConnectionPointsPlaneNotFound, "RIGHT"));
                return;
            }

            ProFeature planeTopFeature = ResolveDatumPlaneFeature(planeFeatures, "TOP", planeModel.ModelName);
            if (planeTopFeature == null)
            {
                this.errorHandlingService.LogError(string.Format(LocalizedStrings.MessageCannotCreateConnectionPointsPlaneNotFound, "TOP"));
                return;
            }

            // The first surface of each plane feature is used as the point's reference.
            ProModelitem planeFrontSurface = planeFrontFeature.GetGeometryItems(ProType.PRO_SURFACE).First();
            ProModelitem planeRightSurface = planeRightFeature.GetGeometryItems(ProType.PRO_SURFACE).First();
            ProModelitem planeTopSurface = planeTopFeature.GetGeometryItems(ProType.PRO_SURFACE).First();

            foreach (ConnectionPoint connectionpoint in connectionpoints)
            {
                // Only X and Y are converted through AdToCreo and passed on, along with the
                // connection point's designator; an empty list creates no points.
                PointFactory.CreatePoint(harness, planeFrontSurface, planeRightSurface, planeTopSurface, transformService.AdToCreo(connectionpoint.Location.X), transformService.AdToCreo(connectionpoint.Location.Y), connectionpoint.Designator);
            }
        }
    }
}

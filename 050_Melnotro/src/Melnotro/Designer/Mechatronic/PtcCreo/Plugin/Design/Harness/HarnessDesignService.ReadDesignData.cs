/*
 * Reads the current harness from a Creo assembly into a design object for the UI. It resolves the
 * harness context first, then builds connectors and their pins. It then walks the harness cables:
 * wires become top-level wires, cables become cables, and conductors become wires attached to a
 * parent cable read earlier in the same loop. Spool parameters supply their properties. In the new
 * Creo assembly flow, stored wire and cable states fill in or override what was read, and
 * connection points and bundle segments are read from the assembly instead of JSON model
 * properties. Design parameters, saved twist pairs, segment lengths and user custom lengths are
 * merged in last.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.Design.Harness;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Utils;
using CreoApp.CreoHost;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
  internal partial class HarnessDesignService : IHarnessDesignService, IApplicationSpecific, IDeferredHarnessApplyCompletion
  {
    /// <summary>
    /// Returns a CreoAsmHarnessDesign in the new assembly flow and a plain HarnessDesign otherwise.
    /// It throws InformationMessageException when no harness can be resolved. Geometry, spools and
    /// stored states come from the cabling assembly, while design parameters, properties and saved
    /// twist pairs come from topAssembly.
    /// </summary>
    private IHarnessDesign ReadDesignData(ProjectData project, ServerSettingsLazyCache serverSettingCache, UiProgressData progressData, ProAssembly topAssembly)
    {
      HarnessAssemblyContext harnessContext;
      ProAssembly cablingAssembly;
      ProHarness harness;
      bool isNewCreoAsmHarnessFlow;
      HarnessDesign designForUi;
      GeometryTransformService geometryTransformService;
      AssemblyInspector assemblyInspector;
      List<ProAssemblyComponent> assemblyComponents;
      int matchedConnectors;
      Dictionary<string, NewCreoAsmWireState> storedWireStates;
      Dictionary<string, NewCreoAsmCableState> storedCableStates;
      Dictionary<string, string> splicePubLogicalDesignatorMap;
      HashSet<string> allCreoConnectorDesignators;
      int matchedWires;
      int matchedWireConnectivity;
      Dictionary<string, ProSpool> spools;
      List<string> connectorOrder;
      List<Cable> oldTwistPairsParsed;
      List<Cable> twistPairs;
      List<ConnectionPoint> connectionPoints;
      List<string> datumpointIds;
      List<BundleSegment> bundleSegments;
      bool? hasDummytPoint;
      List<string> dummyVariants;
      int resolvedSegments;
      int unresolvedSegments;
      // The resolve result may be null. The null-conditional reads then leave harness null, which
      // raises the exception below.
      harnessContext = HarnessAssemblyContext.Resolve(topAssembly, false, project.ModelName, this.errorHandlingService);
      cablingAssembly = harnessContext?.CablingAssembly;
      harness = harnessContext?.Harness;
      if (harness == null)
        throw new InformationMessageException("There is no harness for assembly '" + topAssembly?.ModelName + "'");
      // Every condition must hold for the new flow: a harness project, a Creo version that the
      // selector maps to NewCreoAsm, a known harness component path, and a cabling assembly whose
      // handle differs from the top assembly's. If any check fails, the legacy flow is used and
      // JSON properties drive connection points and bundle segments.
      isNewCreoAsmHarnessFlow = project.ProjectType == ProjectType.Harness && CreoHarnessFlowSelector.Select(CreoUtils.GetCreoVersion(this.errorHandlingService)) == CreoHarnessFlowKind.NewCreoAsm && harnessContext.HarnessComponentPath != null && cablingAssembly != null && topAssembly != null && cablingAssembly.Handle != topAssembly.Handle;
      designForUi = isNewCreoAsmHarnessFlow ? new CreoAsmHarnessDesign() : new HarnessDesign();
      // Both helpers are bound to the cabling assembly, and every length below is converted
      // through CreoToAdLong.
      geometryTransformService = new GeometryTransformService(cablingAssembly);
      assemblyInspector = new AssemblyInspector(cablingAssembly);
      assemblyComponents = new List<ProAssemblyComponent>();
      // Only features whose type is PRO_FEAT_COMPONENT are turned into assembly components.
      foreach (ProFeature item in assemblyInspector.GetFeatures().Where((ProFeature x) => x.FeatureType == (int)ProFeatureType.PRO_FEAT_COMPONENT))
        assemblyComponents.Add(ProAssemblyComponent.FromFeature(item));
      matchedConnectors = 0;
      // A Creo connector whose component cannot be found is skipped entirely, so it never reaches
      // designForUi.Connectors or the designator set built later.
      foreach (ProConnector creoConnector in harnessContext.Connectors)
      {
        Connector connector = new Connector() { Designator = creoConnector.Designator };
        ProAssemblyComponent componentForConnector = harnessContext.FindComponent(creoConnector);
        if (componentForConnector != null)
        {
          ProModel componentModel = componentForConnector.ComponentModel;
          connector.TypeId = DocumentProperties.GetModelLongStringProperty(componentModel, "MelnotroMCAD_PartName");
          string partType = DocumentProperties.GetModelLongStringProperty(componentModel, "MelnotroMCAD_PartType");
          string modelIdOnServer = DocumentProperties.GetModelLongStringProperty(componentModel, "MelnotroMCAD_ModelIDonServer");
          // An empty part type means Generic. Otherwise the stored text must name a ConnectorType
          // member, because Enum.Parse is case-sensitive here and throws on an unknown name.
          connector.Type = string.IsNullOrEmpty(partType) ? ConnectorType.Generic : (ConnectorType) Enum.Parse(typeof (ConnectorType), partType);
          bool isGeneratedSplice = isNewCreoAsmHarnessFlow && IsStableNewCreoAsmGeneratedSpliceConnectorLike(componentModel, connector.Designator, connector.Type);
          bool isCableMountedConnector = isNewCreoAsmHarnessFlow && connector.Type == ConnectorType.Cable;
          // Generated splices get no 3D model data; every other connector records its server model
          // id and display name.
          if (!isGeneratedSplice)
            connector.ModelData = new Board3dBodyModelData()
            {
              ModelIdOnServer = modelIdOnServer,
              ModelDisplayName = componentModel.DisplayName
            };
          // Pins come from one of three sources. Generated splices use their stored pin ids.
          // Cable-mounted connectors in the new flow get the single pin "1". Any other connector
          // gets one pin per coordinate system except CS_ORIGIN, so systems CS_ORIGIN, A1 and A2
          // give pins A1 and A2.
          if (isGeneratedSplice)
          {
            foreach (string stablePinId in ReadNewCreoAsmGeneratedSplicePinIds(componentModel))
              connector.Pins.Add(new Pin()
              {
                ID = stablePinId
              });
          }
          else if (isCableMountedConnector)
          {
            connector.Pins.Add(new Pin()
            {
              ID = "1"
            });
          }
          else
          {
            foreach (ProGeometryItem coordinateSystem in creoConnector.CoordinateSystems.Where<ProGeometryItem>(x => x.ModelItemName != "CS_ORIGIN"))
            {
              connector.Pins.Add(new Pin()
              {
                ID = coordinateSystem.ModelItemName
              });
            }
          }
          // Parameter values are formatted with ValueToString(2). A repeated parameter name
          // overwrites the earlier value.
          foreach (Tuple<string, ProParameterValue> parameter in creoConnector.Parameters)
            connector.Parameters[parameter.Item1] = parameter.Item2.ValueToString(2);
          // This counter only feeds the log line below.
          if (isNewCreoAsmHarnessFlow && HarnessDesignService.ReadNewCreoAsmConnectorOccurrenceParameters(componentForConnector, connector))
            ++matchedConnectors;
          designForUi.Connectors.Add(connector);
        }
      }
      // Wires and segments are logged as 0 here because they have not been read yet.
      if (isNewCreoAsmHarnessFlow)
        this.errorHandlingService.Logger.Info(string.Format("[StateSync] readbackMatched connectors={0}, wires=0, segments=0", matchedConnectors));
      // In the legacy flow these are empty case-insensitive maps, so every later lookup misses and
      // the values read from Creo stand.
      storedWireStates = isNewCreoAsmHarnessFlow ? HarnessDesignService.BuildNewCreoAsmWireStateMap(cablingAssembly, harness) : new Dictionary<string, NewCreoAsmWireState>(StringComparer.OrdinalIgnoreCase);
      storedCableStates = isNewCreoAsmHarnessFlow ? HarnessDesignService.BuildNewCreoAsmCableStateMap(cablingAssembly, harness) : new Dictionary<string, NewCreoAsmCableState>(StringComparer.OrdinalIgnoreCase);
      // The object name map is inverted so that each value points back to its first key, compared
      // case-insensitively. For example, {"A":"X","B":"X"} becomes {"X":"A"}. Cable names are then
      // looked up in it to recover logical designators.
      splicePubLogicalDesignatorMap = ((isNewCreoAsmHarnessFlow ? HarnessDesignService.ReadNewCreoAsmObjectNameMap(cablingAssembly) : new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)).GroupBy<KeyValuePair<string, string>, string>(x => x.Value, StringComparer.OrdinalIgnoreCase).ToDictionary<IGrouping<string, KeyValuePair<string, string>>, string, string>(x => x.Key, x => x.First<KeyValuePair<string, string>>().Key, StringComparer.OrdinalIgnoreCase));
      // Holds the designators of connectors read above, compared case-insensitively with empty
      // names left out. Connectivity normalization checks wire ends against this set.
      allCreoConnectorDesignators = new HashSet<string>(designForUi.Connectors.Select<Connector, string>(x => x.Designator).Where<string>(x => !string.IsNullOrEmpty(x)), StringComparer.OrdinalIgnoreCase);
      matchedWires = 0;
      matchedWireConnectivity = 0;
      // Spools are keyed by name with the default comparer, so spool-name lookups are
      // case-sensitive and duplicate spool names make ToDictionary throw.
      spools = cablingAssembly.Spools.ToDictionary<ProSpool, string>(x => x.Name);
      // Order matters in this loop: a conductor can only attach to a cable added in an earlier
      // iteration, because the parent is looked up in designForUi.Cables.
      foreach (ProCable cable in harness.Cables)
      {
        ProConnector fromConnector;
        // An end without a component path handle yields a null connector, which leaves the
        // matching DesignatorFrom or DesignatorTo null.
        if ((cable.LogicalEnd1?.Asmcomppath?.Handle).HasValue)
          fromConnector = new ProConnector(cable.LogicalEnd1.Asmcomppath.Handle);
        else
          fromConnector = null;
        ProConnector toConnector;
        if ((cable.LogicalEnd2?.Asmcomppath?.Handle).HasValue)
          toConnector = new ProConnector(cable.LogicalEnd2.Asmcomppath.Handle);
        else
          toConnector = null;
        // Pin names are the model item names of the logical ends and may be null.
        string pin1 = cable.LogicalEnd1?.ModelItem?.ModelItemName;
        string pin2 = cable.LogicalEnd2?.ModelItem?.ModelItemName;
        // Wire, cable and conductor entries are handled by three independent checks, and any other
        // cable type is ignored.
        if (cable.Type == ProCableType.PRO_CABLETYPE_WIRE)
        {
          string wireDesignator;
          // Falls back to the Creo name when the inverted map has no entry.
          if (!splicePubLogicalDesignatorMap.TryGetValue(cable.Name, out wireDesignator))
            wireDesignator = cable.Name;
          // Length and CalculatedLength start from the same converted Creo length; user lengths
          // are applied near the end of the method.
          Wire wire = new Wire()
          {
            Designator = wireDesignator,
            Length = geometryTransformService.CreoToAdLong(cable.Length),
            CalculatedLength = new long?(geometryTransformService.CreoToAdLong(cable.Length)),
            DesignatorFrom = fromConnector?.Designator,
            DesignatorTo = toConnector?.Designator,
            PinFrom = pin1,
            PinTo = pin2
          };
          NewCreoAsmWireState newCreoAsmWireState;
          // Standalone wires use a state key with a null parent, while conductors below use their
          // parent cable designator.
          if (isNewCreoAsmHarnessFlow && storedWireStates.TryGetValue(HarnessDesignService.MakeNewCreoAsmWireStateKey(null, wire.Designator), out newCreoAsmWireState))
          {
            ++matchedWires;
            if (NormalizeNewCreoAsmWireConnectivity(wire, newCreoAsmWireState, allCreoConnectorDesignators))
              ++matchedWireConnectivity;
          }
          // If the spool cannot be resolved, only a warning is logged and the wire is still added
          // without spool parameters.
          if (!string.IsNullOrEmpty(cable.SpoolName) && spools.TryGetValue(cable.SpoolName, out ProSpool wireSpool))
          {
            foreach (Tuple<string, ProParameterValue> parameter in wireSpool.Parameters)
            {
              string parameterName = ParameterMapper.MapParameterNameFromCreo(parameter.Item1);
              wire.Parameters[parameterName] = parameter.Item2.ValueToString(2);
            }
          }
          else
            this.errorHandlingService.Logger.Warn("Cannot resolve spool for " + wire.Designator);
          this.errorHandlingService.Logger.Debug("Found wire " + cable.Name + " of type " + cable.FeatureTypeName + " with spool " + cable.SpoolName);
          designForUi.Wires.Add(wire);
        }
        if (cable.Type == ProCableType.PRO_CABLETYPE_CABLE)
        {
          // Entries whose feature type name is CONNECTION or CONNESSIONE produce no Cable, so
          // conductors naming them as parent find none and are dropped.
          if (cable.FeatureTypeName == "CONNECTION" || cable.FeatureTypeName == "CONNESSIONE")
            this.errorHandlingService.Logger.Debug("Network " + cable.Name + " is ignored");
          else {
            string cableDesignator;
            if (!splicePubLogicalDesignatorMap.TryGetValue(cable.Name, out cableDesignator))
              cableDesignator = cable.Name;
            Cable designCable = new Cable()
            {
              Designator = cableDesignator,
              Length = geometryTransformService.CreoToAdLong(cable.Length),
              CalculatedLength = new long?(geometryTransformService.CreoToAdLong(cable.Length)),
              DesignatorFrom = fromConnector?.Designator,
              DesignatorTo = toConnector?.Designator
            };
            // A cable without a spool name is not added, and any conductors that reference it will
            // not find a parent.
            if (string.IsNullOrEmpty(cable.SpoolName))
            {
              this.errorHandlingService.Logger.Warn("The cable " + cable.Name + " is ignored due to spool name is not set");
              continue;
            }
            if (spools.TryGetValue(cable.SpoolName, out var cableSpool))
            {
              // Only the cable-level parameters before the first COND_ID are copied. Parameters
              // [GAUGE, COLOR, COND_ID=1, …] give the cable GAUGE and COLOR, since the
              // per-conductor runs start at COND_ID.
              foreach (Tuple<string, ProParameterValue> parameter in cableSpool.Parameters)
              {
                if (!(parameter.Item1 == "COND_ID"))
                {
                  string parameterName = ParameterMapper.MapParameterNameFromCreo(parameter.Item1);
                  designCable.Parameters[parameterName] = parameter.Item2.ValueToString(2);
                }
                else
                  break;
              }
            }
            else
            {
              this.errorHandlingService.Logger.Warn("Cannot resolve spool for " + designCable.Designator);
            }
            // This conductor order later gives each conductor its 1-based index into the spool's
            // COND_ID runs.
            designCable.WiresOrder = cable.WiresInOrdetOfConductors;
            this.errorHandlingService.Logger.Debug("Found cable " + cable.Name + " of type " + cable.FeatureTypeName + " with spool " + cable.SpoolName);
            NewCreoAsmCableState cableState;
            // A stored cable state replaces the parameters and type wholesale. Without one, a
            // non-empty twist-per-length parameter marks the cable Twisted.
            if (isNewCreoAsmHarnessFlow && storedCableStates.TryGetValue(designCable.Designator, out cableState))
            {
              designCable.Parameters = HarnessDesignService.CloneParameters(cableState.Parameters);
              designCable.Type = cableState.Type;
            }
            else if (!string.IsNullOrEmpty(designCable.Parameters[HarnessUtils.TwistPerLengthPropertyName]))
              designCable.Type = CableType.Twisted;
            designForUi.Cables.Add(designCable);
          }
        }
        if (cable.Type == ProCableType.PRO_CABLETYPE_CONDUCTOR)
        {
          // The code expects names like "C1:W3": part 0 is the parent cable name, which may be
          // remapped, and part 1 becomes the wire designator. Any further parts are ignored.
          string[] nameParts = cable.Name.Split(new char[1]
          {
            ':'
          });
          string logicalParentCableDesignation = splicePubLogicalDesignatorMap.TryGetValue(nameParts[0], out string mappedParentName) ? mappedParentName : nameParts[0];
          // The parent match is exact and case-sensitive. A conductor whose parent is not found is
          // dropped without a log entry.
          Cable parentCable = designForUi.Cables.FirstOrDefault<Cable>(x => x.Designator == logicalParentCableDesignation);
          if (parentCable != null)
          {
            Wire wire = new Wire()
            {
              Designator = nameParts[1],
              Length = geometryTransformService.CreoToAdLong(cable.Length),
              CalculatedLength = new long?(geometryTransformService.CreoToAdLong(cable.Length)),
              DesignatorFrom = fromConnector?.Designator,
              DesignatorTo = toConnector?.Designator,
              PinFrom = pin1,
              PinTo = pin2
            };
            NewCreoAsmWireState newCreoAsmWireState = null;
            if (isNewCreoAsmHarnessFlow && storedWireStates.TryGetValue(HarnessDesignService.MakeNewCreoAsmWireStateKey(logicalParentCableDesignation, wire.Designator), out newCreoAsmWireState))
            {
              ++matchedWires;
              bool connectivityMatched = NormalizeNewCreoAsmWireConnectivity(wire, newCreoAsmWireState, allCreoConnectorDesignators);
              // When normalization fails for a conductor on the non-standard spool, the stored
              // connectivity is restored and the conductor still counts as matched.
              if (!connectivityMatched && string.Equals(cable.SpoolName, CreoNonStandardSpoolName, StringComparison.OrdinalIgnoreCase))
              {
                HarnessDesignService.RestoreNewCreoAsmWireConnectivity(wire, newCreoAsmWireState);
                connectivityMatched = true;
              }
              if (connectivityMatched)
                ++matchedWireConnectivity;
            }
            // In the new flow, a conductor on the non-standard spool with no stored state is
            // dropped. In the legacy flow every conductor with a parent continues.
            if (!isNewCreoAsmHarnessFlow || newCreoAsmWireState != null || !string.Equals(cable.SpoolName, CreoNonStandardSpoolName, StringComparison.OrdinalIgnoreCase))
            {
              // Gives the 1-based position of the Creo-corrected designator in the parent's
              // WiresOrder, or 0 when it is absent or WiresOrder is null. For example, order
              // [W1,W2,W3] and designator W2 give 2.
              int conductorIndex = (parentCable.WiresOrder ?? new List<string>()).ConvertAll<string>(x => x).IndexOf(ChangeDetectionHelper.CorrectNameForCreo(wire.Designator)) + 1;
              // A positive stored conductor index is used only when the order lookup failed.
              if (conductorIndex <= 0 && newCreoAsmWireState?.ConductorIndex > 0)
                conductorIndex = newCreoAsmWireState.ConductorIndex;
              // If the parent cable's SpoolName is empty, the conductor is dropped with a warning
              // and never added to the parent.
              if (string.IsNullOrEmpty(parentCable.SpoolName))
              {
                this.errorHandlingService.Logger.Warn("The wire " + cable.Name + " is ignored due to spool name cannot be resolved");
              }
              else
              {
                // Spool parameters are read only for a resolved index.
                if (conductorIndex > 0)
                {
                  if (spools.TryGetValue(parentCable.SpoolName, out ProSpool conductorSpool))
                  {
                    bool inConductorRun = false;
                    // Each conductor's properties form a run that starts at a COND_ID entry. The
                    // run ends at the next COND_ID with a different value, or at a second COND_ID
                    // with the same value. Only the run whose COND_ID equals conductorIndex is copied to the
                    // wire.
                    foreach (Tuple<string, ProParameterValue> parameter in conductorSpool.Parameters)
                    {
                      // With index 2 and parameters [COND_ID=1, COLOR=RD, COND_ID=2, COLOR=BK,
                      // GAUGE=20, COND_ID=3], copying starts at COND_ID=2. That COND_ID entry is
                      // copied too, along with COLOR=BK and GAUGE=20, and copying stops at
                      // COND_ID=3.
                      if (parameter.Item1 == "COND_ID" && parameter.Item2.IntegerValue == conductorIndex)
                      {
                        if (inConductorRun)
                          break;
                        inConductorRun = true;
                      }
                      if (inConductorRun)
                      {
                        if (parameter.Item1 == "COND_ID" && parameter.Item2.IntegerValue != conductorIndex)
                          break;
                        string parameterName = ParameterMapper.MapParameterNameFromCreo(parameter.Item1);
                        wire.Parameters[parameterName] = parameter.Item2.ValueToString(2);
                      }
                    }
                  }
                  else
                    this.errorHandlingService.Logger.Warn("Cannot resolve spool for " + wire.Designator);
                }
                // For the non-standard spool in the new flow, stored parameters replace any read
                // from the spool. Otherwise stored parameters are used only when nothing was read.
                if (isNewCreoAsmHarnessFlow && newCreoAsmWireState?.Parameters != null && string.Equals(cable.SpoolName, CreoNonStandardSpoolName, StringComparison.OrdinalIgnoreCase))
                  wire.Parameters = HarnessDesignService.CloneParameters(newCreoAsmWireState.Parameters);
                else if (wire.Parameters.Count == 0 && newCreoAsmWireState != null && newCreoAsmWireState.Parameters?.Count > 0)
                  wire.Parameters = HarnessDesignService.CloneParameters(newCreoAsmWireState.Parameters);
                // The warning is logged whenever no index was found, even if stored parameters
                // filled the wire.
                if (conductorIndex <= 0)
                  this.errorHandlingService.LogWarning("Properties for wire " + wire.Designator + " cannot be obtained from " + cable.SpoolName, LogEntry.LogType.Warning, null, null, null);
                this.errorHandlingService.Logger.Debug("Found conductor " + cable.Name + " of type " + cable.FeatureTypeName + " with spool " + cable.SpoolName);
                // Conductors live only in their parent's Wires, not in designForUi.Wires.
                parentCable.Wires.Add(wire);
              }
            }
          }
        }
      }
      // For each cable, stored wire states with the same parent designator (case-sensitive) are
      // added in ConductorIndex order when no wire of that designator exists (case-insensitive).
      // Each addition counts in both counters. If any stored states exist, their designators
      // replace WiresOrder.
      if (isNewCreoAsmHarnessFlow)
      {
        foreach (var cable in designForUi.Cables)
        {
          var storedDescriptors = storedWireStates
              .Values
              .Where(x => x.ParentCableDesignator == cable.Designator)
              .OrderBy(x => x.ConductorIndex)
              .ToList();

          foreach (var storedWire in storedDescriptors)
          {
              var wireAlreadyExists = cable.Wires.Any(x =>
                  string.Equals(x.Designator, storedWire.Designator, StringComparison.OrdinalIgnoreCase));
              if (wireAlreadyExists)
                  continue;
              cable.Wires.Add(storedWire.ToWire());
              matchedWires++;
              matchedWireConnectivity++;
          }
          var desiredDesignators = storedDescriptors
                  .Select(x => x.Designator)
                  .ToList();

          if (desiredDesignators.Count > 0)
          {
              cable.WiresOrder = desiredDesignators;
          }
        }

        this.errorHandlingService.Logger.Info(string.Format("[WireStateSync] wiresWritten=0, wiresMatched={0}, connectivityMatched={1}", matchedWires, matchedWireConnectivity));
      }
      // Connector order follows the order in which connectors were read. Each cable then derives
      // its from/to designators from its wires using this order.
      connectorOrder = new List<string>(designForUi.Connectors.Where<Connector>(x => !string.IsNullOrEmpty(x.Designator)).Select<Connector, string>(x => x.Designator));
      foreach (Cable cable in designForUi.Cables)
        cable.AssignDesignatorFromToByWires(connectorOrder);
      // Design parameters are copied by name, and a later parameter overwrites an earlier one.
      foreach (ProParameter parameter in topAssembly.DesignParametersCollection())
        designForUi.Parameters[parameter.ParameterName] = parameter.ParameterValue.StringValue;
      foreach (ProParameter designProperty in topAssembly.DesignPropertiesCollection())
      {
        string parameterName = designProperty.ParameterName;
        // The project-properties prefix followed by "Melnotro_" is matched case-insensitively and
        // stripped. A name made of that prefix plus "Melnotro_Voltage" is stored as "Voltage".
        if (parameterName.StartsWith(DesignConstants.ProjectPropertiesPrefix + "Melnotro_", StringComparison.OrdinalIgnoreCase))
          parameterName = parameterName.Substring((DesignConstants.ProjectPropertiesPrefix + "Melnotro_").Length);
        string stringValue = designProperty.ParameterValue.StringValue;
        // An existing property with the same name, compared case-insensitively, is replaced in
        // place. Otherwise the array is rebuilt with the new entry appended.
        int propertyIndex = Array.FindIndex<Tuple<string, string>>(designForUi.Properties, x => x.Item1.Equals(parameterName, StringComparison.OrdinalIgnoreCase));
        if (propertyIndex >= 0)
          designForUi.Properties[propertyIndex] = Tuple.Create<string, string>(parameterName, stringValue);
        else
          designForUi.Properties = designForUi.Properties.Append<Tuple<string, string>>(Tuple.Create<string, string>(parameterName, stringValue)).ToArray<Tuple<string, string>>();
      }
      // Twist pairs saved as JSON on the top assembly are appended to the cables after their twist
      // length is updated from the Twisted cables read from Creo. twistPairs is taken before
      // appending, so the saved pairs are not themselves used as sources. A null result adds
      // nothing.
      oldTwistPairsParsed = JsonConvertWrapper.DeserializeObject<List<Cable>>(DocumentProperties.GetModelLongStringProperty(topAssembly, "MelnotroMCAD_TwistPairs"));
      twistPairs = designForUi.Cables.Where<Cable>(x => x.Type == CableType.Twisted).ToList<Cable>();
      if (oldTwistPairsParsed != null)
      {
        foreach (Cable newPair in oldTwistPairsParsed)
        {
          HarnessUtils.UpdateTwistLength(newPair, twistPairs);
          designForUi.Cables.Add(newPair);
        }
      }
      // Each datum point whose name matches no connection point's Designator is logged as new,
      // except routing-node datums in the new flow. Every datum name is collected for the splice
      // filter below.
      connectionPoints = isNewCreoAsmHarnessFlow ? HarnessDesignService.ReadNewCreoAsmConnectionPoints(cablingAssembly, harness) : JsonConvertWrapper.DeserializeObject<List<ConnectionPoint>>(DocumentProperties.GetModelLongStringProperty(harness, "MelnotroMCAD_ConnectionPoints"));
      datumpointIds = new List<string>();
      foreach (ProFeature datumPoint in harness.DatumPoints)
      {
        if (connectionPoints.FirstOrDefault<ConnectionPoint>(x => x.Designator == datumPoint.ModelItemName) == null)
        {
          if (!isNewCreoAsmHarnessFlow || !HarnessDesignService.IsNewCreoAsmRoutingNodeDatumName(datumPoint.ModelItemName))
            this.errorHandlingService.Logger.Info("New connection point '" + datumPoint.ModelItemName + "' is added on MCAD side");
        }
        datumpointIds.Add(datumPoint.ModelItemName);
      }
      designForUi.ConnectionPoints = connectionPoints;
      if (!isNewCreoAsmHarnessFlow)
      {
        List<string> spliceIds = designForUi.Connectors.Where<Connector>(x => x.Type == ConnectorType.Splice).Select<Connector, string>(x => x.Designator).ToList<string>();
        // In the legacy flow, a connection point is removed when its components include a splice
        // designator and its designator contains none of the datum names as a substring. The
        // matches are materialized with ToList before removal.
        foreach (ConnectionPoint connectionPoint in designForUi.ConnectionPoints.Where<ConnectionPoint>(x => spliceIds.Exists(n => x.Components.Contains(n))).Where<ConnectionPoint>(x => !datumpointIds.Exists(n => x.Designator.Contains(n))).ToList<ConnectionPoint>())
          designForUi.ConnectionPoints.Remove(connectionPoint);
      }
      bundleSegments = isNewCreoAsmHarnessFlow ? HarnessDesignService.ReadNewCreoAsmBundleSegments(cablingAssembly, harness) : JsonConvertWrapper.DeserializeObject<List<BundleSegment>>(DocumentProperties.GetModelLongStringProperty(harness, "MelnotroMCAD_BundleSegments"));
      designForUi.BundleSegments = bundleSegments;
      hasDummytPoint = new bool?();
      dummyVariants = new List<string>();
      resolvedSegments = 0;
      unresolvedSegments = 0;
      // The loop runs over a copy, so removing a segment inside it is allowed.
      foreach (BundleSegment bundleSegment in designForUi.BundleSegments.ToList<BundleSegment>())
      {
        bool? segmentHasDummyPoint;
        // When the length cannot be computed from locations, the new flow counts the segment as
        // unresolved and keeps it. The legacy flow removes it, logs its end names, and still falls
        // through to the dummy-point accounting below.
        if (!this.UpdateLengthUsingLocations(cablingAssembly, harness, bundleSegment, designForUi.ConnectionPoints, out segmentHasDummyPoint, dummyVariants, isNewCreoAsmHarnessFlow ? storedWireStates : null, isNewCreoAsmHarnessFlow ? splicePubLogicalDesignatorMap : null))
        {
          if (isNewCreoAsmHarnessFlow)
          {
            ++unresolvedSegments;
            continue;
          }
          designForUi.BundleSegments.Remove(bundleSegment);
          ConnectionPoint startConnectionPoint = connectionPoints.FirstOrDefault<ConnectionPoint>(x => x.Designator == bundleSegment.StartCPId);
          ConnectionPoint endConnectionPoint = connectionPoints.FirstOrDefault<ConnectionPoint>(x => x.Designator == bundleSegment.EndCPId);
          this.errorHandlingService.Logger.Warn("Original bundle segment '" + startConnectionPoint?.NameForUI + " - " + endConnectionPoint?.NameForUI + "' is removed");
        }
        // hasDummytPoint becomes true once any segment reports true. It becomes false only when a
        // false segment is seen first, and stays null if segments only report null. For example,
        // [false, null, true] ends true with resolved 1 and unresolved 2.
        if (segmentHasDummyPoint == true)
        {
          hasDummytPoint = new bool?(true);
          ++resolvedSegments;
        }
        else
        {
          if (!hasDummytPoint.HasValue && segmentHasDummyPoint == false)
          {
            hasDummytPoint = new bool?(false);
            ++unresolvedSegments;
            continue;
          }
          if (segmentHasDummyPoint == false || !segmentHasDummyPoint.HasValue)
            ++unresolvedSegments;
        }
      }
      if (isNewCreoAsmHarnessFlow)
      {
        this.errorHandlingService.Logger.Info(string.Format("[SegmentStateSync] segmentsWritten=0, segmentsMatched={0}, lengthAssociationsMatched={1}", designForUi.BundleSegments.Count, resolvedSegments));
        this.errorHandlingService.Logger.Info(string.Format("[HarnessLength] resolvedSegments={0}, unresolvedSegments={1}", resolvedSegments, unresolvedSegments));
      }
      // Only a final false triggers the warning and RunCabling. For true or null, each collected
      // dummy variant is passed as StaticHarness.Prefix plus "." plus the variant name.
      if (hasDummytPoint.GetValueOrDefault() == false && hasDummytPoint.HasValue)
      {
        this.errorHandlingService.LogWarning("Unable to get the length of harness segment(s), most probably because Creo Cabling module is inactive. CoDesigner will now activate it. After activation, please try to do push again.", LogEntry.LogType.Warning, null, null, null);
        HarnessDesignService.RunCabling();
      }
      else
      {
        dummyVariants.ForEach(x => documentService.ModifyRequiredHarnessParameters(project, StaticHarness.Prefix + "." + x, false));
      }
      // Order matters here: twist lengths are applied to wires first, then user lengths from the
      // saved design. Custom lengths are then forced on every cable and top-level wire before
      // wrong custom lengths are reported.
      HarnessUtils.UpdateWiresLengthForTwists(designForUi, this.errorHandlingService);
      ExportUtils.UpdateDesignWithUserLengths(designForUi, this.documentService.GetSavedHarnessDesign(project, false, false), true);
      designForUi.Cables.ForEach(x => OverrideLengthState.ForceCustomLengths(x));
      designForUi.Wires.ForEach(x => OverrideLengthState.ForceCustomLengths(x));
      ExportUtils.ShowWarningsForWrongCustomLengths(designForUi, this.errorHandlingService);
      return designForUi;
    }
  }
}

/*
 * Imports an incoming harness design into a Creo cabling assembly and tracks a deferred
 * connector-replacement apply until the server confirms it. UpdateLogicalSchemaByDesing logs unit
 * warnings, applies not-accepted changes, fills default wire and cable geometry and pin CS values,
 * and can build spool and object name maps that it stores as JSON on the assembly. It then writes
 * a neutral wire list file and imports it, trying the top-level assembly's window when the first
 * import fails, and restores the previous Creo window afterwards. TakeDeferredApplyCompletion
 * hands out the pending completion task once, and ConfirmDeferredApplyCommitted clears that state
 * after passing the captured project id on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Common;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Interfaces;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness;

[Export(typeof(IHarnessDesignService))]
// ReSharper disable once ClassNeverInstantiated.Global
internal partial class HarnessDesignService : IHarnessDesignService, IApplicationSpecific, IDeferredHarnessApplyCompletion
{
    /// <summary>
    /// Defaults passed to SetDefaultWireGeometry in UpdateLogicalSchemaByDesing. Each cable gets
    /// the cable pair, and loose wires and wires inside cables get the wire pair.
    /// </summary>
    private const double DefaultCableDiameter = 0.003;
    private const double DefaultCableBendRadius = 0.001;
    private const double DefaultWireDiameter = 0.001;
    private const double DefaultWireBendRadius = 0.001;
    private const double PinSpacingSplice = 39.37007874015748;
    private const double PinSpacingNonSplice = 100d;
    /// <summary>
    /// Parameter and storage names kept on Creo models. UpdateLogicalSchemaByDesing writes the
    /// spool name map and the object name map as long string model properties under the spool-name
    /// and object-name keys.
    /// </summary>
    private const string NewCreoAsmConnectorStateParameterNames = "MelnotroMCAD_HConnParams";
    private const string NewCreoAsmWireStateStorage = "MelnotroMCAD_HWireState";
    private const string NewCreoAsmCableStateStorage = "MelnotroMCAD_HCableState";
    private const string NewCreoAsmSpoolNameMapStorage = "MelnotroMCAD_HSpoolNames";
    private const string NewCreoAsmObjectNameMapStorage = "MelnotroMCAD_HObjectNames";
    private const string NewCreoAsmEcadRefDesParameterName = "ECAD_REF_DES";
    private const string NewCreoAsmDesignationParameterName = "Designation";
    private const string NewCreoAsmGeneratedSpliceVersionParameterName = "MelnotroMCAD_GeneratedSpliceVersion";
    private const string NewCreoAsmGeneratedSplicePhysicalModelNameParameterName = "MelnotroMCAD_GeneratedSpliceModel";
    private const string NewCreoAsmGeneratedSplicePinsParameterName = "MelnotroMCAD_GeneratedSplicePins";
    private const string NewCreoAsmGeneratedSpliceVersion = "1";
    private const string CreoNonStandardSpoolName = "#NONSTD";
    // ReSharper disable NotAccessedField.Local
    private string downloadedModelsFolderPath;
    // ReSharper restore NotAccessedField.Local

    private TaskCompletionSource<Exception> replacementApplyCompletion;
    /// <summary>
    /// Project id of the captured replacement apply. ConfirmDeferredApplyCommitted throws when it
    /// is null or empty, and clears it together with both completion fields.
    /// </summary>
    private string replacementApplyProjectId;
    /// <summary>
    /// Pending completion handed out once by TakeDeferredApplyCompletion, which resets it to null.
    /// </summary>
    private Task<Exception> deferredApplyCompletion;

    /// <summary>
    /// MEF fills these [Import] fields by composition after the instance is constructed, so they
    /// are not set inside a constructor.
    /// </summary>
    [Import]
    private IErrorHandlingService errorHandlingService;

    [Import]
    private PartsLibrary partsLibrary;

    [Import]
    private IServerSettingsService serverSettingsService;
    [Import]
    private IRepositoryService repositoryService;
    [Import]
    private IServerConnectionService serverConnectionService;
    [Import]
    private IDocumentService documentService;
    [Import]
    private ICreoHostingService creoHostingService;

    /// <summary>
    /// Creo macro strings for ApiLoadMacro. The two templates below contain {0} and {1}
    /// placeholders that must be filled before the text is loaded.
    /// </summary>
    private const string RunCablingMacro = "~Activate `main_dlg_cur` `page_Applications_control_btn` 1;~Command `ProCmdUtilAppCable`  1;";
    private const string CloseHarnessAndRoteWiresMacro = "~Command `ProCmdWinRadio`  `{0}`;~Select `main_dlg_cur` `appl_casc`;~Close `main_dlg_cur` `appl_casc`;~Command `ProCmdWinCloseGroup` ;~Command `ProCmdWinRadio`  `{1}`;~Command `MelnotroSuppressUnsuppressBends`";
    private const string RoteWiresMacro = "~Command `ProCmdWinRadio`  `{0}`;~Command `MelnotroSuppressUnsuppressBends`";

    #region Connector delayed-routing support

    /// <summary>
    /// Takes one snapshot per reference designator, compared case-insensitively, keeping the first
    /// registry value in enumeration order. For example, entries for "J1" and "j1" give a single
    /// snapshot. MemberIds is copied into a new array, and null becomes an empty array. The result
    /// is materialized with ToList, so later registry changes do not alter the returned list.
    /// </summary>
    private static IEnumerable<ConnectorPathSnapshot> RegisteredConnectorPaths()
    {
        return connectorPathRegistry
            .Values
            .GroupBy(entry => entry.ReferenceDesignator, StringComparer.OrdinalIgnoreCase)
            .Select(group => group.First())
            .Select(entry => new ConnectorPathSnapshot
            {
                ReferenceDesignator = entry.ReferenceDesignator,
                PhysicalModelName = entry.PhysicalModelName,
                LogicalConnectorName = entry.LogicalConnectorName,
                RootAssemblyName = entry.RootAssemblyName,
                MemberIds = entry.MemberIds?.ToArray() ?? Array.Empty<int>(),
                ConnectorPath = entry.ConnectorPath,
            })
            .ToList();
    }

    /// <summary>
    /// Keeps only snapshots with a connector path and a non-empty designator.
    /// RegisteredConnectorPaths has already removed case-insensitive duplicate designators, so
    /// ToDictionary with OrdinalIgnoreCase cannot hit a duplicate key.
    /// </summary>
    private static Dictionary<string, ProConnector> GetHarnessConnectorPaths()
    {
        return RegisteredConnectorPaths()
            .Where(path => path.ConnectorPath != null && !string.IsNullOrEmpty(path.ReferenceDesignator))
            .ToDictionary(
                path => path.ReferenceDesignator,
                path => path.ConnectorPath,
                StringComparer.OrdinalIgnoreCase);
    }

    #endregion

    /// <summary>
    /// Loads a macro that activates the Applications tab and runs the cabling command in the
    /// current Creo session.
    /// </summary>
    public static void RunCabling()
    {
        CreoApplication.ApiLoadMacro(RunCablingMacro);
    }

    /// <summary>
    /// Hand-off: the first call returns the stored task and clears the field, and any later call
    /// returns null until a new task is stored.
    /// </summary>
    public Task<Exception> TakeDeferredApplyCompletion()
    {
        var result = deferredApplyCompletion;
        deferredApplyCompletion = null;
        return result;
    }

    /// <summary>
    /// The id is captured before the fields are cleared. If ConfirmReplacementServerCommit throws,
    /// all three fields stay set, so the acknowledgment can be attempted again.
    /// </summary>
    public void ConfirmDeferredApplyCommitted()
    {
        if (string.IsNullOrEmpty(replacementApplyProjectId))
            throw new InformationMessageException("No captured connector replacement exists for the server commit acknowledgment.");

        var completedProjectId = replacementApplyProjectId;
        DelayedRouting.ConfirmReplacementServerCommit(completedProjectId);
        replacementApplyCompletion = null;
        deferredApplyCompletion = null;
        replacementApplyProjectId = null;
    }

    private void Initialize(HarnessContext boardContext)
    {
        // Resolves the downloaded models folder from the project's repository id and keeps it both
        // on the context and in this instance.
        boardContext.DownloadedModelsFolderPath = partsLibrary.GetDownloadedModelsFolder(boardContext.Project.RepositoryID);
        downloadedModelsFolderPath = boardContext.DownloadedModelsFolderPath;
    }

    /// <summary>
    /// Normalizes incomingData, generates a neutral wire list and imports it into Creo. It returns
    /// 0 on success. On failure it returns the code of the last import that decided success,
    /// attempt 1 or attempt 2. Attempts 3 and 4 are only logged. The optional maps are passed
    /// through to the wire list generator. Spool and object name maps are built only when
    /// useCollisionSafeSpoolNames is true.
    /// </summary>
    private int UpdateLogicalSchemaByDesing(ProAssembly cablingAssembly,
                                             ProAssembly topLevelAssembly,
                                             IHarnessDesign incomingData,
                                             IList<DesignChangeItemsViewModel> notacceptedchanges,
                                             IDictionary<string, string> connectorNameMap = null,
                                             IDictionary<string, string> connectorModelNameMap = null,
                                             IDictionary<string, IDictionary<string, string>> connectorEntryPortNameMap = null,
                                             bool useCollisionSafeSpoolNames = false,
                                             bool useNewCreoAsmHarnessSemantics = false,
                                             IDictionary<string, int> versionedSpoolConductorCounts = null)
    {
        // Collects the messages SeparateUnitsFromValues returns for each cable and for each wire
        // in incomingData.Wires, then logs them as warnings. They do not stop the import.
        var invalidParameterValues = incomingData.Cables.SelectMany(c => ParameterHelper.SeparateUnitsFromValues(c)).ToList();
        invalidParameterValues.AddRange(incomingData.Wires.SelectMany(w => ParameterHelper.SeparateUnitsFromValues(w)));
        foreach (var s in invalidParameterValues)
        {
            errorHandlingService.LogWarning(s);
        }

        // Runs before the default geometry, pin CS values and wire list are produced, so those
        // steps work on the corrected design.
        CorrectIncomingDesignByNotAcceptedChanges(incomingData, notacceptedchanges);

        foreach (var wire in incomingData.Wires)
        {
            SetDefaultWireGeometry(wire.Designator, wire.Parameters, DefaultWireDiameter, DefaultWireBendRadius);
        }

        // A cable and the wires inside it get different defaults: cable values for the cable
        // itself, wire values for its inner wires.
        foreach (var cable in incomingData.Cables)
        {
            SetDefaultWireGeometry(cable.Designator, cable.Parameters, DefaultCableDiameter, DefaultCableBendRadius);
            foreach (var wire in cable.Wires)
            {
                SetDefaultWireGeometry(wire.Designator, wire.Parameters, DefaultWireDiameter, DefaultWireBendRadius);
            }
        }

        foreach (var connector in incomingData.Connectors)
        {
            foreach (var pin in connector.Pins)
            {
                // A pin without a CS value takes its ID, or "" when ID is also null, so no pin
                // reaches the wire list with a null CS. For example, CS null and ID "3" gives CS
                // "3".
                if (string.IsNullOrEmpty(pin.CS))
                    pin.CS = pin.ID ?? "";
            }
        }

        ReportUnconnectedWires(incomingData);

        // Without collision-safe names the map stays null and the generator receives null.
        var spoolNameMap = useCollisionSafeSpoolNames ? BuildNewCreoAsmSpoolNameMap(incomingData) : null;
        // Gives versioned spools a new physical name whose seed includes the conductor count. The
        // reserved set starts with the physical names of the spools that are not versioned. Keys
        // are processed in case-insensitive order, so runs over the same input name spools the
        // same way. For example, logical "S1" with 4 conductors is rebuilt from the uppercased
        // Creo-corrected "S1" with seed "S1|CONDUCTORS=4". A different count gives a different
        // seed. Keys absent from spoolNameMap are skipped.
        if (spoolNameMap != null && versionedSpoolConductorCounts?.Any() == true)
        {
            var knownPhysicalNames = new HashSet<string>(
                spoolNameMap
                    .Where(pair => !versionedSpoolConductorCounts.ContainsKey(pair.Key))
                    .Select(pair => pair.Value),
                StringComparer.OrdinalIgnoreCase);

            foreach (var entry in versionedSpoolConductorCounts
                         .OrderBy(pair => pair.Key, StringComparer.OrdinalIgnoreCase))
            {
                if (!spoolNameMap.TryGetValue(entry.Key, out var previousPhysicalName))
                    continue;

                var basePhysicalName = ChangeDetectionHelper
                    .CorrectNameForCreo(entry.Key)
                    .ToUpperInvariant();
                var versionedPhysicalName = BuildCollisionSafeSpoolName(
                    basePhysicalName,
                    $"{entry.Key}|CONDUCTORS={entry.Value}",
                    knownPhysicalNames);

                spoolNameMap[entry.Key] = versionedPhysicalName;
                errorHandlingService.Logger.Info(
                    $"[CableSpoolVersion] logical='{entry.Key}', previous='{previousPhysicalName}', " +
                    $"replacement='{versionedPhysicalName}', conductors={entry.Value}.");
            }
        }

        // The object map is built whenever the spool map is. Both are stored on cablingAssembly
        // before the import runs.
        var objectNameMap = useCollisionSafeSpoolNames ? BuildNewCreoAsmObjectNameMap(incomingData) : null;
        if (spoolNameMap != null)
        {
            DocumentProperties.SetModelLongStringProperty(
                cablingAssembly,
                NewCreoAsmSpoolNameMapStorage,
                JsonConvertWrapper.SerializeObject(spoolNameMap));
        }
        if (objectNameMap != null)
        {
            DocumentProperties.SetModelLongStringProperty(
                cablingAssembly,
                NewCreoAsmObjectNameMapStorage,
                JsonConvertWrapper.SerializeObject(objectNameMap));
        }

        // The last two arguments both carry useNewCreoAsmHarnessSemantics.
        string tempCableNWFList = NeutralFormatWireListGenerator.Generate(incomingData, connectorNameMap,
            connectorModelNameMap, connectorEntryPortNameMap, spoolNameMap, objectNameMap,
            useNewCreoAsmHarnessSemantics, useNewCreoAsmHarnessSemantics);

        // Write the NWF in the Creo working directory, falling back to the system temp folder.
        string currentWorkingFolder = CreoApp.CreoHost.ProFileManagement.CurrentWorkingFolder;
        // Uses a fixed file name, overwritten on every call. The File.Delete after the try/finally
        // runs only when the method does not throw.
        string creoNwfPath = !string.IsNullOrEmpty(currentWorkingFolder)
            ? Path.Combine(currentWorkingFolder, "_melnotro_nwf_import.nwf")
            : Path.Combine(Path.GetTempPath(), "_melnotro_nwf_import.nwf");
        File.WriteAllText(creoNwfPath, tempCableNWFList);

        // Determine whether cablingAssembly and topLevelAssembly are different models.
        bool useTopLevelWindow = topLevelAssembly != null &&
                                 (IntPtr)topLevelAssembly.Handle != cablingAssembly.Handle;

        // Save the current Creo window context so we can restore it after importing.
        int savedWindowId = CreoApp.CreoHost.ProWindow.CurrentGet().Id;
        // Captured before any window switching, so the finally block can bring back the model and
        // window that were current before the import.
        ProAssembly savedActiveAssembly = CreoApp.CreoHost.ProAssembly.ActiveAssembly();

        // Track any window we create per-attempt so we can delete it after import.
        bool attempt1WindowWasCreated = false;
        // Only windows created here are flagged. Existing windows that were reused are activated
        // but never deleted in the finally block.
        bool attempt2WindowWasCreated = false;
        CreoApp.CreoHost.ProWindow attempt1Window = null;
        CreoApp.CreoHost.ProWindow attempt2Window = null;

        errorHandlingService.Logger.Info(
            $"[LogicalSchema] Import starting: cablingAssembly='{cablingAssembly.ModelName}', " +
            $"topLevelAssembly='{topLevelAssembly?.ModelName ?? "null"}', " +
            $"isSeparateCablingAsm={useTopLevelWindow}, nwfBytes={tempCableNWFList.Length}.");

        int importResult = -1;
        bool importSucceeded = false;
        try
        {
            // ---- Attempt 1: import into cablingAssembly ----
            errorHandlingService.Logger.Debug(
                $"[LogicalSchema] Attempt 1: importing into cablingAssembly '{cablingAssembly.ModelName}'.");

            {
                // WindowId -1 means the assembly has no window. One is created; otherwise the
                // existing id is wrapped. The model is displayed and its window made current and
                // active before importing.
                int attempt1WindowId = cablingAssembly.WindowId;
                if (attempt1WindowId == -1)
                {
                    attempt1Window = CreoApp.CreoHost.ProWindow.Create(cablingAssembly.ModelName, CreoApp.CreoHost.ProModel.MdlType.PRO_ASSEMBLY);
                    attempt1WindowWasCreated = attempt1Window != null && attempt1Window.Id != -1;
                    if (!attempt1WindowWasCreated)
                    {
                        errorHandlingService.Logger.Warn(
                            $"[LogicalSchema] ProWindow.Create for '{cablingAssembly.ModelName}' returned invalid window.");
                    }
                }
                else
                {
                    attempt1Window = new CreoApp.CreoHost.ProWindow(attempt1WindowId);
                }

                if (attempt1Window != null && attempt1Window.Id != -1)
                {
                    cablingAssembly.Display();
                    attempt1Window.SetCurrent();
                    attempt1Window.Activate();
                }
            }

            errorHandlingService.Logger.Debug(
                $"[LogicalSchema] cablingAssembly active={CreoApp.CreoHost.ProAssembly.ActiveAssembly()?.Handle == cablingAssembly.Handle}.");

            // Attempt 1 decides success unless the fallback runs.
            importResult = cablingAssembly.ImportNeutralwirelistCode(creoNwfPath);
            importSucceeded = importResult == 0; // OK

            errorHandlingService.Logger.Info(
                $"[LogicalSchema] Attempt 1 result: code={importResult} ({(importSucceeded ? "OK" : "FAILED")}), " +
                $"spoolCount={cablingAssembly.LogicalSpools.Count}, cableCount={cablingAssembly.LogicalCables.Count}.");

            // ---- Attempt 2 (fallback): import into topLevelAssembly when the first import failed ----
            if (!importSucceeded && useTopLevelWindow)
            {
                // The fallback runs only when attempt 1 failed and the top-level assembly is a
                // different model than cablingAssembly.
                errorHandlingService.Logger.Info(
                    $"[LogicalSchema] Attempt 1 failed (code={importResult}). " +
                    $"Trying topLevelAssembly '{topLevelAssembly.ModelName}' " +
                    $"(windowId={topLevelAssembly.WindowId}) — it should retain Cabling mode context.");

                // Open (or re-activate) topLevelAssembly's window.
                {
                    int attempt2WindowId = topLevelAssembly.WindowId;
                    if (attempt2WindowId == -1)
                    {
                        attempt2Window = CreoApp.CreoHost.ProWindow.Create(topLevelAssembly.ModelName, CreoApp.CreoHost.ProModel.MdlType.PRO_ASSEMBLY);
                        attempt2WindowWasCreated = attempt2Window != null && attempt2Window.Id != -1;
                        if (!attempt2WindowWasCreated)
                        {
                            errorHandlingService.Logger.Warn(
                                $"[LogicalSchema] ProWindow.Create for '{topLevelAssembly.ModelName}' returned invalid window.");
                        }
                    }
                    else
                    {
                        attempt2Window = new CreoApp.CreoHost.ProWindow(attempt2WindowId);
                    }

                    if (attempt2Window != null && attempt2Window.Id != -1)
                    {
                        topLevelAssembly.Display();
                        attempt2Window.SetCurrent();
                        attempt2Window.Activate();
                    }
                }

                errorHandlingService.Logger.Debug(
                    $"[LogicalSchema] topLevelAssembly active={CreoApp.CreoHost.ProAssembly.ActiveAssembly()?.Handle == topLevelAssembly.Handle}.");

                // Attempt 2 replaces both the success flag and the code that is returned.
                int attempt2 = topLevelAssembly.ImportNeutralwirelistCode(creoNwfPath);
                importSucceeded = attempt2 == 0; // OK
                importResult = attempt2;

                errorHandlingService.Logger.Info(
                    $"[LogicalSchema] Attempt 2 result: code={attempt2} ({(importSucceeded ? "OK" : "FAILED")}), " +
                    $"topLevelSpoolCount={topLevelAssembly.LogicalSpools.Count}, topLevelCableCount={topLevelAssembly.LogicalCables.Count}, " +
                    $"cablingSpoolCount={cablingAssembly.LogicalSpools.Count}, cablingCableCount={cablingAssembly.LogicalCables.Count}.");

                // ---- Attempt 3 (double import): re-import into cablingAssembly after topLevelAssembly ----
                if (importSucceeded)
                {
                    // Attempt 3 runs only after attempt 2 succeeded. It imports the same file into
                    // cablingAssembly while the top-level window stays active, and its code is
                    // only logged.
                    errorHandlingService.Logger.Debug(
                        "[LogicalSchema] Attempt 3 (double import): importing same NWF into cablingAssembly " +
                        $"'{cablingAssembly.ModelName}' while topLevelAssembly window remains active.");

                    int attempt3 = cablingAssembly.ImportNeutralwirelistCode(creoNwfPath);
                    errorHandlingService.Logger.Info(
                        $"[LogicalSchema] Attempt 3 result: code={attempt3} ({(attempt3 == 0 ? "OK" : "FAILED")}), " +
                        $"cablingSpoolCount={cablingAssembly.LogicalSpools.Count}, cablingCableCount={cablingAssembly.LogicalCables.Count}, " +
                        $"topLevelSpoolCount={topLevelAssembly.LogicalSpools.Count}, topLevelCableCount={topLevelAssembly.LogicalCables.Count}.");

                    if (topLevelAssembly.LogicalCables.Any())
                    {
                        // Attempt 4 wraps the same handle in a new ProAssembly object. It runs
                        // only when the top-level assembly now has logical cables, and its result
                        // is only logged.
                        var cablingDirectImporter = new CreoApp.CreoHost.ProAssembly(cablingAssembly.Handle);
                        errorHandlingService.Logger.Debug(
                            "[LogicalSchema] Attempt 4 (fresh object instance): calling ImportNeutralwirelistCode on fresh cablingAssembly object while topLevelAssembly window remains active.");
                        int attempt4 = cablingDirectImporter.ImportNeutralwirelistCode(creoNwfPath);
                        errorHandlingService.Logger.Info(
                            $"[LogicalSchema] Attempt 4 result: code={attempt4} ({(attempt4 == 0 ? "OK" : "FAILED")}), " +
                            $"spoolCount={cablingAssembly.LogicalSpools.Count}, cableCount={cablingAssembly.LogicalCables.Count}.");
                    }
                }
            }

            // On failure the user-facing error is short, and the full wire list text goes to the
            // logger. On success the text is logged at trace level.
            if (!importSucceeded)
            {
                errorHandlingService.LogError("Failed to import logical schema");
                errorHandlingService.Logger.Error("Failed to import logical schema" + Environment.NewLine + tempCableNWFList);
            }
            else
            {
                errorHandlingService.Logger.Trace("Imported logical schema" + Environment.NewLine + tempCableNWFList);
            }
        }
        finally
        {
            // Restore the original window context.
            if (savedActiveAssembly != null)
                savedActiveAssembly.Display();
            // The finally block also runs when an import throws. The saved window is restored
            // before the windows created here are deleted.
            if (savedWindowId != -1)
            {
                var restoredWindow = new CreoApp.CreoHost.ProWindow(savedWindowId);
                restoredWindow.SetCurrent();
                restoredWindow.Activate();
            }

            // Delete any Creo windows we opened during this import.
            if (attempt1WindowWasCreated && attempt1Window != null)
                attempt1Window.Delete();
            // Deletes only windows that ProWindow.Create returned with a valid id.
            if (attempt2WindowWasCreated && attempt2Window != null)
                attempt2Window.Delete();

            errorHandlingService.Logger.Debug("[LogicalSchema] Window context restored after import.");
        }

        // Removes the temporary wire list once the import and window restore have completed.
        File.Delete(creoNwfPath);

        // A successful fallback returns 0 even though attempt 1 failed.
        return importSucceeded ? 0 : importResult;
    }

    /// <summary>
    /// Maps each distinct spool name from wires and cables to an uppercased, Creo-corrected
    /// physical name. Null collections count as empty. Distinct keeps the first spelling met, with
    /// wires before cables. Sorting case-insensitively and then ordinally makes the order
    /// deterministic. A physical name used by exactly one logical name and not yet reserved is kept
    /// as is. Every member of a colliding group gets a collision-safe name seeded by its logical
    /// name. For example, if two logical names correct to the same physical name, neither keeps the
    /// plain name.
    /// </summary>
    private static Dictionary<string, string> BuildNewCreoAsmSpoolNameMap(IHarnessDesign design)
    {
        var logicalNames = (design.Wires ?? Enumerable.Empty<Wire>())
            .Select(wire => wire.SpoolName)
            .Concat((design.Cables ?? Enumerable.Empty<Cable>()).Select(cable => cable.SpoolName))
            .Where(name => !string.IsNullOrEmpty(name))
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .OrderBy(name => name, StringComparer.OrdinalIgnoreCase)
            .ThenBy(name => name, StringComparer.Ordinal)
            .ToList();
        var entries = logicalNames
            .Select(logicalName => new
            {
                LogicalName = logicalName,
                PhysicalName = ChangeDetectionHelper.CorrectNameForCreo(logicalName).ToUpperInvariant(),
            })
            .ToList();

        var physicalNameMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        var reservedNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        foreach (var group in entries.GroupBy(name => name.PhysicalName, StringComparer.OrdinalIgnoreCase))
        {
            // Add runs only for single-entry groups. If the name was already reserved by an
            // earlier collision-safe name, the entry falls through to the collision path instead
            // of reusing it.
            if (group.Count() == 1 && reservedNames.Add(group.Key))
            {
                var entry = group.Single();
                physicalNameMap[entry.LogicalName] = entry.PhysicalName;
                continue;
            }

            foreach (var entry in group)
            {
                physicalNameMap[entry.LogicalName] = BuildCollisionSafeSpoolName(
                    entry.PhysicalName,
                    entry.LogicalName,
                    reservedNames);
            }
        }

        return physicalNameMap;
    }

    /// <summary>
    /// Identity map of the distinct wire and cable designators, compared case-insensitively, with
    /// wire spellings winning on case-only duplicates. Designators of wires inside cables are not
    /// included.
    /// </summary>
    private static Dictionary<string, string> BuildNewCreoAsmObjectNameMap(IHarnessDesign design)
    {
        var logicalDesignators = (design.Wires ?? Enumerable.Empty<Wire>())
            .Select(wire => wire.Designator)
            .Concat((design.Cables ?? Enumerable.Empty<Cable>()).Select(cable => cable.Designator))
            .Where(name => !string.IsNullOrEmpty(name))
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .ToList();
        return logicalDesignators.ToDictionary(
            designator => designator,
            designator => designator,
            StringComparer.OrdinalIgnoreCase);
    }
}

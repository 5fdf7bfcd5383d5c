/*
 * Wraps native host-library calls that designate connectors and that replace one connector
 * occurrence with another in a Creo harness assembly. Native reads return a status code plus out
 * values, or a line-oriented text report that ParseConnectorParameters turns into parameter rows.
 * ReadReplacementMapping combines a retirement readback, two cabling-context reads, that report
 * and the cabling coordinate-system names into one mapping status. When the status is
 * DESIGNATED_ENTRY_PORTS_MISSING and the pin table passes ReplacementPinTableBindable, the mapping
 * carries the checked pin-port pairs and the harness handle to ApplyReplacementPinRebind, which
 * reads the state again before it binds them. The Require, Retire, Regenerate and Save methods
 * turn native failures into InformationMessageException, and the cable checks reduce a length,
 * flags and completion readback to a boolean.
 */
using CreoApp.CreoHost;
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    static class Creo12ConnectorDesignator
    {
        /// <summary>
        /// Every import here uses the Cdecl convention and returns an int status; where this class
        /// checks that status, 0 is success and any other value is failure.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProConnectorWrapper_ReplacementSave")]
        private static extern int ProReplacementSave(IntPtr model);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "ProConnectorWrapper_ReplacementDeletionCheck")]
        private static extern int ProReplacementDeletionCheck(IntPtr assembly);

        /// <summary>
        /// Fills seven out values for the old occurrence id and the new path; ReadRetirementState
        /// passes 0 or 1 as the mode argument and ReadPhysicalRetirementState passes 2.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProAsmcompWrapper_ReplacementRetirementReadback")]
        private static extern int ProReplacementRetirementReadback(IntPtr assembly, int oldId, IntPtr newPath, int includeOldReferences, out int oldPresent, out int oldDesignated, out int newPresent, out int newDesignated, out int oldReferences, out int graphQueries, out int failedQuery);

        /// <summary>
        /// Called only from RetireOldPhysicalOccurrence, and only after a readback shows that the
        /// retirement is not yet complete.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "ProAsmcompWrapper_RetireReplacementOccurrence")]
        private static extern int ProRetireReplacementOccurrence(IntPtr assembly, int oldId, IntPtr newPath, string refDes);

        /// <summary>
        /// RequireHealthyCdo accepts the result only when both the return value and failedCount are
        /// 0.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "ProConnectorWrapper_ReplacementCdoState")]
        private static extern int ProReplacementCdoState(IntPtr assembly, out int failedCount);

        /// <summary>
        /// RegenerateReplacement needs the return value and both out statuses to be 0.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProConnectorWrapper_ReplacementRegenerate")]
        private static extern int ProReplacementRegenerate(IntPtr assembly, out int readStatus, out int regenerationStatus);

        /// <summary>
        /// Length, flags and completion are judged in ReadReplacementRoutedCable;
        /// ReadReplacementCableState passes them through unchecked.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProCableWrapper_ReplacementStateReadback")]
        private static extern int ProReplacementCableState(IntPtr cable, out double length, out int flags, out int complete);

        /// <summary>
        /// Writes a multi-line text report into the caller's buffer, bounded by capacity;
        /// ReadReplacementMapping passes a 65536-character builder and parses the text only when
        /// the return is 0.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "ProConnectorWrapper_ReplacementDesignationContextRead")]
        private static extern int ProReplacementDesignationContextRead(IntPtr harnessSolid, IntPtr newPath, StringBuilder arguments, int capacity);

        /// <summary>
        /// Returns six values besides its status; ReadReplacementCablingContext copies them one to
        /// one into a ReplacementCablingContext.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "ProConnectorWrapper_ReplacementCablingContextRead")]
        private static extern int ProReplacementCablingContextRead(IntPtr solid, IntPtr newPath, string refDes, out int connectorStatus, out int connectorValue, out int portsStatus, out int portsCount, out int pendingStatus, out int pendingMatches);

        /// <summary>
        /// The three arrays are parallel and each has pinCount entries; the string arrays are
        /// marshalled as arrays of wide-string pointers, and the only caller passes apply as 1.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "ProConnectorWrapper_BindReplacementPinTable")]
        private static extern int ProBindReplacementPinTable(
            IntPtr harness,
            IntPtr newPath,
            int[] pinIds,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr)] string[] logicalNames,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr)] string[] portNames,
            int pinCount,
            int apply);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProConnectorWrapper_ReplacementRefreshDisplay")]
        private static extern int ProReplacementRefreshDisplay(IntPtr model, out int windowStatus, out int repaintStatus);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "ProConnectorWrapper_Designate")]
        private static extern int ProConnectorDesignateDirect(IntPtr connector, string designator);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "ProConnectorWrapper_Undesignate")]
        private static extern int ProConnectorUndesignateNative(IntPtr connector);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "ProConnectorWrapper_CablingDesignate")]
        private static extern int ProCablingConnectorDesignate(IntPtr cablingAssembly, IntPtr connector, string designator, bool fromLogical);

        /// <summary>
        /// Returns the native status unchanged and throws nothing on failure, so the caller has to
        /// check the result.
        /// </summary>
        public static int Designate(ProConnector connector, string designator)
        {
            return ProConnectorDesignateDirect(connector.Handle, designator);
        }

        /// <summary>
        /// Same contract as Designate: the raw native status comes back to the caller.
        /// </summary>
        public static int Undesignate(ProConnector connector)
        {
            return ProConnectorUndesignateNative(connector.Handle);
        }

        /// <summary>
        /// A null cabling assembly is sent as IntPtr.Zero rather than rejected, while connector
        /// must not be null because its Handle is read directly; fromLogical is always true here.
        /// </summary>
        public static int DesignateFromLogical(ProAssembly cablingAssembly, ProConnector connector, string designator)
        {
            return ProCablingConnectorDesignate(cablingAssembly == null ? IntPtr.Zero : cablingAssembly.Handle, connector.Handle, designator, true);
        }

        /// <summary>
        /// One row of the designation report: a cardinality 0 row carries a single Type and Value,
        /// a cardinality 1 row carries named members, and the parser's reliability check accepts
        /// only these two shapes.
        /// </summary>
        private sealed class ConnectorParameter
        {
            public string Name { get; set; }
            public int Cardinality { get; set; }
            public int? Type { get; set; }
            public string Value { get; set; }
            /// <summary>
            /// Each member is (name, type code, value) in report order; PARAM_MEMBER index lines
            /// must arrive as 0, 1, 2 and so on to keep the readback reliable.
            /// </summary>
            public List<Tuple<string, int, string>> Members { get; } = new List<Tuple<string, int, string>>();
            public bool MembersStatusOk { get; set; }
            /// <summary>
            /// -1 means no PARAM_MEMBERS header has been seen for this row; a second header for the
            /// same row clears the parser's ok flag.
            /// </summary>
            public int MembersExpected { get; set; } = -1;
            /// <summary>
            /// Returns the value of the member whose name matches case-insensitively, or null if
            /// none does; SingleOrDefault throws on two matches, but the callers only reach this on
            /// Reliable readbacks, and Reliable requires distinct member names on cardinality 1
            /// rows.
            /// </summary>
            public string Member(string name) { return Members.SingleOrDefault(x => string.Equals(x.Item1, name, StringComparison.OrdinalIgnoreCase)) == null ? null : Members.SingleOrDefault(x => string.Equals(x.Item1, name, StringComparison.OrdinalIgnoreCase)).Item3; }
        }
        /// <summary>
        /// Reliable is set only by ParseConnectorParameters and stays false when the native read
        /// fails, while Ports is filled separately from the cabling coordinate-system names.
        /// </summary>
        private sealed class ConnectorParameterReadback { public bool Reliable { get; set; } public List<ConnectorParameter> Parameters { get; } = new List<ConnectorParameter>(); public List<string> Ports { get; } = new List<string>(); }

        /// <summary>
        /// ReadReplacementMapping checks for ERROR first, then the transient WAITING case, then
        /// report failure, identity, and finally pins and pending ownership.
        /// </summary>
        public enum ReplacementMappingStatus { VERIFIED, WAITING, DESIGNATED_ENTRY_PORTS_MISSING, ERROR }
        /// <summary>
        /// Starts as ERROR with -1 in every presence and designation field, so a read that fails
        /// early never looks verified; the internal members hand the checked rebind input to
        /// ApplyReplacementPinRebind.
        /// </summary>
        public sealed class ReplacementMappingState {
            public bool Verified { get { return Status == ReplacementMappingStatus.VERIFIED; } }
            public ReplacementMappingStatus Status { get; internal set; } = ReplacementMappingStatus.ERROR;
            public int OldId { get; internal set; }
            public int NewId { get; internal set; }
            public string ExpectedModelName { get; internal set; }
            /// <summary>
            /// Stays -1 until the retirement readback fills it; the mapping treats only 0 and 1 as
            /// a valid read.
            /// </summary>
            public int NewPresent { get; internal set; } = -1;
            public int OldPresent { get; internal set; } = -1;
            /// <summary>
            /// Takes the modern context's IsConnector only when its ConnectorStatus is 0, and keeps
            /// -1 otherwise.
            /// </summary>
            public int NewModernDesignated { get; internal set; } = -1;
            public string[] RequiredPins { get; internal set; } = Array.Empty<string>();
            /// <summary>
            /// Keyed by logical pin name, with the cable names assigned to that pin; logical names
            /// that occur on more than one SIGNAL row are left out.
            /// </summary>
            public System.Collections.Generic.IReadOnlyDictionary<string, string[]> PinCables { get; internal set; } = new System.Collections.Generic.Dictionary<string, string[]>();
            public string Error { get; internal set; } = string.Empty;
            /// <summary>
            /// Recorded so that ApplyReplacementPinRebind refuses to bind against any harness other
            /// than the one that was read.
            /// </summary>
            internal IntPtr HarnessHandle { get; set; }
            /// <summary>
            /// Filled only when RebindAllowed is true, and left empty otherwise.
            /// </summary>
            internal Tuple<string, string>[] RequiredPinPorts { get; set; } = Array.Empty<Tuple<string, string>>();
            internal bool RebindAllowed { get; set; }
            /// <summary>
            /// Equals RequiredPinPorts.Length at read time; ApplyReplacementPinRebind checks the
            /// two again before it binds.
            /// </summary>
            internal int PinCount { get; set; }
        }
        public sealed class ReplacementPinRebindResult
        {
            /// <summary>
            /// Becomes true only once every gate in ApplyReplacementPinRebind has passed and the
            /// bind call is about to be made.
            /// </summary>
            public bool Attempted { get; internal set; }
            /// <summary>
            /// -2 means no bind was attempted, -1 means an exception was caught, and any other
            /// value is the native bind return.
            /// </summary>
            public int ApplyCode { get; internal set; } = -2;
            public string Error { get; internal set; } = string.Empty;
        }
        /// <summary>
        /// Each status field starts at int.MinValue + 1 and each value at -1, so fields the native
        /// read never set stay visible; IsRecognized needs both the read status and the connector
        /// status at 0 and IsConnector at 1.
        /// </summary>
        public sealed class ReplacementCablingContext { public bool IsRecognized { get { return ReadStatus == 0 && ConnectorStatus == 0 && IsConnector == 1; } } public int ReadStatus { get; set; } = -2147483647; public int ConnectorStatus { get; set; } = -2147483647; public int IsConnector { get; set; } = -1; public int PortsStatus { get; set; } = -2147483647; public int PortsCount { get; set; } = -1; public int PendingStatus { get; set; } = -2147483647; public int PendingMatches { get; set; } = -1; }

        /// <summary>
        /// Reads the new occurrence in the harness and the pending state in the logical owner,
        /// parses the designation report, and ranks the results into one status. Nothing here
        /// changes the model. A non-null Error goes with ERROR, or with
        /// DESIGNATED_ENTRY_PORTS_MISSING when the pin table cannot be bound.
        /// </summary>
        public static ReplacementMappingState ReadReplacementMapping(
            ProAssembly harnessSolid,
            ProAssembly logicalOwner,
            string refDes,
            int oldId,
            int newId,
            string expectedModelName,
            IEnumerable<Tuple<string, string>> requiredPinPorts)
        {
            // Status keeps its ERROR default on every branch below that sets only Error.
            ReplacementMappingState result = new ReplacementMappingState { OldId = oldId, NewId = newId, ExpectedModelName = expectedModelName };
            try
            {
                result.HarnessHandle = harnessSolid.Handle;
                // Addresses the new connector as a one-level path holding newId inside
                // harnessSolid, and disposes it when the method ends.
                using (ProConnector newPath = new ProConnector(harnessSolid, new int[] { newId }))
                {
                    // A null list becomes empty; Distinct uses tuple value equality, so exact
                    // duplicate pairs collapse, but pairs that differ only in letter case both
                    // stay.
                    Tuple<string, string>[] required = (requiredPinPorts ?? Enumerable.Empty<Tuple<string, string>>()).Distinct().ToArray();
                    // An empty list counts as invalid, so a caller that passes no required pins
                    // always gets ERROR.
                    bool pinIdentitiesValid = required.Length > 0 && required.All(pinPort => pinPort != null && !string.IsNullOrWhiteSpace(pinPort.Item1) && !string.IsNullOrWhiteSpace(pinPort.Item2));
                    // For display only; for example ("3", "P1") becomes "3->P1" and a null entry
                    // becomes INVALID.
                    result.RequiredPins = required.Select(pinPort => pinPort == null ? "INVALID" : pinPort.Item1 + "->" + pinPort.Item2).ToArray();
                    // The mode 2 readback copies only presence and query fields, which is why
                    // NewModernDesignated comes from the cabling context below and not from this
                    // state.
                    ReplacementRetirementState retirement = ReadPhysicalRetirementState(harnessSolid, newPath, oldId);
                    result.NewPresent = retirement.NewPresent;
                    result.OldPresent = retirement.OldPresent;
                    // The harness read supplies designation and port status for the new path, and
                    // the logical-owner read supplies its pending matches.
                    ReplacementCablingContext modern = ReadReplacementCablingContext(harnessSolid, newPath, refDes);
                    result.NewModernDesignated = modern.ConnectorStatus == 0 ? modern.IsConnector : -1;
                    ReplacementCablingContext pending = ReadReplacementCablingContext(logicalOwner, newPath, refDes);
                    int pendingCountStatus = -2147483647;
                    int pendingPorts = -1;
                    // The logical connector count is read only when the pending status is -1;
                    // otherwise the count status keeps its sentinel and the pending state cannot
                    // count as cleanly cleared.
                    if (pending.PendingStatus == -1)
                    {
                        pendingCountStatus = logicalOwner.LogicalConnectorsGetCount(out pendingPorts);
                    }
                    // Example: PendingStatus -1, PendingMatches 0, count status -1 and 0 logical
                    // connectors count as cleared, with 0 effective matches; with 2 logical
                    // connectors left it is not cleared and readerContractValid fails.
                    bool pendingCleanlyCleared = pending.PendingStatus == -1 && pending.PendingMatches <= 0 && pendingCountStatus == -1 && pendingPorts == 0;
                    int effectivePendingMatches = pendingCleanlyCleared ? 0 : pending.PendingMatches;
                    // Needs the logical-owner read to succeed with no effective matches, either
                    // reported directly with status 0 or through the cleared case above.
                    bool noPendingOwnership = pending.ReadStatus == 0 && effectivePendingMatches == 0 && (pending.PendingStatus == 0 || pendingCleanlyCleared);

                    ConnectorParameterReadback physical = new ConnectorParameterReadback();
                    StringBuilder args = new StringBuilder(65536);
                    // The builder's capacity is passed so that the native side stays within the
                    // buffer; on a non-zero status nothing is parsed and physical.Reliable stays
                    // false.
                    int physicalStatus = ProReplacementDesignationContextRead(harnessSolid.Handle, newPath.Handle, args, args.Capacity);
                    if (physicalStatus == 0)
                    {
                        // Splits on both CRLF and LF and keeps empty lines; the parser ignores any
                        // line it does not recognise.
                        ParseConnectorParameters(args.ToString().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None), physical);
                    }
                    // Entry-port names are gathered only for a recognized connector with port
                    // status 0, and each coordinate-system item is disposed right after its name
                    // is read.
                    if (modern.IsRecognized && modern.PortsStatus == 0)
                    {
                        foreach (ProGeometryItem csys in newPath.CablingCoordinateSystems(harnessSolid.Handle))
                        {
                            using (csys) { physical.Ports.Add(csys.ModelItemName); }
                        }
                    }
                    // Both scalars are null unless the readback is reliable and holds exactly one
                    // cardinality 0 row of that name with type 51.
                    string actualRef = ConnectorScalar(physical, "REF_DES");
                    string modelName = ConnectorScalar(physical, "MODEL_NAME");
                    result.PinCables = ReplacementPinCables(physical);
                    // The pin checks run only when the required pairs are well formed, because
                    // ReplacementPinsResolve dereferences every pair.
                    bool pinsResolved = pinIdentitiesValid && ReplacementPinsResolve(physical, modern, required);
                    bool identityMatches = actualRef != null && modelName != null &&
                        string.Equals(actualRef, refDes, StringComparison.OrdinalIgnoreCase) &&
                        string.Equals(modelName, expectedModelName, StringComparison.OrdinalIgnoreCase);
                    // Old still present, new absent, new not yet designated, or pending matches
                    // still reported in the logical owner: each means the replacement is still in
                    // progress.
                    bool transient = result.OldPresent == 1 || result.NewPresent == 0 || result.NewModernDesignated == 0 ||
                        (pending.ReadStatus == 0 && pending.PendingStatus == 0 && pending.PendingMatches > 0);

                    // Every reader must have returned 0 and every flag must be 0 or 1; any other
                    // value, including a sentinel that was never overwritten, sends the mapping to
                    // ERROR.
                    bool readerContractValid = retirement.ReadStatus == 0
                        && (result.OldPresent == 0 || result.OldPresent == 1)
                        && (result.NewPresent == 0 || result.NewPresent == 1)
                        && modern.ReadStatus == 0 && modern.ConnectorStatus == 0
                        && (modern.IsConnector == 0 || modern.IsConnector == 1)
                        && pending.ReadStatus == 0 && (pending.PendingStatus == 0 || pendingCleanlyCleared)
                        && (effectivePendingMatches == 0 || effectivePendingMatches == 1);
                    // The order matters: a transient state returns WAITING before the report's
                    // reliability is judged, so an unreadable report during an unfinished
                    // replacement does not become ERROR. PortsStatus -4 passes the report check
                    // here, but ReplacementPinsResolve needs 0, so -4 can reach
                    // DESIGNATED_ENTRY_PORTS_MISSING at best.
                    if (!readerContractValid || !pinIdentitiesValid)
                    {
                        result.Error = "The connector mapping readers or required pin identities are unavailable.";
                    }
                    else if (transient)
                    {
                        result.Status = ReplacementMappingStatus.WAITING;
                    }
                    else if (physicalStatus != 0 || !physical.Reliable || (modern.PortsStatus != 0 && modern.PortsStatus != -4))
                    {
                        result.Error = "The designated connector parameter or entry-port collection failed.";
                    }
                    else if (!identityMatches)
                    {
                        result.Status = ReplacementMappingStatus.WAITING;
                    }
                    else if (pinsResolved && noPendingOwnership)
                    {
                        result.Status = ReplacementMappingStatus.VERIFIED;
                    }
                    else if (noPendingOwnership)
                    {
                        result.Status = ReplacementMappingStatus.DESIGNATED_ENTRY_PORTS_MISSING;
                    }
                    else
                    {
                        result.Status = ReplacementMappingStatus.WAITING;
                    }
                    // Only this status can yield a rebind, and only after the pin table has been
                    // checked against the parsed report.
                    if (result.Status == ReplacementMappingStatus.DESIGNATED_ENTRY_PORTS_MISSING)
                    {
                        string rebindReason;
                        result.RebindAllowed = ReplacementPinTableBindable(physical, required, out rebindReason);
                        result.RequiredPinPorts = result.RebindAllowed ? required : Array.Empty<Tuple<string, string>>();
                        result.PinCount = result.RequiredPinPorts.Length;
                        if (!result.RebindAllowed)
                        {
                            result.Error = rebindReason;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, including one from the native calls or the path constructor,
                // resets to ERROR and withdraws any rebind permission set so far.
                result.Status = ReplacementMappingStatus.ERROR;
                result.RebindAllowed = false;
                result.Error = "The connector mapping readers or required pin identities are unavailable.";
            }
            return result;
        }

        /// <summary>
        /// Binds the required pin table to entry ports on the new connector, but only for a mapping
        /// that ReadReplacementMapping allowed, on the same harness, with a fresh readback that
        /// still agrees. Otherwise it returns a result with Attempted false and ApplyCode -2.
        /// </summary>
        public static ReplacementPinRebindResult ApplyReplacementPinRebind(ProAssembly harnessSolid, ReplacementMappingState mapping, bool sessionValid)
        {
            ReplacementPinRebindResult result = new ReplacementPinRebindResult();
            // Every gate repeats a condition from the read: a valid session, permission, the right
            // status, a non-empty pin list of the recorded length, the same harness handle (a null
            // harness compares unequal), and old 0, new 1 and designated 1.
            if (sessionValid && mapping != null && mapping.RebindAllowed &&
                mapping.Status == ReplacementMappingStatus.DESIGNATED_ENTRY_PORTS_MISSING && mapping.RequiredPinPorts.Length != 0 &&
                mapping.RequiredPinPorts.Length == mapping.PinCount &&
                mapping.HarnessHandle == harnessSolid?.Handle && mapping.NewPresent == 1 && mapping.OldPresent == 0 && mapping.NewModernDesignated == 1)
            {
            }
            else
            {
                return result;
            }
            try
            {
                using (ProConnector newPath = new ProConnector(harnessSolid, new int[] { mapping.NewId }))
                {
                    // Reads the retirement state again in mode 0, so the presence and designation
                    // checks use current values rather than the ones cached in mapping.
                    ReplacementRetirementState retirement = ReadRetirementState(harnessSolid, newPath, mapping.OldId);
                    ProModel model;
                    // The model of the new occurrence must still carry the expected name; using
                    // also accepts a null model when the lookup fails.
                    int modelStatus = newPath.ModelGet(out model);
                    using (model)
                    {
                        if (retirement.ReadStatus != 0 || retirement.OldPresent != 0 || retirement.NewPresent != 1 || retirement.NewDesignated != 1 ||
                            modelStatus != 0 || model == null || !string.Equals(model.ModelName, mapping.ExpectedModelName, StringComparison.OrdinalIgnoreCase))
                        {
                            return result;
                        }
                    }
                    Tuple<string, string>[] pins = mapping.RequiredPinPorts;
                    // int.Parse cannot throw here, because ReplacementPinTableBindable accepted
                    // only canonical positive integers; for example "07" was already rejected,
                    // since 7 prints back as "7".
                    int[] pinIds = pins.Select(pin => int.Parse(pin.Item1)).ToArray();
                    // The logical names sent are the same pin-id strings, which matches the rule
                    // that any logical name must equal the pin id exactly.
                    string[] logicalNames = pins.Select(pin => pin.Item1).ToArray();
                    string[] portNames = pins.Select(pin => pin.Item2).ToArray();
                    // Set before the native call, so an exception raised by the bind still reports
                    // Attempted true, with ApplyCode -1.
                    result.Attempted = true;
                    result.ApplyCode = ProBindReplacementPinTable(harnessSolid.Handle, newPath.Handle, pinIds, logicalNames, portNames, pins.Length, 1);
                }
            }
            catch (Exception)
            {
                result.Error = "The designated connector parameters are unavailable.";
                result.ApplyCode = -1;
            }
            return result;
        }

        /// <summary>
        /// Decides whether the required pins can be bound in three passes: the required list must
        /// be unique, the existing rows must not conflict with it, and every required port must
        /// have exactly one entry-port row. The first failure returns false with a reason for the
        /// user.
        /// </summary>
        private static bool ReplacementPinTableBindable(ConnectorParameterReadback physical, Tuple<string, string>[] required, out string reason)
        {
            reason = string.Empty;
            if (!physical.Reliable || required.Length == 0)
            {
                reason = "The designated connector parameters are unavailable.";
                return false;
            }
            Dictionary<int, Tuple<string, string>> expected = new Dictionary<int, Tuple<string, string>>();
            foreach (Tuple<string, string> pin in required)
            {
                int id;
                // Each id must be a positive integer that prints back to the same text, and
                // neither the id nor the port name may repeat; for example ("3", "A") with ("4",
                // "a") fails, because port names are compared ignoring case.
                if (!int.TryParse(pin.Item1, out id) || id <= 0 || id.ToString() != pin.Item1 ||
                    expected.ContainsKey(id) ||
                    expected.Values.Any(other => string.Equals(other.Item2, pin.Item2, StringComparison.OrdinalIgnoreCase)))
                {
                    reason = "Pin '" + pin.Item1 + "' has no unique numeric identity for entry-port completion.";
                    return false;
                }
                expected.Add(id, pin);
            }
            HashSet<string> assignedPins = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // Only cardinality 1 rows named SIGNAL, PIN_NAME or PIN_ASSIGN are checked, and each
            // of them must carry a readable PIN_ID.
            foreach (ConnectorParameter row in physical.Parameters.Where(row => row.Cardinality == 1))
            {
                bool signal = string.Equals(row.Name, "SIGNAL", StringComparison.OrdinalIgnoreCase);
                bool pinName = string.Equals(row.Name, "PIN_NAME", StringComparison.OrdinalIgnoreCase);
                bool pinAssign = string.Equals(row.Name, "PIN_ASSIGN", StringComparison.OrdinalIgnoreCase);
                if (!signal && !pinName && !pinAssign) { continue; }
                int? pinId = ReplacementRowPinId(row);
                if (!pinId.HasValue)
                {
                    reason = "A " + row.Name + " row has no readable PIN_ID.";
                    return false;
                }
                Tuple<string, string> pin;
                if (!expected.TryGetValue(pinId.Value, out pin))
                {
                    // SIGNAL and PIN_NAME rows for pins outside the required list are ignored, but
                    // a PIN_ASSIGN row on such a pin fails, because a wire would be left on a pin
                    // the new connector lacks.
                    if (!pinAssign) { continue; }
                    reason = string.Format("A wire is assigned to pin {0}, which the NEW connector does not have.", pinId.Value);
                    return false;
                }
                // A PIN_ASSIGN row on a required pin needs no further check.
                if (!pinAssign)
                {
                    // The key joins the row name and the pin id, for example "SIGNAL:3", so each
                    // pin may have one SIGNAL row and one PIN_NAME row but never two of the same
                    // kind.
                    if (!assignedPins.Add(row.Name + ":" + pinId.Value))
                    {
                        reason = string.Format("Pin {0} has more than one {1} row.", pinId.Value, row.Name);
                        return false;
                    }

                    // SIGNAL rows keep the logical name in LOGICAL_NAME and PIN_NAME rows in
                    // PIN_NAME; a missing one is accepted, and one that is present must be the
                    // only type 51 member of that name and equal the pin id exactly.
                    string logicalMemberName = signal ? "LOGICAL_NAME" : "PIN_NAME";
                    string logicalName = row.Member(logicalMemberName);
                    if (logicalName != null && (!ReplacementRowTypedMember(row, logicalMemberName, 51) ||
                        !string.Equals(logicalName, pin.Item1, StringComparison.Ordinal)))
                    {
                        reason = string.Format("Pin {0} carries logical pin '{1}'.", pinId.Value, logicalName);
                        return false;
                    }
                    string portName = signal ? row.Member("ENTRY_PORT") : null;
                    // The typed-member checks fail when ENTRY_PORT is missing, so portName is
                    // known to be non-null before its Length is read; an empty port name is
                    // accepted, and a non-empty one must match the required port, ignoring case.
                    if (signal && (!ReplacementRowTypedMember(row, "ENTRY_PORT", 51) ||
                        !ReplacementRowTypedMember(row, "DESIGNATED_ENTRY_PORT", 51) ||
                        (portName.Length > 0 && !string.Equals(portName, pin.Item2, StringComparison.OrdinalIgnoreCase))))
                    {
                        reason = string.Format("Pin {0} is bound to entry port '{1}'.", pinId.Value, portName);
                        return false;
                    }
                }
            }
            // Each required port must have exactly one ENTRY_PORT row whose CSYS_NAME matches, and
            // that row needs a single type 51 CSYS_NAME and a single type 53
            // DESIGNATED_ENTRY_PORT.
            foreach (Tuple<string, string> pin in expected.Values)
            {
                ConnectorParameter[] csys = physical.Parameters.Where(row => row.Cardinality == 1 &&
                    string.Equals(row.Name, "ENTRY_PORT", StringComparison.OrdinalIgnoreCase) &&
                    string.Equals(row.Member("CSYS_NAME"), pin.Item2, StringComparison.OrdinalIgnoreCase)).ToArray();
                if (csys.Length != 1 || !ReplacementRowTypedMember(csys[0], "CSYS_NAME", 51) ||
                    !ReplacementRowTypedMember(csys[0], "DESIGNATED_ENTRY_PORT", 53))
                {
                    reason = "Entry port '" + pin.Item2 + "' has no single entry-port row on the NEW connector.";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the pin id only when the row has exactly one PIN_ID member, of type 51 or 52,
        /// whose value parses as an int; otherwise null.
        /// </summary>
        private static int? ReplacementRowPinId(ConnectorParameter row)
        {
            Tuple<string, int, string>[] pinIds = row.Members.Where(member => string.Equals(member.Item1, "PIN_ID", StringComparison.OrdinalIgnoreCase)).ToArray();
            int id;
            return pinIds.Length == 1 && (pinIds[0].Item2 == 51 || pinIds[0].Item2 == 52) && int.TryParse(pinIds[0].Item3, out id) ?
                id : null;
        }

        /// <summary>
        /// True only when exactly one member has this name and type, so both a missing member and a
        /// duplicate one fail.
        /// </summary>
        private static bool ReplacementRowTypedMember(ConnectorParameter row, string name, int type)
        {
            return row.Members.Count(member => string.Equals(member.Item1, name, StringComparison.OrdinalIgnoreCase) && member.Item2 == type) == 1;
        }

        /// <summary>
        /// Maps each SIGNAL row's logical name (LOGICAL_NAME, or else the pin id as text) to the
        /// non-empty CABLE_NAME values of the PIN_ASSIGN rows on the same pin id. For example, two
        /// SIGNAL rows that both resolve to "5" remove key "5" entirely rather than keeping either
        /// list. An unreliable readback gives an empty map.
        /// </summary>
        private static Dictionary<string, string[]> ReplacementPinCables(ConnectorParameterReadback physical)
        {
            Dictionary<string, string[]> cables = new Dictionary<string, string[]>(StringComparer.Ordinal);
            if (!physical.Reliable) { return cables; }
            HashSet<string> ambiguous = new HashSet<string>(StringComparer.Ordinal);
            foreach (ConnectorParameter signal in physical.Parameters.Where(row => row.Cardinality == 1 && string.Equals(row.Name, "SIGNAL", StringComparison.OrdinalIgnoreCase)))
            {
                int? id = ReplacementRowPinId(signal);
                string logical = signal.Member("LOGICAL_NAME") ?? (id.HasValue ? id.Value.ToString() : null);
                if (!id.HasValue || string.IsNullOrEmpty(logical)) { continue; }
                if (cables.ContainsKey(logical)) { ambiguous.Add(logical); }
                // The id is known to be non-null here; the extra null check keeps PIN_ASSIGN rows
                // without a readable PIN_ID from matching through GetValueOrDefault's 0.
                cables[logical] = physical.Parameters.Where(row =>
                        row.Cardinality == 1 && string.Equals(row.Name, "PIN_ASSIGN", StringComparison.OrdinalIgnoreCase) &&
                        ReplacementRowPinId(row).GetValueOrDefault() == id.GetValueOrDefault() && ReplacementRowPinId(row) != null)
                    .Select(row => row.Member("CABLE_NAME"))
                    .Where(name => !string.IsNullOrEmpty(name))
                    .ToArray();
            }
            foreach (string ambiguousPin in ambiguous) { cables.Remove(ambiguousPin); }
            return cables;
        }

        /// <summary>
        /// For each required (logical, port) pair, exactly one SIGNAL row must be keyed to the
        /// logical name (LOGICAL_NAME, or PIN_ID when that is missing), and exactly one SIGNAL row
        /// must also carry typed ENTRY_PORT and PIN_ID members, the matching port, a non-blank
        /// PIN_ID and a DESIGNATED_ENTRY_PORT of TRUE.
        /// </summary>
        private static bool ReplacementSignalsResolve(ConnectorParameterReadback physical, Tuple<string, string>[] required)
        {
            return physical.Reliable && required.All(pinPort =>
                physical.Parameters.Count(row => string.Equals(row.Name, "SIGNAL", StringComparison.OrdinalIgnoreCase) && row.Cardinality == 1 && string.Equals(row.Member("LOGICAL_NAME") ?? row.Member("PIN_ID"), pinPort.Item1, StringComparison.Ordinal)) == 1 &&
                physical.Parameters.Count(row => string.Equals(row.Name, "SIGNAL", StringComparison.OrdinalIgnoreCase) && row.Cardinality == 1 &&
                    row.Members.Any(member => string.Equals(member.Item1, "ENTRY_PORT", StringComparison.OrdinalIgnoreCase) && member.Item2 == 51) &&
                    row.Members.Any(member => string.Equals(member.Item1, "PIN_ID", StringComparison.OrdinalIgnoreCase) && (member.Item2 == 51 || member.Item2 == 52)) &&
                    string.Equals(row.Member("ENTRY_PORT"), pinPort.Item2, StringComparison.OrdinalIgnoreCase) &&
                    string.Equals(row.Member("LOGICAL_NAME") ?? row.Member("PIN_ID"), pinPort.Item1, StringComparison.Ordinal) &&
                    (!row.Members.Any(member => string.Equals(member.Item1, "LOGICAL_NAME", StringComparison.OrdinalIgnoreCase)) ||
                    row.Members.Any(member => string.Equals(member.Item1, "LOGICAL_NAME", StringComparison.OrdinalIgnoreCase) && member.Item2 == 51)) &&
                    !string.IsNullOrWhiteSpace(row.Member("PIN_ID")) &&
                    row.Members.Any(member => string.Equals(member.Item1, "DESIGNATED_ENTRY_PORT", StringComparison.OrdinalIgnoreCase) && member.Item2 == 51) &&
                    string.Equals(row.Member("DESIGNATED_ENTRY_PORT"), "TRUE", StringComparison.OrdinalIgnoreCase)) == 1);
        }

        /// <summary>
        /// Adds two things to the signal check: the port status must be 0, and every required port
        /// name must be among the coordinate-system names collected into Ports, compared ignoring
        /// case.
        /// </summary>
        private static bool ReplacementPinsResolve(ConnectorParameterReadback physical, ReplacementCablingContext modern, Tuple<string, string>[] required)
        {
            return modern.PortsStatus == 0 && ReplacementSignalsResolve(physical, required) && required.All(pinPort => physical.Ports.Distinct(StringComparer.OrdinalIgnoreCase).Contains(pinPort.Item2, StringComparer.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Passes the native cable readback through without judging it; ReadReplacementRoutedCable
        /// holds the validity rules.
        /// </summary>
        public static int ReadReplacementCableState(ProCable cable, out double length, out int flags, out int complete)
        {
            return ProReplacementCableState(cable.Handle, out length, out flags, out complete);
        }

        /// <summary>
        /// Returns null unless the readback is reliable and holds exactly one row of that name with
        /// cardinality 0 and type 51, so a missing or repeated name reads as absent.
        /// </summary>
        private static string ConnectorScalar(ConnectorParameterReadback read, string name)
        {
            var values = read.Parameters.Where(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase)).ToArray();
            return read.Reliable && values.Length == 1 && values[0].Cardinality == 0 && values[0].Type == 51 ? values[0].Value : null;
        }
        /// <summary>
        /// Parses the report line by line: PARAM_COUNT gives the expected row count, each PARAM
        /// line opens a row, and PARAM_VALUE or PARAM_MEMBERS and PARAM_MEMBER lines fill the
        /// current row. The ok flag collects every per-line check. Lines that match no pattern, or
        /// that name a row before any PARAM line, are ignored.
        /// </summary>
        private static void ParseConnectorParameters(string[] lines, ConnectorParameterReadback result)
        {
            int expected = -1; int collections = 0, freeCount = 0; bool ok = true; ConnectorParameter current = null;
            foreach (string line in lines)
            {
                Match m;
                // Checked on its own before the chain, so the number of collection lines is
                // counted even though no other pattern can match the same line.
                if ((m = Regex.Match(line, "^PARAM_COLLECT code=(-?\\d+)")).Success) { collections++; ok &= m.Groups[1].Value == "0"; }
                // The limit=256 text must match exactly, or the line is ignored and expected stays
                // -1, which fails the final check; a second count line clears ok.
                if ((m = Regex.Match(line, "^PARAM_COUNT code=(-?\\d+) count=(-?\\d+) limit=256$")).Success) { ok &= expected == -1 && m.Groups[1].Value == "0"; expected = int.Parse(m.Groups[2].Value); }
                else if ((m = Regex.Match(line, "^PARAM index=(\\d+) name=(.*?) cardinality=(\\d+)$")).Success) { ok &= int.Parse(m.Groups[1].Value) == result.Parameters.Count; current = new ConnectorParameter { Name = m.Groups[2].Value, Cardinality = int.Parse(m.Groups[3].Value) }; result.Parameters.Add(current); }
                else if ((m = Regex.Match(line, "^PARAM_VALUE type=(-?\\d+) value=(.*)$")).Success && current != null) { ok &= current.Type == null; current.Type = int.Parse(m.Groups[1].Value); current.Value = m.Groups[2].Value; }
                else if ((m = Regex.Match(line, "^PARAM_MEMBERS code=(-?\\d+) count=(-?\\d+) limit=256$")).Success && current != null) { ok &= current.MembersExpected == -1; current.MembersStatusOk = m.Groups[1].Value == "0"; current.MembersExpected = int.Parse(m.Groups[2].Value); }
                else if ((m = Regex.Match(line, "^PARAM_MEMBER index=(\\d+) name=(.*?) type=(-?\\d+) value=(.*)$")).Success && current != null) { ok &= int.Parse(m.Groups[1].Value) == current.Members.Count; current.Members.Add(Tuple.Create(m.Groups[2].Value, int.Parse(m.Groups[3].Value), m.Groups[4].Value)); }
                else if ((m = Regex.Match(line, "^PARAM_FREE code=(-?\\d+)$")).Success) { freeCount++; ok &= m.Groups[1].Value == "0"; }
            }
            // Needs exactly one collection line and one free line, both with code 0, a count from
            // 0 to 256 that equals the number of rows, and rows of the right shape. For example,
            // count=2 with two cardinality 0 rows, each with one PARAM_VALUE, is reliable; a
            // cardinality 2 row never is.
            result.Reliable = ok && collections == 1 && freeCount == 1 && expected >= 0 && expected <= 256 && result.Parameters.Count == expected &&
                result.Parameters.All(x => x.Cardinality == 0 ? x.Type != null :
                    x.Cardinality == 1 && x.MembersStatusOk && x.MembersExpected >= 0 && x.MembersExpected <= 256 && x.Members.Count == x.MembersExpected && x.Members.Select(y => y.Item1).Distinct(StringComparer.OrdinalIgnoreCase).Count() == x.Members.Count);
        }
        /// <summary>
        /// A null model is sent as IntPtr.Zero. If the call throws, every field keeps its initial
        /// sentinel, so IsRecognized is false and ReadReplacementMapping's contract check fails.
        /// </summary>
        public static ReplacementCablingContext ReadReplacementCablingContext(ProAssembly model, ProConnector newPath, string refDes)
        {
            ReplacementCablingContext result = new ReplacementCablingContext();
            try
            {
                int connectorStatus, value, portsStatus, portsCount, pendingStatus, matches;
                result.ReadStatus = ProReplacementCablingContextRead(model == null ? IntPtr.Zero : model.Handle, newPath.Handle, refDes, out connectorStatus, out value, out portsStatus, out portsCount, out pendingStatus, out matches);
                result.ConnectorStatus = connectorStatus;
                result.IsConnector = value;
                result.PortsStatus = portsStatus;
                result.PortsCount = portsCount;
                result.PendingStatus = pendingStatus;
                result.PendingMatches = matches;
            }
            catch (Exception)
            {
                return result;
            }
            return result;
        }
        public static void RequireDeletionOwnership(ProAssembly assembly)
        {
            // Any non-zero native result stops the caller with an exception that asks the user to
            // reload the saved design.
            if (ProReplacementDeletionCheck(assembly.Handle) != 0) { throw new InformationMessageException("Connector removal could not be verified. Reload the saved design before retrying."); }
        }
        public static void RequireHealthyCdo(ProAssembly assembly)
        {
            int failedCount;
            if (ProReplacementCdoState(assembly.Handle, out failedCount) != 0 || failedCount != 0)
            {
                throw new InformationMessageException("Cabling Data could not be validated. Reload the saved design before retrying.");
            }
        }
        /// <summary>
        /// PhysicalRetirementComplete needs both presence and designation, while
        /// PhysicalOccurrenceRetirementComplete needs only old absent and new present.
        /// </summary>
        public sealed class ReplacementRetirementState
        {
            public int ReadStatus { get; set; }
            public int OldPresent { get; set; } = -1;
            public int OldDesignated { get; set; } = -1;
            public int NewPresent { get; set; } = -1;
            public int NewDesignated { get; set; } = -1;
            public int OldReferences { get; set; } = -1;
            /// <summary>
            /// Defaults to 0 rather than -1; RequireRetirementPostconditions needs a positive
            /// count.
            /// </summary>
            public int GraphQueries { get; set; }
            public int FailedQuery { get; set; } = -1;
            public bool PhysicalRetirementComplete
            {
                get { return ReadStatus == 0 && OldPresent == 0 && OldDesignated == 0 && NewPresent == 1 && NewDesignated == 1; }
            }
            public bool PhysicalOccurrenceRetirementComplete
            {
                get { return ReadStatus == 0 && OldPresent == 0 && NewPresent == 1; }
            }
        }
        /// <summary>
        /// Copies all seven readback values; includeOldReferences becomes mode 1 or 0.
        /// </summary>
        public static ReplacementRetirementState ReadRetirementState(ProAssembly assembly, ProConnector newPath, int oldId, bool includeOldReferences = false)
        {
            int oldPresent, oldDesignated, newPresent, newDesignated, oldReferences, graphQueries, failedQuery;
            int status = ProReplacementRetirementReadback(assembly.Handle, oldId, newPath.Handle, includeOldReferences ? 1 : 0, out oldPresent, out oldDesignated, out newPresent, out newDesignated, out oldReferences, out graphQueries, out failedQuery);
            return new ReplacementRetirementState { ReadStatus = status, OldPresent = oldPresent, OldDesignated = oldDesignated, NewPresent = newPresent, NewDesignated = newDesignated, OldReferences = oldReferences, GraphQueries = graphQueries, FailedQuery = failedQuery };
        }
        public static void RequireRetirementPostconditions(ProAssembly assembly, ProConnector newPath, string refDes, int oldId)
        {
            // Reads with old references included and needs full retirement, no old references
            // left, at least one graph query and a FailedQuery of 0.
            ReplacementRetirementState state = ReadRetirementState(assembly, newPath, oldId, true);
            if (!state.PhysicalRetirementComplete || state.OldReferences != 0 || state.GraphQueries <= 0 || state.FailedQuery != 0) { throw new InformationMessageException("Connector replacement '" + refDes + "' could not be verified. Reload the saved design before retrying."); }
        }
        /// <summary>
        /// Mode 2 readback that copies only ReadStatus, OldPresent, NewPresent and FailedQuery, so
        /// OldDesignated and NewDesignated stay -1 and PhysicalRetirementComplete is always false
        /// on this result; callers use PhysicalOccurrenceRetirementComplete.
        /// </summary>
        public static ReplacementRetirementState ReadPhysicalRetirementState(ProAssembly assembly, ProConnector newPath, int oldId)
        {
            int oldPresent, oldDesignated, newPresent, newDesignated, oldReferences, graphQueries, failedQuery;
            int status = ProReplacementRetirementReadback(assembly.Handle, oldId, newPath.Handle, 2, out oldPresent, out oldDesignated, out newPresent, out newDesignated, out oldReferences, out graphQueries, out failedQuery);
            return new ReplacementRetirementState { ReadStatus = status, OldPresent = oldPresent, NewPresent = newPresent, FailedQuery = failedQuery };
        }
        /// <summary>
        /// Can be called again without harm: when the old occurrence is already gone it returns the
        /// first readback without calling the retire entry point; otherwise it retires and then
        /// confirms with a second readback.
        /// </summary>
        public static ReplacementRetirementState RetireOldPhysicalOccurrence(ProAssembly assembly, ProConnector newPath, string refDes, int oldId)
        {
            ReplacementRetirementState initial = ReadPhysicalRetirementState(assembly, newPath, oldId);
            // The new occurrence must be present and the old flag must be a valid 0 or 1 before
            // any change is tried.
            if (initial.ReadStatus != 0 || initial.NewPresent != 1 || (initial.OldPresent != 0 && initial.OldPresent != 1))
            {
                throw new InformationMessageException("The replacement for connector '" + refDes + "' could not be verified. Reload the saved design before retrying.");
            }
            if (initial.PhysicalOccurrenceRetirementComplete) { return initial; }
            int retireStatus = ProRetireReplacementOccurrence(assembly.Handle, oldId, newPath.Handle, refDes);
            ReplacementRetirementState final = ReadPhysicalRetirementState(assembly, newPath, oldId);
            // Both the retire status and the re-read must succeed, so a zero return that leaves
            // the old occurrence in place still throws.
            if (retireStatus != 0 || !final.PhysicalOccurrenceRetirementComplete)
            {
                throw new InformationMessageException("Connector '" + refDes + "' could not be removed safely. Reload the saved design before retrying.");
            }
            return final;
        }
        /// <summary>
        /// Regeneration needs three zero statuses; the cabling-data check runs afterwards unless
        /// the caller turns it off.
        /// </summary>
        public static void RegenerateReplacement(ProAssembly assembly, bool requireHealthyCdo = true)
        {
            int readStatus, regenerationStatus;
            if (ProReplacementRegenerate(assembly.Handle, out readStatus, out regenerationStatus) != 0 || readStatus != 0 || regenerationStatus != 0)
            {
                throw new InformationMessageException("The replacement assembly could not be regenerated. Reload the saved design before retrying.");
            }
            if (requireHealthyCdo) { RequireHealthyCdo(assembly); }
        }
        /// <summary>
        /// Returns the native status and both out statuses unchecked, so the caller decides what
        /// counts as failure.
        /// </summary>
        public static int RefreshReplacementDisplay(ProAssembly assembly, out int windowStatus, out int repaintStatus)
        {
            return ProReplacementRefreshDisplay(assembly.Handle, out windowStatus, out repaintStatus);
        }
        /// <summary>
        /// Same check as HasValidPreAssociationRoutedCable: completion must be 1, and
        /// endpointsValid defaults to true.
        /// </summary>
        public static bool HasValidRoutedCable(ProCable cable, bool endpointsValid = true)
        {
            return ReadReplacementRoutedCable(cable, true, endpointsValid);
        }
        public static bool HasValidPreAssociationRoutedCable(ProCable cable, bool physicalEndpointsValid)
        {
            return ReadReplacementRoutedCable(cable, true, physicalEndpointsValid);
        }
        /// <summary>
        /// The only variant that also accepts a cable whose completion flag is 0.
        /// </summary>
        public static bool HasValidPhysicalRoutedCable(ProCable cable, bool physicalEndpointsValid)
        {
            return ReadReplacementRoutedCable(cable, false, physicalEndpointsValid);
        }
        /// <summary>
        /// Needs status 0, a finite positive length, bit 2 of flags set and bits 1, 4, 8, 16, 32,
        /// 64, 128, 256 and 512 all clear. For example flags 2 passes, while 3 and 6 fail. The
        /// caller's endpoint verdict is ANDed in, and completion must be 1, or 0 or 1 when
        /// requireComplete is false.
        /// </summary>
        private static bool ReadReplacementRoutedCable(ProCable cable, bool requireComplete, bool physicalEndpointsValid)
        {
            double length;
            int flags, complete;
            int status = ProReplacementCableState(cable.Handle, out length, out flags, out complete);
            return status == 0 && !double.IsNaN(length) && !double.IsInfinity(length) &&
                length > 0 && (flags & 2) != 0 && (flags & (1 | 4 | 8 | 16 | 32 | 64 | 128 | 256 | 512)) == 0 &&
                physicalEndpointsValid && (requireComplete ? complete == 1 : (complete == 0 || complete == 1));
        }
        public static void SaveReplacement(ProAssembly assembly)
        {
            // The exception message names the assembly's model and asks the user to resolve the
            // Creo error before trying again.
            if (ProReplacementSave(assembly.Handle) != 0) { throw new InformationMessageException("Could not save assembly '" + assembly.ModelName + "'. Resolve the Creo error before retrying."); }
        }
    }
}

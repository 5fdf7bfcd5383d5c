/*
 * Declares the COM automation interfaces through which managed code drives a schematic bus editor
 * (components, links, ports, pin groups, port collections and document settings) and a device
 * workbench (ports, drivers, preferences and a USB serial driver). Every interface is marked
 * InterfaceIsIDispatch and carries the same Guid, so each call is late-bound through
 * IDispatch::Invoke and the DispId on each member, not its C# name or position, selects what runs
 * on the host. Most state is exposed as GetState/SetState pairs of strings, ints and bools.
 * Related objects come back as plain object values, and callers cast them to the interface they
 * expect. Collections are read as a count plus an index getter, the same shape in the port
 * collection, the workbench and the device port.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;

//-------------------------------------------------------------------------------------------------
namespace SCH
{

/// <summary>
/// The only member takes the component as a plain object, so the callee must query it for whatever
/// interface it needs. Its DispId 508815 lies outside the 5031xx run used by the bus interfaces
/// below, so it cannot be worked out from its neighbours.
/// </summary>
[Guid ("00020400-0000-0000-C000-000000000046")]
[InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
	public interface IOpenBusComponentConfigurator
	{
        /// <summary>
        /// EditorBrowsable(Never) only hides the member from IntelliSense and has no effect at run
        /// time. Code that names the member still compiles and dispatches normally, and the same
        /// holds for every hidden member in this namespace.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (508815)]
        void AutoUpdateConfiguration (	
                        object argSchComponent);
	}

/// <summary>
/// Exposes component state as setter and getter pairs, plus port management. Kind and InterfaceType
/// are plain ints with no enum here, so any value compiles and only the host decides whether it is
/// accepted.
/// </summary>
[Guid ("00020400-0000-0000-C000-000000000046")]
[InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
	public interface IOpenBus_Component : SCH.ISch_RectangularGroup
	{
        /// <summary>
        /// DispIds run from 503120 with a gap at 503124, between SetState_Kind and GetState_Name.
        /// Binding is by number, so a new member must take an unused id and no existing id may
        /// shift.
        /// </summary>
        [DispId (503120)]
        void SetState_Name (string argValue);

        [DispId (503121)]
        void SetState_ConfiguratorName (string argValue);

        [DispId (503122)]
        void SetState_SubProject (string argValue);

        /// <summary>
        /// The matching reader is Internal_GetState_Kind, not GetState_Kind, so a search for a
        /// symmetric name will not find it.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503123)]
        void SetState_Kind (	
                        int argValue);

        [DispId (503125)]
        string GetState_Name ();

        [DispId (503126)]
        string GetState_ConfiguratorName ();

        [DispId (503127)]
        string GetState_SubProject ();

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503128)]
        int Internal_GetState_Kind ();

        /// <summary>
        /// The designator comes back as object. Casting it to a COM interface the object does not
        /// support throws InvalidCastException.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503129)]
        object Internal_GetState_Designator ();

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503130)]
        object Internal_GetState_SchPorts ();

        /// <summary>
        /// Both ports are typed object, so the compiler cannot catch a wrong argument and any
        /// mismatch surfaces only when the host runs the call.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503131)]
        void Connect (	
                        object argPort1,
                        object argPort2);

        /// <summary>
        /// Takes a single port, unlike Connect, which takes a pair.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503132)]
        void Disconnect (	
                        object argPort);

        [DispId (503133)]
        void LayoutPorts ();

        /// <summary>
        /// argPinType is a bare int selector with no enum declared for it.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503134)]
        object Internal_GetContainer_InternalPins (	
                        int argPinType);

        /// <summary>
        /// Indicates whether the arbiter uses a round robin priority scheme when granting requests.
        /// </summary>
        [DispId (503135)]
        bool GetState_ArbiterRoundRobin ();

        /// <summary>
        /// Indicates whether the arbiter uses a round robin priority scheme when granting requests.
        /// </summary>
        [DispId (503136)]
        void SetState_ArbiterRoundRobin (bool argValue);

        /// <summary>
        /// Create a port by side.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503137)]
        object Internal_CreatePort (string argSide);
        /// <summary>
        /// The component's interface type.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503138)]
        void SetState_InterfaceType (	
                        int argValue);

        /// <summary>
        /// Reads the value that the hidden SetState_InterfaceType writes. Like the Kind pair, the
        /// getter carries the Internal_ prefix while the setter does not.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503139)]
        int Internal_GetState_InterfaceType ();

        /// <summary>
        /// Indicates if the component is user-configurable (as opposed to a component configured automatically).
        /// </summary>
        [DispId (503140)]
        void SetState_IsUserConfigurable (bool argValue);

        /// <summary>
        /// Indicates if the component is user-configurable (as opposed to a component configured automatically).
        /// </summary>
        [DispId (503141)]
        bool GetState_IsUserConfigurable ();

        /// <summary>
        /// MarshalAs(UnmanagedType.Interface) passes the port as a COM interface pointer rather
        /// than a VARIANT. Because it is ref, the callee can overwrite the caller's variable, so
        /// read the variable again after the call instead of assuming it still holds the port. This
        /// DispId, 507081, sits outside the 5031xx run.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (507081)]
        void DestroyPort ([MarshalAs (UnmanagedType.Interface)] ref object argPort);
	}

/// <summary>
/// Holds document-wide settings: default clock and reset names as strings, an auto-configure
/// switch, and queries that return sets of processors, peripherals and memories as object.
/// </summary>
[Guid ("00020400-0000-0000-C000-000000000046")]
[InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
	public interface IOpenBus_Document
	{
        /// <summary>
        /// Writes the value that GetDefaultClock returns. Both sides are plain strings, so no name
        /// checking happens on the managed side.
        /// </summary>
        [DispId (503152)]
        void SetDefaultClock (string argValue);

        /// <summary>
        /// The component's default clock.
        /// </summary>
        [DispId (503153)]
        string GetDefaultClock ();

        /// <summary>
        /// Writes the value that GetDefaultReset returns, again as an unchecked string.
        /// </summary>
        [DispId (503154)]
        void SetDefaultReset (string argValue);

        /// <summary>
        /// The component's default reset.
        /// </summary>
        [DispId (503155)]
        string GetDefaultReset ();

        /// <summary>
        /// Returns nothing, so its effect has to be observed through other members.
        /// </summary>
        [DispId (503156)]
        void AutoConfigure ();

        /// <summary>
        /// Paired with EnableAutoConfigure. Each member takes no argument, so the state is switched
        /// by which one is called, not by passing a flag.
        /// </summary>
        [DispId (503157)]
        void DisableAutoConfigure ();

        /// <summary>
        /// Configuration happens automatically on component Add / Remove when 'auto configure' is checked.
        /// </summary>
        [DispId (503158)]
        void EnableAutoConfigure ();

        /// <summary>
        /// Takes no arguments and reports nothing back to the caller.
        /// </summary>
        [DispId (503159)]
        void UpdateConnectors ();

        /// <summary>
        /// The bool is the only result, so a failure gives no detail through this call.
        /// </summary>
        [DispId (503160)]
        bool RunSignalManager ();

        /// <summary>
        /// The three queries use DispIds 508404 to 508406, away from the 5031xx run. Each returns
        /// object and must be cast before use.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (508404)]
        object Internal_GetAllProcessors ();

        /// <summary>
        /// argComp is the component whose connected peripherals are wanted.
        /// Internal_GetAllConnectedMemories below takes the same kind of argument.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (508405)]
        object Internal_GetAllConnectedPeripherals (	
                        object argComp);

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (508406)]
        object Internal_GetAllConnectedMemories (	
                        object argComp);
	}

/// <summary>
/// A link stores its two endpoints twice: as string ids through the PortOutId/PortInId accessors,
/// and as port objects through the hidden Internal_GetState_PortOut and Internal_GetState_PortIn
/// getters.
/// </summary>
[Guid ("00020400-0000-0000-C000-000000000046")]
[InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
	public interface IOpenBus_Link : SCH.ISch_Bezier
	{
        /// <summary>
        /// DispIds here skip 503110, between SetState_PortInId and GetState_PortOutId.
        /// </summary>
        [DispId (503108)]
        void SetState_PortOutId (	string argS);

        [DispId (503109)]
        void SetState_PortInId (	string argS);

        /// <summary>
        /// Returns the id string written by SetState_PortOutId, not a port object.
        /// </summary>
        [DispId (503111)]
        string GetState_PortOutId ();

        [DispId (503112)]
        string GetState_PortInId ();

        /// <summary>
        /// Gives the out endpoint as an object. The string-id form is available from
        /// GetState_PortOutId.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503113)]
        object Internal_GetState_PortOut ();

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503114)]
        object Internal_GetState_PortIn ();

        /// <summary>
        /// Connects ports (in/out irrelevant) and sets port spacing and line style.
        /// </summary>
        [DispId (503115)]
        void ConnectPorts (	
                        string argPortOutId,
                        string argPortInId);
	}

/// <summary>
/// Offers four string accessors for designator and harness type. DispId 503163 is skipped between
/// the getters and the setters.
/// </summary>
[Guid ("00020400-0000-0000-C000-000000000046")]
[InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
	public interface IOpenBus_PinGroup : SCH.ISch_BasicContainer
	{
        /// <summary>
        /// Old harnesses were inaccessible. This gets the schematic designator text on all new harnesses
        /// </summary>
        [DispId (503161)]
        string GetState_Designator ();

        /// <summary>
        /// Old harnesses were inaccessible. This gets the schematic harness type on all new harnesses
        /// </summary>
        [DispId (503162)]
        string GetState_HarnessType ();

        /// <summary>
        /// Old harnesses were inaccessible. This sets the schematic designator text on all new harnesses
        /// </summary>
        [DispId (503164)]
        void SetState_Designator (	string argValue);

        /// <summary>
        /// Old harnesses were inaccessible. This sets the schematic harness type on all new harnesses
        /// </summary>
        [DispId (503165)]
        void SetState_HarnessType (	string argValue);
	}

/// <summary>
/// Inherits from two interfaces at once. If both declare a member with the same name, a call
/// through IOpenBus_Port is ambiguous and needs a cast to one base to compile.
/// </summary>
[Guid ("00020400-0000-0000-C000-000000000046")]
[InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
	public interface IOpenBus_Port : SCH.ISch_GraphicalObject, SCH.ISch_BasicContainer
	{
        /// <summary>
        /// Used to identify each port in the sequence.
        /// </summary>
        [DispId (503066)]
        void SetState_Number (	
                        int argValue);

        /// <summary>
        /// PortType and Rotation are bare ints with no enum declared here. The port type is read
        /// back through the hidden Internal_GetState_PortType.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503067)]
        void SetState_PortType (	
                        int argValue);

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503068)]
        void SetState_Rotation (	
                        int argValue);

        /// <summary>
        /// Position is set one axis at a time. GetState_X and GetState_Y read the values back.
        /// </summary>
        [DispId (503069)]
        void SetState_X (	
                        int argValue);

        [DispId (503070)]
        void SetState_Y (	
                        int argValue);

        /// <summary>
        /// A port refers to its link both by a string id and by the object set through the hidden
        /// SetState_SchLink.
        /// </summary>
        [DispId (503071)]
        void SetState_LinkId (	
                        string argValue);

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503072)]
        void SetState_SchLink (	
                        object argValue);

        /// <summary>
        /// The width, base, mode and decode-width values are signed 32-bit ints. An address base
        /// above 2147483647 cannot be passed directly: 0x80000000 needs an unchecked cast and
        /// arrives as -2147483648.
        /// </summary>
        [DispId (503073)]
        void SetState_AddrWidth (	
                        int argValue);

        [DispId (503074)]
        void SetState_DataWidth (	
                        int argValue);

        /// <summary>
        /// The address base shares the int range limit described on SetState_AddrWidth.
        /// </summary>
        [DispId (503075)]
        void SetState_AddrBase (	
                        int argValue);

        [DispId (503076)]
        void SetState_AddrMode (	
                        int argValue);

        [DispId (503077)]
        void SetState_AddrDecodeWidth (	
                        int argValue);

        /// <summary>
        /// Writes the prefix that GetState_Prefix returns.
        /// </summary>
        [DispId (503078)]
        void SetState_Prefix (	
                        string argValue);

        [DispId (503079)]
        string GetState_Prefix ();

        /// <summary>
        /// The owner comes back as object. Cast it to the interface the caller needs.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503080)]
        object Internal_GetState_SchOwner ();

        /// <summary>
        /// Used to display port names
        /// </summary>
        [DispId (503081)]
        string GetState_Name ();

        /// <summary>
        /// Used to identify each port in the sequence.
        /// </summary>
        [DispId (503083)]
        int GetState_Number ();

        /// <summary>
        /// The hidden reader for the int written by SetState_PortType.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503084)]
        int Internal_GetState_PortType ();

        /// <summary>
        /// DispIds skip 503082 just before this group, so GetState_Name and GetState_Number are not
        /// adjacent ids.
        /// </summary>
        [DispId (503085)]
        int GetState_X ();

        [DispId (503086)]
        int GetState_Y ();

        [DispId (503087)]
        string GetState_LinkId ();

        /// <summary>
        /// The object form of the link whose string id GetState_LinkId returns.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503088)]
        object Internal_GetState_SchLink ();

        /// <summary>
        /// Reads the value written by SetState_AddrWidth.
        /// </summary>
        [DispId (503089)]
        int GetState_AddrWidth ();

        /// <summary>
        /// Port Width.
        /// </summary>
        [DispId (503090)]
        int GetState_DataWidth ();

        /// <summary>
        /// Reads the base written by SetState_AddrBase. Values written through a wrapped negative
        /// int come back negative here too.
        /// </summary>
        [DispId (503091)]
        int GetState_AddrBase ();

        /// <summary>
        /// Reads the int written by SetState_AddrMode.
        /// </summary>
        [DispId (503092)]
        int GetState_AddrMode ();

        /// <summary>
        /// Port Width.
        /// </summary>
        [DispId (503093)]
        int GetState_AddrDecodeWidth ();

        /// <summary>
        /// The result is typed object and must be cast before use.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503094)]
        object Internal_Duplicate ();

        /// <summary>
        /// ZeroDelay is a plain bool pair, with SetState_ZeroDelay as its writer.
        /// </summary>
        [DispId (503095)]
        bool GetState_ZeroDelay ();

        [DispId (503096)]
        void SetState_ZeroDelay (bool argValue);

        /// <summary>
        /// Enable address decode , no extra pins.
        /// </summary>
        [DispId (503097)]
        bool GetState_HasSelectLines ();

        /// <summary>
        /// Enable address decode , no extra pins.
        /// </summary>
        [DispId (503098)]
        void SetState_HasSelectLines (bool argValue);

        /// <summary>
        /// Port Data Output
        /// </summary>
        [DispId (503099)]
        bool GetState_HasOutputData ();

        /// <summary>
        /// Port Data Output
        /// </summary>
        [DispId (503100)]
        void SetState_HasOutputData (bool argValue);

        /// <summary>
        /// Port Data Input
        /// </summary>
        [DispId (503101)]
        bool GetState_HasInputData ();

        /// <summary>
        /// Port Data Input
        /// </summary>
        [DispId (503102)]
        void SetState_HasInputData (bool argValue);

        /// <summary>
        /// Caption and HasText form two independent get/set pairs. Nothing in these declarations
        /// ties one to the other.
        /// </summary>
        [DispId (503103)]
        string GetState_Caption ();

        [DispId (503104)]
        void SetState_Caption (string argValue);

        [DispId (503105)]
        bool GetState_HasText ();

        [DispId (503106)]
        void SetState_HasText (bool argValue);
	}

/// <summary>
/// Pairs GetCount with an index getter, the same count-plus-index pattern used by INexusWorkbench
/// and INexusPort.
/// </summary>
[Guid ("00020400-0000-0000-C000-000000000046")]
[InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
	public interface IOpenBus_PortCollection
	{
        [DispId (503116)]
        int GetCount ();

        /// <summary>
        /// The port at argIndex comes back as object and must be cast.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503117)]
        object Internal_GetPortsSch (	
                        int argIndex);

        /// <summary>
        /// Takes the port as object and its new position as a plain int.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503118)]
        void SetPortIndexInSection (	
                        object argPort,
                        int argIndex);
	}

/// <summary>
/// The workbench entry point. It exposes four counted lists (device ports, project links, PCB
/// project links and JTAG ports), lookups by device id or designator, and accessors for the flow
/// runner and preferences.
/// </summary>
[Guid ("00020400-0000-0000-C000-000000000046")]
[InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
	public interface INexusWorkbench
	{
        /// <summary>
        /// The connection state is reported only as a bool.
        /// </summary>
        [DispId (504019)]
        bool GetIsConnected ();

        /// <summary>
        /// Call this before Internal_GetNexusPort, since the count is the only way to know how many
        /// indices exist.
        /// </summary>
        [DispId (504020)]
        int GetNexusPortCount ();

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (504021)]
        object Internal_GetNexusPort (	
                        int argIndex);

        /// <summary>
        /// Project links and PCB project links are kept as separate lists, each with its own count
        /// and getter.
        /// </summary>
        [DispId (504022)]
        int GetProjectLinkCount ();

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (504023)]
        object Internal_GetProjectLink (	
                        int argIndex);

        [DispId (504024)]
        int GetPCBProjectLinkCount ();

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (504025)]
        object Internal_GetPCBProjectLink (	
                        int argIndex);

        /// <summary>
        /// argnId is a string id. The processor lookup below takes the same kind of id but returns
        /// a processor device object instead.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (504026)]
        object Internal_GetSoftDeviceFromDeviceId (	
                        string argnId);

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (504027)]
        object Internal_GetProcessorDeviceFromDeviceId (	
                        string argnId);

        /// <summary>
        /// Both the flow runner and the preferences come back as object.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (504028)]
        object Internal_ProcessFlowRunner ();

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (504029)]
        object Internal_Preferences ();

        /// <summary>
        /// Returns void, so completion or failure is not reported through this call.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (504030)]
        void SynthesizeCoresForProject (	
                        object argProject,
                        string argConfiguration);

        /// <summary>
        /// A designator is resolved within the given project, so both arguments are needed.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (504031)]
        object Internal_GetCoreFromDesignator (	
                        string argDesignator,
                        object argProject);

        /// <summary>
        /// Takes a device object and returns the matching core. Internal_GetProjectFromDevice takes
        /// the same argument and returns its project.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (504032)]
        object Internal_GetCoreFromDevice (	
                        object argNexusDevice);

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (504033)]
        object Internal_GetProjectFromDevice (	
                        object argNexusDevice);

        /// <summary>
        /// The JTAG list follows the same count-plus-index pattern, with DispIds 504034 and 504035.
        /// </summary>
        [DispId (504034)]
        int GetJtagPortCount ();

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (504035)]
        object Internal_GetJtagPort (	
                        int argIndex);
	}

/// <summary>
/// Holds three bool get/set pairs and a string lookup for named parameters.
/// </summary>
[Guid ("00020400-0000-0000-C000-000000000046")]
[InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
	public interface INexusWorkbenchPreferences
	{
        [DispId (504134)]
        bool GetLive ();

        [DispId (504135)]
        void SetLive (bool argValue);

        [DispId (504136)]
        bool GetRelease ();

        [DispId (504137)]
        void SetRelease (bool argValue);

        [DispId (504138)]
        bool GetGoLiveAtStartup ();

        [DispId (504139)]
        void SetGoLiveAtStartup (bool argValue);

        /// <summary>
        /// Returns every parameter as a string, so any typed conversion is left to the caller. Its
        /// DispId 510372 lies far outside the 504134 to 504139 run.
        /// </summary>
        [DispId (510372)]
        string GetParameter (	
                        string argParamName);
	}

/// <summary>
/// Sorts a port's devices into four categories (board, hard, soft, processor), each with its own
/// count and index getter.
/// </summary>
[Guid ("00020400-0000-0000-C000-000000000046")]
[InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
	public interface INexusPort
	{
        /// <summary>
        /// The port's JTAG port comes back as object.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (504095)]
        object Internal_GetJtagPort ();

        [DispId (504096)]
        string GetUniqueId ();

        /// <summary>
        /// The short description for the port.
        /// </summary>
        [DispId (504097)]
        string GetShortDescription ();

        /// <summary>
        /// Get the number of devices on the board (Non selectable devices).
        /// </summary>
        [DispId (504098)]
        int GetBoardDeviceCount ();

        /// <summary>
        /// Get the number of hard devices on a port.
        /// </summary>
        [DispId (504099)]
        int GetHardDeviceCount ();

        /// <summary>
        /// Get the number of soft cores on a port.
        /// </summary>
        [DispId (504100)]
        int GetSoftDeviceCount ();

        /// <summary>
        /// Get the number of processor cores on a port.
        /// </summary>
        [DispId (504101)]
        int GetProcessorDeviceCount ();

        /// <summary>
        /// Each index getter here pairs by name with one of the four count methods above.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (504102)]
        object Internal_GetBoardDevice (	
                        int argIndex);

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (504103)]
        object Internal_GetHardDevice (	
                        int argIndex);

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (504104)]
        object Internal_GetSoftDevice (	
                        int argIndex);

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (504105)]
        object Internal_GetProcessorDevice (	
                        int argIndex);
	}

/// <summary>
/// Covers the whole driver surface: processor run control, registers and memory spaces addressed by
/// int index, download and flash programming, test and custom actions, breakpoints, and core
/// generators. It inherits IDeviceInformation.
/// </summary>
[Guid ("00020400-0000-0000-C000-000000000046")]
[InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
	public interface INexusDriver : SCH.IDeviceInformation
	{
        /// <summary>
        /// Returns a plain string.
        /// </summary>
        [DispId (503752)]
        string GetDeviceTypeForLicenseCheck ();

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503753)]
        object Internal_GetNexusDevice ();

        /// <summary>
        /// Sets the device which will be used by the driver. Called by the driver handler when the driver is attached.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503754)]
        bool SetNexusDevice (	
                        object argNexusDevice);

        // INVALID CSHARP NAME - Finalize
        [DispId (503755)]
        bool _Finalize ();

        /// <summary>
        /// The bitmap handle comes back as object and needs a cast.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503756)]
        object Internal_GetBitmapHandle ();

        /// <summary>
        /// Save and restore each report only a bool.
        /// </summary>
        [DispId (503757)]
        bool SaveProcessorState ();

        [DispId (503758)]
        bool RestoreProcessorState ();

        /// <summary>
        /// Returns nothing. Internal_GetRackViewer below hands out the viewer as object.
        /// </summary>
        [DispId (503759)]
        void CreateRackViewer ();

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503760)]
        object Internal_GetRackViewer ();

        /// <summary>
        /// argction is a string query and the answer is a bool.
        /// </summary>
        [DispId (503761)]
        bool Supports (	
                        string argction);

        [DispId (503762)]
        void ShowAboutDialog ();

        /// <summary>
        /// The descriptor is a string, while presence and up-to-date status are separate bools.
        /// </summary>
        [DispId (503763)]
        string VendorToolsDescriptor ();

        [DispId (503764)]
        bool VendorToolsPresent ();

        [DispId (503765)]
        bool VendorToolsUpToDate ();

        /// <summary>
        /// Register values travel as uint, at most 32 bits (0 to 4294967295). The Wide pair further
        /// down carries a value as a string instead.
        /// </summary>
        [DispId (503766)]
        bool SetProcessorRegisterValue (	
                        int argRegisterIndex,
                        uint argValue);

        [DispId (503767)]
        uint GetProcessorRegisterValue (	
                        int argRegisterIndex);

        /// <summary>
        /// The width, name and short name are each read per register index.
        /// </summary>
        [DispId (503768)]
        uint GetProcessorRegisterWidth (	
                        int argRegisterIndex);

        [DispId (503769)]
        string GetProcessorRegisterName (	
                        int argRegisterIndex);

        [DispId (503770)]
        string GetProcessorRegisterShortName (	
                        int argRegisterIndex);

        [DispId (503771)]
        int GetProcessorRegisterCount ();

        /// <summary>
        /// Both return an int of the same kind that the register methods take as argRegisterIndex.
        /// </summary>
        [DispId (503772)]
        int GetRegisterIndex_PC ();

        [DispId (503773)]
        int GetRegisterIndex_SP ();

        [DispId (503774)]
        int GetSoftBreakpointAddressByteAlign ();

        /// <summary>
        /// Memory spaces are addressed by int index like registers. Width and bytes-per-unit are
        /// uint, while the length from GetMemorySpaceLength is a 64-bit long.
        /// </summary>
        [DispId (503775)]
        uint GetMemorySpaceWidth (	
                        int argMemorySpaceIndex);

        /// <summary>
        /// The memory-space kind is returned as a bare int with no enum.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503776)]
        int Internal_GetMemorySpaceKind (	
                        int argMemorySpaceIndex);

        [DispId (503777)]
        uint GetMemorySpaceBytesPerUnit (	
                        int argMemorySpaceIndex);

        [DispId (503778)]
        string GetMemorySpaceName (	
                        int argMemorySpaceIndex);

        [DispId (503779)]
        string GetMemorySpaceShortName (	
                        int argMemorySpaceIndex);

        [DispId (503780)]
        int GetMemorySpaceCount ();

        /// <summary>
        /// Returns an int of the same kind that the memory-space methods take as
        /// argMemorySpaceIndex.
        /// </summary>
        [DispId (503781)]
        int GetMemorySpace_Program ();

        /// <summary>
        /// InitDownload and FinishDownload both take a memory-space index and return bool.
        /// </summary>
        [DispId (503782)]
        bool InitDownload (	
                        int argMemorySpaceIndex);

        [DispId (503783)]
        bool FinishDownload (	
                        int argMemorySpaceIndex);

        [DispId (503784)]
        bool RunDiagnostic ();

        [DispId (503785)]
        bool LittleEndian ();

        [DispId (503786)]
        bool ResetDevice ();

        /// <summary>
        /// The device state is a bare int with no enum declared.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503787)]
        int Internal_GetDeviceState ();

        /// <summary>
        /// Returns an int rather than a bool, as Flash_Program below also does, so it is not a
        /// simple success flag.
        /// </summary>
        [DispId (503788)]
        int ProgramDevice (	
                        string argFileName);

        /// <summary>
        /// The user code is a 32-bit unsigned value.
        /// </summary>
        [DispId (503789)]
        uint ReadUserCode ();

        /// <summary>
        /// Both flow stages come back as object.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503790)]
        object Internal_FlowStage_Build ();

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503791)]
        object Internal_FlowStage_Download ();

        [DispId (503792)]
        string CoreGen_OutputExtension ();

        /// <summary>
        /// Resets the Nexus registers like NJTGO etc
        /// </summary>
        [DispId (503793)]
        void ResetNexusRegisters ();

        /// <summary>
        /// Run control takes no arguments, except RunSteps, which takes a step count.
        /// </summary>
        [DispId (503794)]
        void SingleStepProcessor ();

        [DispId (503795)]
        void RunSingleStepInSubstitutionRegister ();

        [DispId (503796)]
        void ResetProcessor ();

        [DispId (503797)]
        void PauseProcessor ();

        [DispId (503798)]
        void ContinueProcessor ();

        [DispId (503799)]
        void RunSteps (	
                        int argStepCount);

        /// <summary>
        /// Paused, reset and running are three separate bool queries, not one state value.
        /// </summary>
        [DispId (503800)]
        bool ProcessorIsPaused ();

        [DispId (503801)]
        bool ProcessorIsReset ();

        [DispId (503802)]
        bool ProcessorIsRunning ();

        [DispId (503803)]
        bool ProcessorIsUsingReducedInstructionSet ();

        /// <summary>
        /// Flash_Reset returns bool, while Flash_Program returns int and Flash_Configure returns
        /// nothing.
        /// </summary>
        [DispId (503804)]
        bool Flash_Reset ();

        [DispId (503805)]
        int Flash_Program (	string argFileName);

        [DispId (503806)]
        void Flash_Configure ();

        /// <summary>
        /// The string form carries register values that may not fit the 32-bit uint of
        /// SetProcessorRegisterValue.
        /// </summary>
        [DispId (503807)]
        bool SetProcessorRegisterWideValue (	
                        int argRegisterIndex,
                        string argValue);

        [DispId (503808)]
        string GetProcessorRegisterWideValue (	
                        int argRegisterIndex);

        /// <summary>
        /// The project is passed as object.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503809)]
        bool ConfigureFpgaProject (	
                        object argProject);

        [DispId (503810)]
        bool ShowConfiguration ();

        [DispId (503811)]
        void ShowCurrentSensePanel ();

        [DispId (503812)]
        void ReleaseResources ();

        [DispId (503813)]
        bool InvalidateResources ();

        /// <summary>
        /// Custom actions are addressed by int index.
        /// </summary>
        [DispId (503814)]
        void CustomAction_Execute (	
                        int argIndex);

        /// <summary>
        /// The five ref parameters are outputs. C# requires each to be definitely assigned before
        /// the call, so callers must initialise them with placeholder values.
        /// </summary>
        [DispId (503815)]
        void CustomAction_GetState (	
                        int argIndex,
                        ref bool argEnabled,
                        ref bool argChecked,
                        ref bool argVisible,
                        ref string argCaption,
                        ref string argImageFile);

        /// <summary>
        /// argddress is passed as a string, not a number, alongside a file name and a location.
        /// </summary>
        [DispId (503816)]
        bool EPM_Download (	
                        string argddress,
                        string argFileName,
                        string argLocation);

        [DispId (503817)]
        bool EPM_InititateTest ();

        /// <summary>
        /// argTestReg selects which test register to read, and the result is an int.
        /// </summary>
        [DispId (503818)]
        int EPM_GetTestResult (	
                        int argTestReg);

        /// <summary>
        /// The callback is passed as object.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (503819)]
        void EPM_SetPercentCallBack (	
                        object argCallBack);

        [DispId (503820)]
        bool Flash_ResetForBitStream ();

        /// <summary>
        /// The constraint file name is a plain string, written by SetEmbeddedConstraintFile.
        /// </summary>
        [DispId (503821)]
        string GetEmbeddedConstraintFile ();

        [DispId (503822)]
        void SetEmbeddedConstraintFile (	
                        string argConstraintFile);

        /// <summary>
        /// The address is a signed 64-bit long, and the method returns a uint.
        /// </summary>
        [DispId (508552)]
        uint AddSoftBreakpoint (	int argMemorySpace,
                        long argddress);

        /// <summary>
        /// Takes the same memory-space and address pair as AddSoftBreakpoint, plus a uint, the type
        /// AddSoftBreakpoint returns.
        /// </summary>
        [DispId (508553)]
        bool RemoveSoftBreakpoint (	
                        int argMemorySpace,
                        long argddress,
                        uint argReplaced);

        /// <summary>
        /// Returns a 64-bit long, unlike the uint width values.
        /// </summary>
        [DispId (508554)]
        long GetMemorySpaceLength (	
                        int argMemorySpaceIndex);

        [DispId (509312)]
        string GetFolder_Library ();

        /// <summary>
        /// Each clock generator accessor returns object and uses a DispId in the 509xxx range.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (509376)]
        object Internal_ClockCoreGenerator ();

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (509427)]
        object Internal_ClockCoreTemplateGenerator ();

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (509470)]
        object Internal_ClockGeneratorTargetCore ();

        /// <summary>
        /// argModuleType is a bare int selector.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId (509981)]
        object Internal_CustomCoreGenerator (	
                        int argModuleType);
	}

/// <summary>
/// Every method here returns an int. Data moves as strings, and Read and GetQueueStatus return
/// their values through ref parameters.
/// </summary>
[Guid ("00020400-0000-0000-C000-000000000046")]
[InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
	public interface INexusFTDIDriver
	{
        /// <summary>
        /// The data to write is passed as a single string.
        /// </summary>
        [DispId (510373)]
        int ND_FT_Write (	string argData);

        /// <summary>
        /// argData is by reference, so the caller must pass an initialised string variable, which
        /// the call can replace. argSize is a plain int.
        /// </summary>
        [DispId (510374)]
        int ND_FT_Read (	
                        int argSize,
                        ref string argData);

        /// <summary>
        /// The byte type limits the latency to 0 to 255. A literal 300 will not compile without a
        /// cast, and an unchecked (byte)300 wraps to 44.
        /// </summary>
        [DispId (510375)]
        int ND_FT_SetLatencyTimer (	byte argLatency);

        /// <summary>
        /// The rate is an unsigned 32-bit value.
        /// </summary>
        [DispId (510376)]
        int ND_FT_SetBaudRate (	
                        uint argRate);

        [DispId (510377)]
        int ND_FT_ResetDevice ();

        /// <summary>
        /// The mask is an unsigned 32-bit value.
        /// </summary>
        [DispId (510378)]
        int ND_FT_Purge (	
                        uint argMask);

        /// <summary>
        /// The queue count comes back through the ref int, which must be assigned before the call.
        /// </summary>
        [DispId (510379)]
        int ND_FT_GetQueueStatus (	
                        ref int argQueueCount);
	}

}

//-------------------------------------------------------------------------------------------------

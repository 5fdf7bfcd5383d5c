/*
 * Declares a dispatch interface for a Nexus device, extending IDeviceInformation. It covers JTAG
 * wiring, device programming and reset, processor run control and state queries, processor
 * registers and memory spaces, Nexus register access, flash, vendor tools, custom actions, EPM
 * download and test, and soft breakpoints. Indexed getters pair with count methods. Many related
 * objects, such as channel, port, driver, viewer and flow stages, are passed as untyped objects
 * hidden from code completion.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface INexusDevice : IDeviceInformation
{
    /// <summary>
    /// JTAG index, channel and port each have a getter and a setter; channel and port travel as
    /// object.
    /// </summary>
    [DispId(503629)]
    int JTagIndex();
    [DispId(503630)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_JTagChannel();
    [DispId(503631)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_JtagPort();
    [DispId(503632)]
    void SetJTagIndex(int argJTagIndex);
    [DispId(503633)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetJTagChannel(object argJTagChannel);
    [DispId(503634)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetJtagPort(object argPort);
    [DispId(503635)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_NexusDriver();
    [DispId(503636)]
    bool ResetDevice();
    [DispId(503637)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetDeviceState();
    /// <summary>
    /// Takes a bit file name and returns an int status; Flash_Program below has the same shape for
    /// flash.
    /// </summary>
    [DispId(503638)]
    int ProgramDevice(string argBitFilename);
    [DispId(503639)]
    uint ReadUserCode();
    [DispId(503640)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FlowStage_Build();
    [DispId(503641)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FlowStage_Download();
    [DispId(503642)]
    string CoreGen_OutputExtension();
    [DispId(503643)]
    string GetUniqueId();
    [DispId(503644)]
    string GetHexFilePath();
    [DispId(503645)]
    string StatusString();
    [DispId(503646)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_BitmapHandle();
    [DispId(503647)]
    void ResetNexusRegisters();
    [DispId(503648)]
    void SingleStepProcessor();
    [DispId(503649)]
    void RunSingleStepInSubstitutionRegister();
    /// <summary>
    /// Run-control calls have no return value, so callers read the outcome through
    /// ProcessorIsPaused, ProcessorIsReset and ProcessorIsRunning.
    /// </summary>
    [DispId(503650)]
    void ResetProcessor();
    [DispId(503651)]
    void PauseProcessor();
    [DispId(503652)]
    void ContinueProcessor();
    /// <summary>
    /// Takes a step count as int; SingleStepProcessor is the fixed single-step form.
    /// </summary>
    [DispId(503653)]
    void RunSteps(int argStepCount);
    [DispId(503654)]
    bool ProcessorIsPaused();
    [DispId(503655)]
    bool ProcessorIsReset();
    [DispId(503656)]
    bool ProcessorIsRunning();
    [DispId(503657)]
    int SoftBreakpointCount();
    /// <summary>
    /// These counts bound the indexes for Internal_GetProcessorRegister and
    /// Internal_GetMemorySpace; the PC, SP and Program getters skip the index.
    /// </summary>
    [DispId(503658)]
    int ProcessorRegisterCount();
    [DispId(503659)]
    int MemorySpaceCount();
    [DispId(503660)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetMemorySpace(int argIndex);
    [DispId(503661)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProcessorRegister(int argIndex);
    [DispId(503662)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProcessorRegister_PC();
    [DispId(503663)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProcessorRegister_SP();
    [DispId(503664)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetMemorySpace_Program();
    [DispId(503665)]
    void ClearAllSoftBreakpoints();
    /// <summary>
    /// Register access by a byte-sized argddress and a bit count; the uint forms carry at most 32
    /// bits, while the string forms carry the data as text.
    /// </summary>
    [DispId(503666)]
    uint ReadNexusRegisterAtAddress(byte argddress, int argBitCount);
    [DispId(503667)]
    void WriteNexusRegisterAtAddress(byte argddress, int argBitCount, uint argData);
    [DispId(503668)]
    string ReadStringNexusRegisterAtAddress(byte argddress, int argBitCount);
    /// <summary>
    /// Unlike the uint write, the string write takes no bit count, so the width comes from the
    /// string itself.
    /// </summary>
    [DispId(503669)]
    void WriteStringNexusRegisterAtAddress(byte argddress, string argData);
    [DispId(503670)]
    bool CreateViewer();
    [DispId(503671)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetViewer();
    [DispId(503672)]
    void ShowAboutDialog();
    [DispId(503673)]
    bool Supports(string argction);
    [DispId(503674)]
    bool LittleEndian();
    /// <summary>
    /// Paired calls: TemporarySuspend is meant to be followed by ContinueFromTemporarySuspend.
    /// </summary>
    [DispId(503675)]
    void TemporarySuspend();
    [DispId(503676)]
    void ContinueFromTemporarySuspend();
    [DispId(503677)]
    bool RunDiagnostic();
    /// <summary>
    /// Vendor tool checks: a descriptor string plus presence and up-to-date flags, each returned
    /// separately.
    /// </summary>
    [DispId(503678)]
    string VendorToolsDescriptor();
    [DispId(503679)]
    bool VendorToolsPresent();
    [DispId(503680)]
    bool VendorToolsUpToDate();
    [DispId(503681)]
    bool Flash_Reset();
    [DispId(503682)]
    int Flash_Program(string argBitFilename);
    [DispId(503683)]
    void Flash_Configure();
    [DispId(503684)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool ConfigureFpgaProject(object argProject);
    [DispId(503685)]
    bool ShowConfiguration();
    [DispId(503686)]
    void ShowCurrentSensePanel();
    [DispId(503687)]
    void ReleaseResources();
    [DispId(503688)]
    bool InvalidateResources();
    /// <summary>
    /// Custom actions are addressed by index; CustomAction_GetState returns state only through its
    /// five ref arguments, so the caller passes variables for each.
    /// </summary>
    [DispId(503689)]
    void CustomAction_Execute(int argIndex);
    [DispId(503690)]
    void CustomAction_GetState(int argIndex, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, ref string argImageFile);
    /// <summary>
    /// EPM_Download returns success as bool, EPM_InititateTest starts a test, and EPM_GetTestResult
    /// reads an int result per test register.
    /// </summary>
    [DispId(503691)]
    bool EPM_Download(string argddress, string argFileName, string argLocation);
    [DispId(503692)]
    bool EPM_InititateTest();
    [DispId(503693)]
    int EPM_GetTestResult(int argTestReg);
    [DispId(503694)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void EPM_SetPercentCallBack(object argCallBack);
    [DispId(503695)]
    bool Flash_ResetForBitStream();
    [DispId(503696)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetDriverStatus();
    /// <summary>
    /// Soft breakpoints are keyed by a memory space index and a 64-bit long argddress; get and add
    /// return object, while remove returns bool.
    /// </summary>
    [DispId(508549)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSoftBreakpoint(int argMemorySpace, long argddress);
    [DispId(508550)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_AddSoftBreakpoint(int argMemorySpace, long argddress);
    [DispId(508551)]
    bool RemoveSoftBreakpoint(int argMemorySpace, long argddress);
}

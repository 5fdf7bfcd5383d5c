/*
 * Declares a dispatch interface for a Nexus core. It exposes designators, project and hex file
 * paths, a JTAG index, parameter import and export, child cores, cross-probing and program memory
 * download and verification. Parameters come in two forms: ref-string methods that fill a caller's
 * variable and methods that take or return a string directly. Related objects such as projects,
 * the workbench and child cores come back as untyped objects hidden from code completion.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface INexusCore
{
    [DispId(504036)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetEmbeddedProject();
    [DispId(504037)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetFPGAProject();
    /// <summary>
    /// Takes the device as object, so the argument type is not checked at compile time;
    /// VerifyProgramMemory below takes its device the same way.
    /// </summary>
    [DispId(504038)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DownloadProgramMemory(object argNexusDevice);
    [DispId(504039)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetNexusWorkbench();
    [DispId(504040)]
    string GetEmbeddedProjectPath();
    [DispId(504041)]
    string GetFPGAProjectPath();
    [DispId(504042)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetCoreKind();
    [DispId(504043)]
    string GetComponentDesignator();
    [DispId(504044)]
    string GetBaseComponentDesignator();
    [DispId(504045)]
    string GetAspComponentDesignator();
    [DispId(504046)]
    string GetLibraryReference();
    [DispId(504047)]
    string GetComponentDocumentPath();
    [DispId(504048)]
    string GetHexFilePath();
    /// <summary>
    /// Returns the JTAG index as held by the core; INexusDevice has its own JTagIndex and
    /// SetJTagIndex.
    /// </summary>
    [DispId(504049)]
    int GetJTagIndex_FromCore();
    [DispId(504050)]
    string GetHexFilename();
    /// <summary>
    /// Returns the hex file state as a raw int; UpdateHexFileState further down has no return
    /// value.
    /// </summary>
    [DispId(504051)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetHexFileState();
    [DispId(504052)]
    string GetHexFileEndianness();
    [DispId(504053)]
    string GetUniqueId();
    [DispId(504054)]
    string GetDescription();
    /// <summary>
    /// Compares with another core passed as object, so any value the COM layer can marshal is
    /// accepted.
    /// </summary>
    [DispId(504055)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool MatchesOtherCore(object argCore);
    [DispId(504056)]
    void Import_FromParameters(string argParameters);
    /// <summary>
    /// Fills a ref string, so the caller must pass a variable to receive the text;
    /// Export_ToParameterString returns a string instead.
    /// </summary>
    [DispId(504057)]
    void Export_ToParameters(ref string argParameters);
    /// <summary>
    /// Query by parameter name: SupportsParameter answers whether the name applies and
    /// GetParameterValue returns its value as a string.
    /// </summary>
    [DispId(504058)]
    bool SupportsParameter(string argName);
    [DispId(504059)]
    string GetParameterValue(string argName);
    /// <summary>
    /// Ref-string form of the CoreGen parameter export; Export_CoreGenParametersToString is the
    /// returning form.
    /// </summary>
    [DispId(504060)]
    void Export_CoreGenParameters(ref string argParameters);
    [DispId(504061)]
    string FindFileInProjectPaths(string argFileName);
    /// <summary>
    /// Index access to child cores, meant to be bounded by GetChildCoreCount;
    /// GetChildCoreDesignator takes the same index.
    /// </summary>
    [DispId(504062)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetChildCore(int argIndex);
    [DispId(504063)]
    string GetChildCoreDesignator(int argIndex);
    [DispId(504064)]
    int GetChildCoreCount();
    /// <summary>
    /// The getter returns int but the setter takes object, so the value passes through COM as a
    /// variant.
    /// </summary>
    [DispId(504065)]
    int GetCrossViewProcessId();
    [DispId(504066)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetCrossViewProcessId(object argProcessID);
    [DispId(504067)]
    void CrossProbe();
    /// <summary>
    /// A second child collection, program memory cores, counted by GetChildProgramMemoryCoreCount
    /// rather than GetChildCoreCount.
    /// </summary>
    [DispId(504068)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetChildProgramMemoryCore(int argIndex);
    [DispId(504069)]
    void SetEmbeddedProjectPath(string argProjectPath);
    [DispId(504070)]
    void UpdateHexFileState();
    [DispId(504071)]
    int GetChildProgramMemoryCoreCount();
    /// <summary>
    /// String-taking form of parameter import, alongside Import_FromParameters above.
    /// </summary>
    [DispId(504072)]
    void Import_FromParameterString(string argParameters);
    [DispId(504073)]
    string Export_ToParameterString();
    [DispId(504074)]
    string Export_CoreGenParametersToString();
    [DispId(504075)]
    string GetDeviceName();
    [DispId(504076)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void VerifyProgramMemory(object argNexusDevice);
}

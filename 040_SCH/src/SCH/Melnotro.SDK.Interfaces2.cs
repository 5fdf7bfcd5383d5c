/*
 * Declares late-bound COM dispatch interfaces around a hardware synthesis toolchain. A target core
 * exposes clock settings, file names, vendor parameters and message logging, and a synthesizer
 * drives synthesis runs from a project object and a configuration name. The remaining interfaces
 * read preferences and synthesis settings, write netlist text, model vendor constraints and their
 * manager, and describe vendor tools that a manager finds by vendor name or by index. Each member
 * is bound by DispId through IDispatch, so the order of declarations does not matter but the
 * DispId values do. Object-typed arguments and Internal_ results carry interface references that
 * callers cast.
 */
namespace SCH
{
    /// <summary>
    /// Inherits ICustomCore, so a reference of this type offers those members as well as the clock,
    /// file, parameter and logging members declared here.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ITargetCore : ICustomCore
    {
        [System.Runtime.InteropServices.DispId(509938)]
        double GetClock_InputFrequency();

        /// <summary>
        /// The clock accessors below take a char argument instead of an index, while this method
        /// returns a count. How a char maps onto the counted clocks is decided by the
        /// implementation, not by this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispId(509939)]
        int GetClock_Count();

        /// <summary>
        /// Hidden and returned as a raw int, so callers compare the value against codes defined
        /// elsewhere.
        /// </summary>
        [System.Runtime.InteropServices.DispId(509940)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetClock_Operation(char argClock);

        [System.Runtime.InteropServices.DispId(509941)]
        double GetClock_Magnitude(char argClock);

        [System.Runtime.InteropServices.DispId(509942)]
        bool GetClock_Enabled(char argClock);

        /// <summary>
        /// Takes a char named argC, unlike the argClock parameter of its neighbours, and returns a
        /// string rather than a number.
        /// </summary>
        [System.Runtime.InteropServices.DispId(509943)]
        string GetClock_Index(char argC);

        /// <summary>
        /// Adds one dependency file name per call. The interface has no member that lists or
        /// removes entries.
        /// </summary>
        [System.Runtime.InteropServices.DispId(509944)]
        void DependenciesFile_Add(string argValue);

        /// <summary>
        /// The getter and the setter spell the name differently, GetFilename and SetFileName. Late
        /// binding goes by DispId, so the casing affects only C# callers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(509948)]
        string GetFilename();

        [System.Runtime.InteropServices.DispId(509949)]
        void SetFileName(string argValue);

        [System.Runtime.InteropServices.DispId(509950)]
        string GetComponentName();

        /// <summary>
        /// The read-write behaviour is exchanged as a hidden int, through a getter and a setter
        /// with adjacent DispIds.
        /// </summary>
        [System.Runtime.InteropServices.DispId(509951)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetRWBehavior();

        [System.Runtime.InteropServices.DispId(509952)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetRWBehavior(int argValue);

        /// <summary>
        /// Returns every parameter as a single string, while the named getters and setters below
        /// work on one value at a time.
        /// </summary>
        [System.Runtime.InteropServices.DispId(509954)]
        string GetParameters();

        [System.Runtime.InteropServices.DispId(509955)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetEndianness();

        /// <summary>
        /// Vendor parameters are keyed by name and come in string and double variants with their
        /// own DispIds. Callers pick the variant that matches the stored type, because the
        /// interface converts nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(509956)]
        string GetVendorParam_String(string argName);

        [System.Runtime.InteropServices.DispId(509957)]
        void SetVendorParam_String(string argName, string argValue);

        [System.Runtime.InteropServices.DispId(509958)]
        double GetVendorParam_Double(string argName);

        [System.Runtime.InteropServices.DispId(509959)]
        void SetVendorParam_Double(string argName, double argValue);

        /// <summary>
        /// AddError, AddInfo and AddWarning each take one message string. The severity is chosen by
        /// the method called, not by an argument.
        /// </summary>
        [System.Runtime.InteropServices.DispId(509960)]
        void AddError(string argS);

        [System.Runtime.InteropServices.DispId(509961)]
        void AddInfo(string argS);

        [System.Runtime.InteropServices.DispId(509962)]
        void AddWarning(string argS);
    }

    /// <summary>
    /// A single lookup that takes a preference name and returns a string, so a caller parses any
    /// non-text value itself.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IVHDLPreferences
    {
        [System.Runtime.InteropServices.DispId(508821)]
        string GetPreference(string argName);
    }

    /// <summary>
    /// Read-only settings that return configuration, target folder and tool as strings, plus hidden
    /// device information as object.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IVHDLSynSettings
    {
        [System.Runtime.InteropServices.DispId(510025)]
        string GetConfiguration();

        [System.Runtime.InteropServices.DispId(510026)]
        string GetTargetFolder();

        [System.Runtime.InteropServices.DispId(510027)]
        string GetTool();

        [System.Runtime.InteropServices.DispId(510028)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetDeviceInformation();
    }

    /// <summary>
    /// Most members take the project as an untyped object and a configuration name as a string. A
    /// caller has to pass the same pair to the path, extension and synthesis calls to get results
    /// that fit together.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IVHDLSynthesizer
    {
        [System.Runtime.InteropServices.DispId(508822)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        string VHDL_GetCurrentSynthesizer(object argProject);

        [System.Runtime.InteropServices.DispId(508823)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        string VHDL_GetOutputPath(object argProject, string argConfig);

        [System.Runtime.InteropServices.DispId(508824)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        string VHDL_GetOutputFileExtension(object argProject, string argConfig);

        [System.Runtime.InteropServices.DispId(508825)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        string VHDL_GetCoreFileExtension(object argProject, string argConfig);

        [System.Runtime.InteropServices.DispId(508826)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        string VHDL_GetTopLevelExtension(object argProject, string argConfig);

        [System.Runtime.InteropServices.DispId(508827)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        string VHDL_GetReportFile(object argProject, string argConfig);

        /// <summary>
        /// Reports the result as a bool; the interface gives no detail about a failure.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508828)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        bool VHDL_SynthesizeProject(object argProject, string argConfig);

        /// <summary>
        /// Same as VHDL_SynthesizeProject with an added parameters string; VHDL_SetOptions below
        /// takes a parameters string as well.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508829)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        bool VHDL_SynthesizeProjectEx(object argProject, string argConfig, string argParameters);

        /// <summary>
        /// Takes only the project and no configuration name, so it covers every configuration in
        /// one call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508830)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        bool VHDL_SynthesizeProjectAllConfigurations(object argProject);

        [System.Runtime.InteropServices.DispId(508831)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        bool VHDL_PublishProject(object argProject);

        /// <summary>
        /// Takes no project or configuration argument, so it does not say which running synthesis
        /// it targets.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508832)]
        void VHDL_SynthesizeAbort();

        [System.Runtime.InteropServices.DispId(508833)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void VHDL_SetCurrentSynthesizer(object argProject, string argSynthesizer);

        [System.Runtime.InteropServices.DispId(508834)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void VHDL_SetOptions(object argProject, string argParameters);

        [System.Runtime.InteropServices.DispId(508835)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        string VHDL_GetToolchainRootPath(object argProject);

        /// <summary>
        /// Takes a tool name string, the same kind of value that GetTool in IVHDLSynSettings
        /// returns, and hands back the synthesizer as object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(509997)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_VHDL_GetSynthesizer(string argTool);
    }

    /// <summary>
    /// Its only member writes a netlist body into a text-file object for a target core. Both
    /// arguments are untyped objects.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ITargetCoreGenerator
    {
        [System.Runtime.InteropServices.DispId(509469)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void WriteNetlistBody(object argTextFile, object argTargetCore);
    }

    /// <summary>
    /// Its only member writes one whole line per call.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ITextFile
    {
        [System.Runtime.InteropServices.DispId(509468)]
        void Writeln(string argString);
    }

    /// <summary>
    /// The category is read-only, while the synthesis category, target name and target index each
    /// have a getter and a setter. Export_ToFile and Export_ToSdcFile write into a file object
    /// passed in by the caller.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IVendorConstraint
    {
        [System.Runtime.InteropServices.DispId(509998)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetCategory();

        [System.Runtime.InteropServices.DispId(509999)]
        string GetName();

        [System.Runtime.InteropServices.DispId(510000)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetSynthCategory();

        [System.Runtime.InteropServices.DispId(510001)]
        string GetTargetName();

        [System.Runtime.InteropServices.DispId(510002)]
        int GetTargetIndex();

        [System.Runtime.InteropServices.DispId(510003)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetSynthCategory(int argValue);

        [System.Runtime.InteropServices.DispId(510004)]
        void SetTargetName(string argValue);

        [System.Runtime.InteropServices.DispId(510005)]
        void SetTargetIndex(int argValue);

        [System.Runtime.InteropServices.DispId(510043)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void Export_ToFile(object argFile);

        [System.Runtime.InteropServices.DispId(510044)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void Export_ToSdcFile(object argFile);
    }

    /// <summary>
    /// CreateConstraintByName returns a constraint as object and AddSourceConstraint accepts one as
    /// object. The Generate methods take no arguments and return nothing.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IVendorConstraintsManager
    {
        [System.Runtime.InteropServices.DispId(510020)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_CreateConstraintByName(string argName);

        [System.Runtime.InteropServices.DispId(510021)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void AddSourceConstraint(object argConstraint);

        [System.Runtime.InteropServices.DispId(510022)]
        void GenerateVendorConstraintsFile();

        [System.Runtime.InteropServices.DispId(510023)]
        void GenerateSynthesisConstraintsFile();

        /// <summary>
        /// Takes a macro file path string as its only argument.
        /// </summary>
        [System.Runtime.InteropServices.DispId(510024)]
        void MergeGCFAndSDCWithEDIFForACTEL(string argMacroFile);
    }

    /// <summary>
    /// Describes one installed tool: the vendor, root directory, support and default flags, and the
    /// version both as a double and as a string.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IVendorTool
    {
        [System.Runtime.InteropServices.DispId(508991)]
        string GetVendor();

        [System.Runtime.InteropServices.DispId(508992)]
        string GetRootDir();

        [System.Runtime.InteropServices.DispId(508993)]
        bool GetSupported();

        [System.Runtime.InteropServices.DispId(508994)]
        double GetVersion();

        [System.Runtime.InteropServices.DispId(508995)]
        string GetVersionStr();

        [System.Runtime.InteropServices.DispId(508996)]
        bool GetFor64BitOS();

        [System.Runtime.InteropServices.DispId(508997)]
        bool GetIsDefault();

        [System.Runtime.InteropServices.DispId(508998)]
        string GetProductName();

        /// <summary>
        /// Takes an executable name and returns a path string built from this tool's installation.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508999)]
        string GetVendorExePath(string argExeName);

        /// <summary>
        /// The directory kind is a hidden int code whose values are defined outside this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(509000)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        string GetSpecialDir(int argDir);
    }

    /// <summary>
    /// Each method takes a vendor name string and answers for that vendor, instead of working on a
    /// tool object as IVendorTool does.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IVendorToolManager
    {
        [System.Runtime.InteropServices.DispId(509001)]
        string VendorToolsDescriptor(string argVendor);

        [System.Runtime.InteropServices.DispId(509002)]
        bool ToolIsPresentForVendor(string argVendor);

        [System.Runtime.InteropServices.DispId(509003)]
        bool ToolSupportedForVendor(string argVendor);

        [System.Runtime.InteropServices.DispId(509004)]
        string FindExecutableForVendor(string argVendor, string argExeName);

        [System.Runtime.InteropServices.DispId(509005)]
        string ToolVersionStrForVendor(string argVendor);

        [System.Runtime.InteropServices.DispId(509006)]
        double ToolVersionForVendor(string argVendor);

        [System.Runtime.InteropServices.DispId(509007)]
        string RootDirForVendor(string argVendor);

        [System.Runtime.InteropServices.DispId(509008)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        string SpecialDirForVendor(string argVendor, int argDir);
    }

    /// <summary>
    /// Adds enumeration by index, up to ToolCount, and a lookup by vendor, product and version
    /// strings. Both return the tool as object.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IVendorToolManagerEx
    {
        [System.Runtime.InteropServices.DispId(509368)]
        int ToolCount();

        [System.Runtime.InteropServices.DispId(509369)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_ToolByIndex(int argIndex);

        [System.Runtime.InteropServices.DispId(509370)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_VendorToolByProductVersion(string argVendor, string argProduct, string argVersion);
    }
}

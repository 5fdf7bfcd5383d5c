/*
 * Declares late-bound COM contracts that let managed code call into a host for server models,
 * signal-integrity and simulation data, probes and profiles, breakpoints, source constraints,
 * waves and stock records. Every interface is marked InterfaceIsIDispatch, so each call goes
 * through IDispatch and the member is chosen by its DispId, not by its position in the
 * declaration. Many members return a bare object and are hidden from the editor, so the caller
 * must cast the result to the interface it expects. Several interfaces pair a count member with an
 * index accessor, so callers enumerate by reading the count first and then indexing.
 */
namespace SCH
{
    /// <summary>
    /// Exposes ports by count and by index, and lets ports be added by name. Because the interface
    /// is dispatch-based, declarations can be reordered without effect, but changing a DispId value
    /// points the call at a different server member.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IServerModel
    {
        /// <summary>
        /// PortCount and PortName work as a pair, and the count is the only bound this contract
        /// gives for the argnIndex passed to PortName.
        /// </summary>
        [System.Runtime.InteropServices.DispId(503239)]
        int PortCount();
        [System.Runtime.InteropServices.DispId(503240)]
        void AddPort(string argName);
        /// <summary>
        /// Both checks return only a bool, so a caller learns that pins disagree but not which
        /// pins; any detail has to come from elsewhere.
        /// </summary>
        [System.Runtime.InteropServices.DispId(503241)]
        bool CheckSchPins();
        [System.Runtime.InteropServices.DispId(503242)]
        bool CheckModelPins();
        /// <summary>
        /// The DispIds here jump from the 503xxx range to 508xxx, so the identifiers are neither
        /// contiguous nor derivable from declaration order and must be copied exactly.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508235)]
        string Name();
        [System.Runtime.InteropServices.DispId(508236)]
        string PortName(int argnIndex);
    }
}
namespace SCH
{
    /// <summary>
    /// Moves the model's whole parameter state as one string in each direction; the string format
    /// is not declared here, so callers should treat it as opaque text.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IServerModel2
    {
        [System.Runtime.InteropServices.DispId(510359)]
        string GetState_Parameters();
        [System.Runtime.InteropServices.DispId(510360)]
        void SetState_Parameters(string argValue);
    }
}
namespace SCH
{
    /// <summary>
    /// Holds three string fields with matching getters and setters and transfers pin models through
    /// a caller-supplied list object.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISiImplementationFile
    {
        /// <summary>
        /// This has the same name and empty parameter list as Object.GetType but returns string, so
        /// it hides that method; a call through an ISiImplementationFile reference reaches this
        /// dispatch member, not the runtime type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508286)]
        string GetType();
        [System.Runtime.InteropServices.DispId(508287)]
        string GetTechnology();
        [System.Runtime.InteropServices.DispId(508288)]
        string GetPartMapping();
        [System.Runtime.InteropServices.DispId(508289)]
        void SetType(string argValue);
        [System.Runtime.InteropServices.DispId(508290)]
        void SetTechnology(string argValue);
        [System.Runtime.InteropServices.DispId(508291)]
        void SetPartMapping(string argValue);
        /// <summary>
        /// Clearing is a separate call from SetPinModels, so the contract itself does not say
        /// whether setting replaces or adds to the models already held.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508292)]
        void ClearPinModels();
        /// <summary>
        /// The list is passed in as an argument and the method returns void, so the caller must
        /// create the list object and hand it over; the object parameter type means a wrong list
        /// type is not caught at compile time.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508410)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void GetPinModels(object argPinModelList);
        [System.Runtime.InteropServices.DispId(508411)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetPinModels(object argPinModelList);
    }
}
namespace SCH
{
    /// <summary>
    /// Gives access to the underlying model file and two vault operations that each report success
    /// as a bool with a message beside it.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISiModelImplementationDocument
    {
        [System.Runtime.InteropServices.DispId(508293)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetSiModelFile();
        /// <summary>
        /// argErrorMsg is passed by reference, so a caller's string variable can receive a message
        /// alongside the bool result; it must be initialised before the call, as C# requires for
        /// ref arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508294)]
        bool LinkDocumentToReleaseVault(string argParameters, ref string argErrorMsg);
        [System.Runtime.InteropServices.DispId(508295)]
        bool ReleaseDocument(string argParameters, ref string argErrorMsg);
    }
}
namespace SCH
{
    /// <summary>
    /// Carries six string fields of a single pin, each with a getter and a setter, and also offers
    /// the whole pin state as one parameter string.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISiPinModel
    {
        [System.Runtime.InteropServices.DispId(508270)]
        string GetDesignator();
        [System.Runtime.InteropServices.DispId(508271)]
        string GetDirection();
        [System.Runtime.InteropServices.DispId(508272)]
        string GetTechnology();
        [System.Runtime.InteropServices.DispId(508273)]
        string GetModel();
        [System.Runtime.InteropServices.DispId(508274)]
        string GetInputModel();
        [System.Runtime.InteropServices.DispId(508275)]
        string GetOutputModel();
        [System.Runtime.InteropServices.DispId(508276)]
        void SetDesignator(string argValue);
        [System.Runtime.InteropServices.DispId(508277)]
        void SetDirection(string argValue);
        [System.Runtime.InteropServices.DispId(508278)]
        void SetTechnology(string argValue);
        [System.Runtime.InteropServices.DispId(508279)]
        void SetModel(string argValue);
        [System.Runtime.InteropServices.DispId(508280)]
        void SetInputModel(string argValue);
        [System.Runtime.InteropServices.DispId(508281)]
        void SetOutputModel(string argValue);
        /// <summary>
        /// SetState_FromParameters and GetState_AsParameters give a second route to the same pin
        /// through one string, next to the per-field accessors above; their string format is not
        /// declared here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508282)]
        void SetState_FromParameters(string argParameters);
        [System.Runtime.InteropServices.DispId(508283)]
        string GetState_AsParameters();
    }
}
namespace SCH
{
    /// <summary>
    /// Members of DXP.IInterfaceList are also part of this contract; this interface adds two
    /// lookups that return pin models as object.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISiPinModelList : DXP.IInterfaceList
    {
        /// <summary>
        /// Lookup by designator string returns object, so the caller must cast it and should test
        /// the result before use, since the declaration says nothing about a missing designator.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508284)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetPinModelByDesignator(string argPinDesignator);
        /// <summary>
        /// Index-based counterpart to the designator lookup; the index range comes from the list
        /// members inherited from DXP.IInterfaceList.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508285)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetPinModel(int argIndex);
    }
}
namespace SCH
{
    /// <summary>
    /// Groups several sets of operations: initialise and refresh, indexed result sets, temporary
    /// component mappings, per-net error messages, crosstalk runs and coupled-net searches. Most
    /// groups come as an Add member paired with a Clear member, so state built up by repeated Add
    /// calls stays in place until the matching Clear is called.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISignalIntegrityAnalyser
    {
        /// <summary>
        /// Initialise reports success as a bool; the other members give no status, so this return
        /// value is the caller's only signal that setup did not succeed.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508351)]
        bool Initialise();
        [System.Runtime.InteropServices.DispId(508352)]
        void Refresh();
        [System.Runtime.InteropServices.DispId(508353)]
        void GenerateScreeningData(string argNetClass);
        /// <summary>
        /// GetResultCount bounds the argIndex passed to Internal_GetResultSet, whose object result
        /// is cast by the caller, for example to ISignalIntegrityResultSet.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508355)]
        int GetResultCount();
        [System.Runtime.InteropServices.DispId(508356)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetResultSet(int argIndex);
        /// <summary>
        /// The board handle comes back as a plain int with no type behind it, so it is only
        /// meaningful when passed back to code that expects such a handle.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508357)]
        int GetPCBBoardHandle();
        [System.Runtime.InteropServices.DispId(508358)]
        string GetDocumentFileName();
        /// <summary>
        /// Each mapping pairs a unique id with a parameter string; ClearTempComponentMappings below
        /// is the only member here that removes them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508359)]
        void AddTempComponentMapping(string argUniqueID, string argParameters);
        [System.Runtime.InteropServices.DispId(508360)]
        void ClearTempComponentMappings();
        [System.Runtime.InteropServices.DispId(508361)]
        bool EditPreferences();
        [System.Runtime.InteropServices.DispId(508362)]
        bool CanEditSimulatedNetsOptions();
        /// <summary>
        /// EditSimulatedNetsOptions takes argFirstTimeOnly as a flag; CanEditSimulatedNetsOptions
        /// is a separate query a caller can check before calling it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508363)]
        bool EditSimulatedNetsOptions(bool argFirstTimeOnly);
        /// <summary>
        /// NetHasErrorMessages and AddNetErrorMessages are both keyed by net name, while
        /// ClearErrorMessages takes no argument and so acts on every net at once.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508364)]
        bool NetHasErrorMessages(string argNetName);
        [System.Runtime.InteropServices.DispId(508365)]
        void AddNetErrorMessages(string argNetName);
        [System.Runtime.InteropServices.DispId(508366)]
        void ClearErrorMessages();
        [System.Runtime.InteropServices.DispId(508367)]
        void ShowSelectedErrorMessages();
        [System.Runtime.InteropServices.DispId(508368)]
        void ShowNotAnalysedErrorMessages();
        [System.Runtime.InteropServices.DispId(508369)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void AddToCrosstalk(object argResultSet);
        [System.Runtime.InteropServices.DispId(508370)]
        void ClearCrosstalk();
        [System.Runtime.InteropServices.DispId(508371)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        bool RunCrosstalk(string argFileName, int argTermType, double argR1, double argR2, double argC, double argVCC);
        /// <summary>
        /// Coupled-net search: nets are added one by one, FindCoupledNets returns a count, and that
        /// count bounds the argIndex given to GetCoupledNet until ClearCoupledCheck is called.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508372)]
        void AddNetForCoupledCheck(string argNetName);
        [System.Runtime.InteropServices.DispId(508373)]
        int FindCoupledNets();
        [System.Runtime.InteropServices.DispId(508374)]
        string GetCoupledNet(int argIndex);
        [System.Runtime.InteropServices.DispId(508375)]
        void ClearCoupledCheck();
        [System.Runtime.InteropServices.DispId(508511)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetSignalIntegrityReport();
    }
}
namespace SCH
{
    /// <summary>
    /// Seven flags can be read, but only the warnings and hints flags have setters here, so the
    /// other five are read-only through this interface.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISignalIntegrityPreferences
    {
        [System.Runtime.InteropServices.DispId(508342)]
        bool GetHidePanelFlag();
        [System.Runtime.InteropServices.DispId(508343)]
        bool GetMetricFlag();
        [System.Runtime.InteropServices.DispId(508344)]
        bool GetDisplayFFTFlag();
        [System.Runtime.InteropServices.DispId(508345)]
        bool GetHintsFlag();
        [System.Runtime.InteropServices.DispId(508346)]
        bool GetWarningsFlag();
        [System.Runtime.InteropServices.DispId(508347)]
        bool GetPlotTitlesFlag();
        [System.Runtime.InteropServices.DispId(508348)]
        bool GetCrossProbeFlag();
        [System.Runtime.InteropServices.DispId(508349)]
        void SetWarningsFlag(bool argFlag);
        [System.Runtime.InteropServices.DispId(508350)]
        void SetHintsFlag(bool argFlag);
    }
}
namespace SCH
{
    /// <summary>
    /// Each check returns only a bool; PerformSetupReport also takes a flag telling it whether to
    /// show a confirmation dialog.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISignalIntegrityReport
    {
        [System.Runtime.InteropServices.DispId(508506)]
        bool PerformSetupReport(bool argShowConfirmDialog);
        [System.Runtime.InteropServices.DispId(508507)]
        bool CheckSupplyNets();
        [System.Runtime.InteropServices.DispId(508508)]
        bool CheckPlaneLayers();
        [System.Runtime.InteropServices.DispId(508509)]
        bool CheckPartModels();
        [System.Runtime.InteropServices.DispId(508510)]
        bool CheckComponentMappings();
    }
}
namespace SCH
{
    /// <summary>
    /// Apart from ContainsNetName, which tests whether a net name is in the set, every member
    /// returns a double measurement; thirteen such getters are declared and none of them states its
    /// units.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISignalIntegrityResultSet
    {
        /// <summary>
        /// The DispId jumps from 508306 to 508324 between this member and the next, which shows
        /// again that ids must be copied exactly and not counted.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508306)]
        bool ContainsNetName(string argName);
        [System.Runtime.InteropServices.DispId(508324)]
        double GetAverageImpedance();
        [System.Runtime.InteropServices.DispId(508325)]
        double GetMinimumImpedance();
        [System.Runtime.InteropServices.DispId(508326)]
        double GetMaximumImpedance();
        [System.Runtime.InteropServices.DispId(508327)]
        double GetTopValue();
        [System.Runtime.InteropServices.DispId(508328)]
        double GetBaseValue();
        [System.Runtime.InteropServices.DispId(508329)]
        double GetMaxOvershootRising();
        [System.Runtime.InteropServices.DispId(508330)]
        double GetMaxUndershootRising();
        [System.Runtime.InteropServices.DispId(508331)]
        double GetMaxOvershootFalling();
        [System.Runtime.InteropServices.DispId(508332)]
        double GetMaxUndershootFalling();
        [System.Runtime.InteropServices.DispId(508333)]
        double GetSlopeRising();
        [System.Runtime.InteropServices.DispId(508334)]
        double GetFlightTimeRising();
        [System.Runtime.InteropServices.DispId(508335)]
        double GetSlopeFalling();
        [System.Runtime.InteropServices.DispId(508336)]
        double GetFlightTimeFalling();
    }
}
namespace SCH
{
    /// <summary>
    /// Two factory-style members, both returning object: one looks up a model document by path and
    /// one builds a pin model from a parameter string.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISignalIntegrityServerModule
    {
        [System.Runtime.InteropServices.DispId(508296)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetSiModelImplementationDocumentByPath(string argPath);
        [System.Runtime.InteropServices.DispId(508297)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_CreateSiPinModel(string argParams);
    }
}
namespace SCH
{
    /// <summary>
    /// Members of SCH.IImplementationFile also belong to this contract; this interface adds five
    /// string fields, each with a getter and a setter, plus a replicate call.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISimImplementationFile : SCH.IImplementationFile
    {
        [System.Runtime.InteropServices.DispId(507144)]
        string GetKind();
        [System.Runtime.InteropServices.DispId(507145)]
        string GetSubKind();
        [System.Runtime.InteropServices.DispId(507146)]
        string GetSpicePrefix();
        [System.Runtime.InteropServices.DispId(507147)]
        string GetNetlist();
        [System.Runtime.InteropServices.DispId(507148)]
        string GetExcludedParts();
        [System.Runtime.InteropServices.DispId(507149)]
        void SetKind(string argValue);
        [System.Runtime.InteropServices.DispId(507150)]
        void SetSubKind(string argValue);
        [System.Runtime.InteropServices.DispId(507151)]
        void SetSpicePrefix(string argValue);
        [System.Runtime.InteropServices.DispId(507152)]
        void SetNetlist(string argValue);
        [System.Runtime.InteropServices.DispId(507153)]
        void SetExcludedParts(string argValue);
        /// <summary>
        /// Returns the replica as object, so the caller casts it back to the implementation-file
        /// interface it needs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508133)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_Replicate();
    }
}
namespace SCH
{
    /// <summary>
    /// Its signatures match ISiModelImplementationDocument, but every DispId differs, so an object
    /// behind one interface cannot be driven through the other even though the calls look the same.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISimModelImplementationDocument
    {
        [System.Runtime.InteropServices.DispId(507141)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetSimModelFile();
        [System.Runtime.InteropServices.DispId(507142)]
        bool LinkDocumentToReleaseVault(string argParameters, ref string argErrorMsg);
        [System.Runtime.InteropServices.DispId(507143)]
        bool ReleaseDocument(string argParameters, ref string argErrorMsg);
    }
}
namespace SCH
{
    /// <summary>
    /// Both members are hidden and take untyped or integer arguments; argPaintColorMode and
    /// argScaleMode are plain ints with no enum, so only values the server accepts make sense.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISimModelMetafilePainter
    {
        [System.Runtime.InteropServices.DispId(507161)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetSimImpl(object argComp, object argSimImpl);
        [System.Runtime.InteropServices.DispId(507162)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void DrawToMetafile(int argPartIndex, int argPaintColorMode, int argScaleMode, string argFileName);
    }
}
namespace SCH
{
    /// <summary>
    /// Describes one probe: linked schematic probes, profile data and errors are each reached by a
    /// count plus an index, and enablement is held both per analysis kind, keyed by int, and per
    /// profile, keyed by string id.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISimProbe
    {
        [System.Runtime.InteropServices.DispId(513786)]
        string GetProbeName();
        [System.Runtime.InteropServices.DispId(513848)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetProbeProbeType();
        /// <summary>
        /// GetProbeSchProbeCount bounds the argIndex passed to Internal_GetProbeSchProbe; the
        /// profile-data and error members below follow the same count-then-index pattern.
        /// </summary>
        [System.Runtime.InteropServices.DispId(513849)]
        int GetProbeSchProbeCount();
        [System.Runtime.InteropServices.DispId(513850)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetProbeSchProbe(int argIndex);
        /// <summary>
        /// Returns a DXP.ITransportSet, not an object, so no cast is needed, unlike most Internal_
        /// members here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(513851)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        DXP.ITransportSet Internal_GetProbeDisabledAnalyses();
        [System.Runtime.InteropServices.DispId(513852)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetProbeComplexFunction();
        [System.Runtime.InteropServices.DispId(513853)]
        int GetProbeProfileDataCount();
        [System.Runtime.InteropServices.DispId(513854)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetProbeProfileData(int argIndex);
        /// <summary>
        /// The error list and HasFatalErrors are separate members, so a non-zero GetErrorCount does
        /// not by itself tell the caller whether any error is fatal.
        /// </summary>
        [System.Runtime.InteropServices.DispId(513871)]
        int GetErrorCount();
        [System.Runtime.InteropServices.DispId(513872)]
        string GetError(int argIndex);
        [System.Runtime.InteropServices.DispId(513873)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        bool GetProbeEnabledForAnalysis(int argnalysis);
        /// <summary>
        /// The DispId 513878 comes after 513873 in the declaration but is not next in sequence;
        /// dispatch uses only the id, so this order has no effect.
        /// </summary>
        [System.Runtime.InteropServices.DispId(513878)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetProbeEnabledForAnalysis(int argnalysis, bool argValue);
        /// <summary>
        /// Profile-keyed members take a string id; ISimProfile and ISimProbeProfileData both also
        /// expose a string GetProfileId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(513874)]
        bool GetProbeEnabledForProfile(string argProfileId);
        [System.Runtime.InteropServices.DispId(513875)]
        void SetProbeEnabledForProfile(string argProfileId, bool argValue);
        [System.Runtime.InteropServices.DispId(513876)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetComplexFunctionForProfile(string argProfileId);
        [System.Runtime.InteropServices.DispId(513880)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetComplexFunctionForProfile(string argProfileId, int argValue);
        [System.Runtime.InteropServices.DispId(513906)]
        bool HasFatalErrors();
    }
}
namespace SCH
{
    /// <summary>
    /// Loads probes from a project object and then serves them by count and index or by name;
    /// UpdateProjectSchematics takes no argument, so it acts on whatever the manager currently
    /// holds.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISimProbeManager
    {
        [System.Runtime.InteropServices.DispId(513787)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void LoadFromProject(object argProject);
        /// <summary>
        /// GetProbeCount bounds the argIndex passed to Internal_GetProbe, whose object result the
        /// caller casts, for example to ISimProbe.
        /// </summary>
        [System.Runtime.InteropServices.DispId(513788)]
        int GetProbeCount();
        [System.Runtime.InteropServices.DispId(513789)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetProbe(int argIndex);
        [System.Runtime.InteropServices.DispId(513879)]
        void UpdateProjectSchematics();
        [System.Runtime.InteropServices.DispId(513877)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetProbeByName(string argProbeName);
    }
}
namespace SCH
{
    /// <summary>
    /// Read-only view of one profile entry held by a probe, with the complex function as a hidden
    /// int.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISimProbeProfileData
    {
        [System.Runtime.InteropServices.DispId(513845)]
        string GetProfileId();
        [System.Runtime.InteropServices.DispId(513846)]
        bool GetEnabled();
        [System.Runtime.InteropServices.DispId(513847)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetComplexFunction();
    }
}
namespace SCH
{
    /// <summary>
    /// Read-only description of a profile: six getters and no setters.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISimProfile
    {
        [System.Runtime.InteropServices.DispId(513835)]
        string GetProfileId();
        [System.Runtime.InteropServices.DispId(513836)]
        string GetProfileName();
        [System.Runtime.InteropServices.DispId(513837)]
        string GetOutputType();
        [System.Runtime.InteropServices.DispId(513838)]
        string GetConfigParameters();
        [System.Runtime.InteropServices.DispId(513839)]
        bool GetIsActive();
        [System.Runtime.InteropServices.DispId(513840)]
        bool GetIsFromOutjob();
    }
}
namespace SCH
{
    /// <summary>
    /// Three ways to reach a profile (by index, by id or as the active one), each returning object
    /// for the caller to cast.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISimProfileManager
    {
        /// <summary>
        /// GetProfileCount bounds the argIndex passed to Internal_GetProfile.
        /// </summary>
        [System.Runtime.InteropServices.DispId(513841)]
        int GetProfileCount();
        [System.Runtime.InteropServices.DispId(513842)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetProfile(int argIndex);
        [System.Runtime.InteropServices.DispId(513843)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetProfileById(string argId);
        [System.Runtime.InteropServices.DispId(513844)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetActiveProfile();
    }
}
namespace SCH
{
    /// <summary>
    /// A single preference, the model path, held as a plain string with a getter and a setter.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISimSupportPreferences
    {
        [System.Runtime.InteropServices.DispId(508247)]
        string GetModelPath();
        [System.Runtime.InteropServices.DispId(508248)]
        void SetModelPath(string argValue);
    }
}
namespace SCH
{
    /// <summary>
    /// Entry point for the simulation-support features: it hands out the profile and probe managers
    /// and creates implementation files and painters, all returned as object.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISimSupportServerModule
    {
        [System.Runtime.InteropServices.DispId(513784)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetSimProfileManager();
        [System.Runtime.InteropServices.DispId(513785)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetSimProbeManager();
        /// <summary>
        /// The DispIds in this interface are not in ascending order (514863, then 508263, then
        /// 508262); this is harmless because dispatch matches on the id alone.
        /// </summary>
        [System.Runtime.InteropServices.DispId(514863)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_CreateSimImplementationFile();
        [System.Runtime.InteropServices.DispId(508263)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_CreateSimModelPainter();
        [System.Runtime.InteropServices.DispId(508262)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetSimModelImplementationDocumentByPath(string argPath);
    }
}
namespace SCH
{
    /// <summary>
    /// Its only member returns the chart collection as an untyped object.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISimViewDocument
    {
        [System.Runtime.InteropServices.DispId(507227)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetProperty_ChartCollection();
    }
}
namespace SCH
{
    /// <summary>
    /// Breakpoint state moves to and from the core through the Import_FromCore and Export_ToCore
    /// pair, with address, memory space and replaced value as fields alongside.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISoftBreakpoint
    {
        [System.Runtime.InteropServices.DispId(503448)]
        void Import_FromCore();
        [System.Runtime.InteropServices.DispId(503449)]
        void Export_ToCore();
        /// <summary>
        /// Replaced is an unsigned 32-bit value, so readings above int.MaxValue are valid;
        /// converting one to int without care would wrap it to a negative number.
        /// </summary>
        [System.Runtime.InteropServices.DispId(503450)]
        uint GetReplaced();
        [System.Runtime.InteropServices.DispId(503451)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetNexusDevice();
        [System.Runtime.InteropServices.DispId(503452)]
        void SetReplaced(uint argValue);
        /// <summary>
        /// Enable and Disable each report success as a bool, so a caller should check the result
        /// and not assume the new state took hold.
        /// </summary>
        [System.Runtime.InteropServices.DispId(503453)]
        bool Enable();
        [System.Runtime.InteropServices.DispId(503454)]
        bool Disable();
        [System.Runtime.InteropServices.DispId(503455)]
        int GetMemorySpace();
        [System.Runtime.InteropServices.DispId(503456)]
        void SetMemorySpace(int argMemorySpace);
        [System.Runtime.InteropServices.DispId(503457)]
        void Reset();
        /// <summary>
        /// The address is a 64-bit long, wider than the int used for the memory space, so addresses
        /// should not be narrowed to int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508547)]
        long GetAddress();
        [System.Runtime.InteropServices.DispId(508548)]
        void SetAddress(long argValue);
    }
}
namespace SCH
{
    /// <summary>
    /// Holds a source constraint as six values, each with a getter and a setter, exposes its
    /// categories as a DXP.ITransportSet, and can expand into target constraints.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISourceConstraint
    {
        [System.Runtime.InteropServices.DispId(510006)]
        string GetBusPrefix();
        /// <summary>
        /// The two range values are independent ints; nothing in this contract requires RangeValue1
        /// to be less than or equal to RangeValue2.
        /// </summary>
        [System.Runtime.InteropServices.DispId(510007)]
        int GetRangeValue1();
        [System.Runtime.InteropServices.DispId(510008)]
        int GetRangeValue2();
        [System.Runtime.InteropServices.DispId(510009)]
        string GetSourceName();
        [System.Runtime.InteropServices.DispId(510010)]
        string GetTargetName();
        [System.Runtime.InteropServices.DispId(510011)]
        string GetValue();
        [System.Runtime.InteropServices.DispId(510012)]
        void SetBusPrefix(string argValue);
        [System.Runtime.InteropServices.DispId(510013)]
        void SetRangeValue1(int argValue);
        [System.Runtime.InteropServices.DispId(510014)]
        void SetRangeValue2(int argValue);
        [System.Runtime.InteropServices.DispId(510015)]
        void SetSourceName(string argValue);
        [System.Runtime.InteropServices.DispId(510016)]
        void SetTargetName(string argValue);
        [System.Runtime.InteropServices.DispId(510017)]
        void SetValue(string argValue);
        [System.Runtime.InteropServices.DispId(510018)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        DXP.ITransportSet Internal_CategorySet();
        /// <summary>
        /// CreateAllTargetConstraints takes no arguments, so it works from the values set through
        /// the setters above.
        /// </summary>
        [System.Runtime.InteropServices.DispId(510019)]
        void CreateAllTargetConstraints();
    }
}
namespace SCH
{
    /// <summary>
    /// Members of SCH.IWave and SCH.IPrimitive also belong to this contract; this interface adds a
    /// wave type, an error value, three origin flags and operations to copy, replicate and generate
    /// the wave.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISourceWave : SCH.IWave, SCH.IPrimitive
    {
        [System.Runtime.InteropServices.DispId(507890)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetProperty_WaveType();
        [System.Runtime.InteropServices.DispId(507891)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetProperty_WaveType(int argValue);
        [System.Runtime.InteropServices.DispId(507892)]
        double GetProperty_CumulativeError();
        [System.Runtime.InteropServices.DispId(507893)]
        void SetProperty_CumulativeError(double argValue);
        /// <summary>
        /// Generated, Datapoints and Imported are separate bool getters with no setters, so the
        /// contract does not tie them into a single exclusive choice.
        /// </summary>
        [System.Runtime.InteropServices.DispId(507894)]
        bool GetProperty_Generated();
        [System.Runtime.InteropServices.DispId(507895)]
        bool GetProperty_Datapoints();
        [System.Runtime.InteropServices.DispId(507896)]
        bool GetProperty_Imported();
        /// <summary>
        /// MakeCopy and Replicate have distinct DispIds and so reach different server members; both
        /// return object, and their difference is not declared here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(507897)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_MakeCopy();
        [System.Runtime.InteropServices.DispId(507898)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_Replicate();
        [System.Runtime.InteropServices.DispId(507899)]
        void GenerateWave();
        [System.Runtime.InteropServices.DispId(507900)]
        void NameChange(int argChangeIndex);
        /// <summary>
        /// argFFTLength is passed by reference, so the caller's variable must be initialised first
        /// and can be changed by the call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(507901)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void MakeFFTWave(object argWave, ref int argFFTLength);
    }
}
namespace SCH
{
    /// <summary>
    /// Members of SCH.IWaveList and SCH.IPrimitiveList also belong to this contract; the one added
    /// accessor returns an element by index as an untyped object.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISourceWaveList : SCH.IWaveList, SCH.IPrimitiveList
    {
        [System.Runtime.InteropServices.DispId(507902)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetProperty_SourceWave(int argIndex);
    }
}
namespace SCH
{
    /// <summary>
    /// Lead time and valid date come back as strings, so any parsing into numbers or dates is left
    /// to the caller; quantity is an int.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IStock
    {
        [System.Runtime.InteropServices.DispId(521186)]
        string GetLocation();
        [System.Runtime.InteropServices.DispId(521187)]
        int GetQuantity();
        [System.Runtime.InteropServices.DispId(521188)]
        string GetLeadTime();
        [System.Runtime.InteropServices.DispId(521189)]
        string GetValidDate();
    }
}
namespace SCH
{
    /// <summary>
    /// Quantity here is a double, unlike the int in IStock, so values from the two interfaces
    /// should not be mixed without an explicit conversion.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IStockItem
    {
        [System.Runtime.InteropServices.DispId(513726)]
        string GetLocationName();
        [System.Runtime.InteropServices.DispId(513727)]
        double GetQuantity();
    }
}
namespace SCH
{
    /// <summary>
    /// Members of DXP.IInterfaceList also belong to this contract; Internal_GetStockItem returns an
    /// element by index as object, for the caller to cast, for example to IStockItem.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IStockItemList : DXP.IInterfaceList
    {
        [System.Runtime.InteropServices.DispId(513728)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetStockItem(int argI);
    }
}

/*
 * Declares late-bound .NET views of COM dispatch interfaces for options pages and option storage,
 * the plugin registry, preview images, command launching, product information, publishing and
 * releasable items and folders. Every interface is marked InterfaceIsIDispatch and carries the
 * same Guid, so the Guid does not tell them apart; the runtime routes each call through
 * IDispatch::Invoke using the member's DispId. Changing a DispId therefore points the call at a
 * different member on the COM object, while renaming or reordering methods changes nothing at run
 * time. Many members pass or return plain Object, and the caller has to cast those to the
 * interface it expects.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>
    /// IOptionsPage
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOptionsPage
    {
        /// <summary>
        /// GetModified and SetModified read and write one flag as two dispatch members, 668 and
        /// 669, and are not a .NET property. Code that edits the page should set this flag, and
        /// code that decides whether to apply should read it back through these calls.
        /// </summary>
        [DispId((Int32)668)]
        Boolean GetModified();

        [DispId((Int32)669)]
        void SetModified(Boolean argValue);

        /// <summary>
        /// Neither call takes or returns data, so any state they move between the page's controls
        /// and its stored options lives inside the implementing object; the call only starts that
        /// work.
        /// </summary>
        [DispId((Int32)670)]
        void GetStateControls();

        [DispId((Int32)671)]
        void SetStateControls();

        /// <summary>
        /// The meaning of the returned Int32 code is not defined by this interface, so callers must
        /// compare it against values agreed with the implementing side.
        /// </summary>
        [DispId((Int32)672)]
        Int32 GetNotificationCode();

        [DispId((Int32)673)]
        void SetDefaultState();

        [DispId((Int32)674)]
        void PostEditControls();

        /// <summary>
        /// Hidden from IntelliSense but still callable; the result comes back as a bare Object, and
        /// a wrong cast only fails at run time.
        /// </summary>
        [DispId((Int32)675)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Object Internal_OptionsFormDataManager();

        /// <summary>
        /// The Boolean result is the only failure signal this member gives; a caller that ignores
        /// false proceeds as if the options were applied.
        /// </summary>
        [DispId((Int32)676)]
        Boolean TryApplyFormOptions();

        /// <summary>
        /// From 009's copy of this interface (TASK.cs), the fuller one; OptionsPage calls it.
        /// </summary>
        [DispId(0x8bf)]
        void SetReadOnly(Boolean argReadOnly);
    }

    /// <summary>
    /// IOptionsReader
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOptionsReader
    {
        /// <summary>
        /// Each Read call takes a section name, a value name and a default, so the caller always
        /// receives a value of the requested type. A caller that must tell a stored value apart
        /// from a value equal to the default can ask ValueExists (DispId 279) first.
        /// </summary>
        [DispId((Int32)273)]
        Boolean ReadBoolean(String argSectionName, String argValueName, Boolean argDefaultValue);

        [DispId((Int32)274)]
        Double ReadDouble(String argSectionName, String argValueName, Double argDefaultValue);

        [DispId((Int32)275)]
        Int32 ReadInteger(String argSectionName, String argValueName, Int32 argDefaultValue);

        [DispId((Int32)276)]
        String ReadString(String argSectionName, String argValueName, String argDefaultValue);

        /// <summary>
        /// Returns the whole section as one String; this interface does not define how values are
        /// laid out inside it, so any parsing depends on the implementing object.
        /// </summary>
        [DispId((Int32)277)]
        String ReadSection(String argSectionName);

        /// <summary>
        /// SectionExists and ValueExists allow lookups without supplying a default. IOptionsStorage
        /// declares its own SectionExists under DispId 383, so the two are separate dispatch
        /// members even though they share a name.
        /// </summary>
        [DispId((Int32)278)]
        Boolean SectionExists(String argSectionName);

        [DispId((Int32)279)]
        Boolean ValueExists(String argSectionName, String argValueName);
    }

    /// <summary>
    /// IOptionsStorage
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOptionsStorage
    {
        /// <summary>
        /// External parameters are addressed by section plus name. AddExternalParameter and
        /// ModifyExternalParameter (DispId 387) are separate members, and this interface does not
        /// say what either does when the entry already exists or is missing.
        /// </summary>
        [DispId((Int32)378)]
        void AddExternalParameter(String argSection, String argName, String argValue);

        /// <summary>
        /// Clears a section's external parameters, whereas DeleteExternalParameter (381) takes a
        /// name and removes a single entry.
        /// </summary>
        [DispId((Int32)379)]
        void ClearExternalParameters(String argSection);

        /// <summary>
        /// Unlike the reader's typed calls, every external parameter value here is a String, and
        /// the default argument is what the caller supplies for an absent entry.
        /// </summary>
        [DispId((Int32)380)]
        String GetExternalParameterValue(String argSection, String argName, String argDefaultValue);

        [DispId((Int32)381)]
        void DeleteExternalParameter(String argSection, String argName);

        [DispId((Int32)382)]
        String GetSectionText(String argSection);

        [DispId((Int32)383)]
        Boolean SectionExists(String argSection);

        /// <summary>
        /// Returns the file name as a String; whether it is empty for storage that has no file is
        /// up to the implementation.
        /// </summary>
        [DispId((Int32)384)]
        String GetFileName();

        /// <summary>
        /// BeginUpdate and EndUpdate take no arguments and return nothing, so nothing in this
        /// interface tracks nesting. A caller that begins an update owns ending it, and should use
        /// try/finally when calls in between can throw a COMException.
        /// </summary>
        [DispId((Int32)385)]
        void BeginUpdate();

        [DispId((Int32)386)]
        void EndUpdate();

        [DispId((Int32)387)]
        void ModifyExternalParameter(String argSection, String argName, String argNewValue);
    }

    /// <summary>
    /// IOptionsWriter
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOptionsWriter
    {
        /// <summary>
        /// EraseSection acts on a whole section by name, while the Write calls that follow each
        /// address one value inside a section.
        /// </summary>
        [DispId((Int32)280)]
        void EraseSection(String argSectionName);

        /// <summary>
        /// The Write calls mirror IOptionsReader's typed Read calls type for type, so a value
        /// written with WriteDouble should be read back with ReadDouble.
        /// </summary>
        [DispId((Int32)281)]
        void WriteBoolean(String argSectionName, String argValueName, Boolean argValue);

        [DispId((Int32)282)]
        void WriteDouble(String argSectionName, String argValueName, Double argValue);

        [DispId((Int32)283)]
        void WriteInteger(String argSectionName, String argValueName, Int32 argValue);

        [DispId((Int32)284)]
        void WriteString(String argSectionName, String argValueName, String argValue);

        /// <summary>
        /// Flush's DispId 6739 is far from the 280–284 block, which is harmless because the runtime
        /// matches each member by its own number. Whether the Write calls reach the backing store
        /// before Flush is not stated here.
        /// </summary>
        [DispId((Int32)6739)]
        void Flush();
    }

    /// <summary>
    /// IParameterValueConvertorFactory
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IParameterValueConvertorFactory
    {
        /// <summary>
        /// The parameter type is passed as a GUID in String form, not as System.Guid, so the caller
        /// formats it; IsValidateDisplayValue answers yes or no without producing the converted
        /// value.
        /// </summary>
        [DispId((Int32)3931)]
        Boolean IsValidateDisplayValue(String argDisplayValue, String argParameterTypeGUID);

        /// <summary>
        /// The parsed number comes back through the ref Double, which C# requires the caller to
        /// initialize before the call. Check the Boolean result first and do not rely on the ref
        /// value when it is false.
        /// </summary>
        [DispId((Int32)3932)]
        Boolean TryParseDisplayValue(String argDisplayValue, String argParameterTypeGUID, ref Double argRealValue);

        /// <summary>
        /// This is the reverse direction: a Double goes in and display text comes back through the
        /// ref String, with the same rule of checking the Boolean result before using the output.
        /// </summary>
        [DispId((Int32)3933)]
        Boolean TryParseRealValue(Double argRealValue, String argParameterTypeGUID, ref String argDisplayValue);
    }

    /// <summary>
    /// IParametricView
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IParametricView
    {
        /// <summary>
        /// IParametricView and IParametricViewRaw declare the same signature under DispIds 617 and
        /// 2292. Because dispatch goes by number, the two are separate members and an object may
        /// support one without the other.
        /// </summary>
        [DispId((Int32)617)]
        void InitFromParameters(String argParameters);
    }

    /// <summary>
    /// IParametricViewRaw
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IParametricViewRaw
    {
        [DispId((Int32)2292)]
        void InitFromParameters(String argParameters);
    }

    /// <summary>
    /// IPartChoicesManager
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartChoicesManager
    {
        /// <summary>
        /// The Ext variant adds argForceRefresh. The parameterless form under DispId 6193 gives the
        /// caller no way to request a refresh.
        /// </summary>
        [DispId((Int32)6193)]
        Boolean IsFullPCLControlEnabled();

        [DispId((Int32)6906)]
        Boolean IsFullPCLControlEnabledExt(Boolean argForceRefresh);
    }

    /// <summary>
    /// IPercentState
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPercentState
    {
        /// <summary>
        /// The current percent count and the old percent each have a setter and a getter, but the
        /// total count (4891) and the marquee flag (4892) are read-only through this interface.
        /// </summary>
        [DispId((Int32)4887)]
        void SetCurrentPercentCount(Int32 argValue);

        [DispId((Int32)4888)]
        Int32 GetCurrentPercentCount();

        [DispId((Int32)4889)]
        void SetOldPercent(Int32 argValue);

        [DispId((Int32)4890)]
        Int32 GetOldPercent();

        [DispId((Int32)4891)]
        Int32 GetTotalPercentCount();

        [DispId((Int32)4892)]
        Boolean GetMarquee();
    }

    /// <summary>
    /// IPluginsPlatformVersions
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPluginsPlatformVersions
    {
        /// <summary>
        /// Platforms are listed by Int32 index, with GetCount giving the bound, while versions are
        /// looked up and set by platform name. Out-of-range indexes and unknown names are handled
        /// by the implementing object, not here.
        /// </summary>
        [DispId((Int32)2502)]
        String GetPlatform(Int32 argIndex);

        [DispId((Int32)2503)]
        String GetVersion(String argPlatformName);

        [DispId((Int32)2504)]
        void SetVersion(String argPlatformName, String argValue);

        [DispId((Int32)2505)]
        Int32 GetCount();

        /// <summary>
        /// Clear takes no arguments and removes the entries as a whole; this interface declares no
        /// way to remove a single platform.
        /// </summary>
        [DispId((Int32)2506)]
        void Clear();
    }

    /// <summary>
    /// IPluginsRegistry
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPluginsRegistry
    {
        /// <summary>
        /// The registry is enumerated with GetCount and Internal_GetItem. Items are added, removed
        /// and updated as plain Objects, so the compiler cannot check that an argument is a
        /// registry item.
        /// </summary>
        [DispId((Int32)2017)]
        Int32 GetCount();

        [DispId((Int32)2018)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Object Internal_GetItem(Int32 argIndex);

        [DispId((Int32)2019)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void AddItem(Object argPluginRegistryItem);

        [DispId((Int32)2020)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void RemoveItem(Object argPluginRegistryItem);

        /// <summary>
        /// Items can be found by two different keys: GUID through this call and HRID through
        /// Internal_FindItemByHRID (2254). Both take strings and return Object.
        /// </summary>
        [DispId((Int32)2021)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Object Internal_FindItemByGUID(String argGUID);

        [DispId((Int32)2023)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void UpdateItem(Object argPluginRegistryItem);

        /// <summary>
        /// Creates a new item object but takes no data. Per this interface, filling it in with the
        /// item's setters and registering it through AddItem are separate calls.
        /// </summary>
        [DispId((Int32)2024)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Object Internal_CreatePluginsRegistryItem();

        /// <summary>
        /// Reload and Save are separate calls, so changes made through AddItem, RemoveItem or
        /// UpdateItem are in memory until Save is called, at least as far as this interface shows.
        /// Calling Reload first may replace unsaved changes.
        /// </summary>
        [DispId((Int32)2025)]
        void Reload();

        [DispId((Int32)2026)]
        void Save();

        [DispId((Int32)2254)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Object Internal_FindItemByHRID(String argHRID);

        /// <summary>
        /// Lock and Unlock form an argument-free pair with no result. A caller that locks must
        /// reach Unlock on every path, including when an exception is thrown.
        /// </summary>
        [DispId((Int32)2271)]
        void Lock();

        [DispId((Int32)2272)]
        void Unlock();
    }

    /// <summary>
    /// IPluginsRegistryItem
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPluginsRegistryItem
    {
        /// <summary>
        /// Each getter and its setter have separate DispIds that are not adjacent (GetGUID is 2007,
        /// SetGUID is 2012). A new field needs its own pair of numbers that match the implementing
        /// object.
        /// </summary>
        [DispId((Int32)2007)]
        String GetGUID();

        [DispId((Int32)2009)]
        String GetPath();

        /// <summary>
        /// Status is exchanged as a raw Int32 through hidden members. The values it can take are
        /// not defined in this interface.
        /// </summary>
        [DispId((Int32)2010)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Int32 Internal_GetStatus();

        [DispId((Int32)2012)]
        void SetGUID(String argValue);

        [DispId((Int32)2014)]
        void SetPath(String argValue);

        [DispId((Int32)2015)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetStatus(Int32 argValue);

        [DispId((Int32)2183)]
        String GetVaultGUID();

        [DispId((Int32)2185)]
        String GetReadMe();

        [DispId((Int32)2187)]
        String GetHelp();

        [DispId((Int32)2188)]
        String GetRequirements();

        [DispId((Int32)2190)]
        String GetShortDescription();

        [DispId((Int32)2191)]
        String GetLongDescription();

        [DispId((Int32)2193)]
        void SetVaultGUID(String argValue);

        [DispId((Int32)2195)]
        void SetReadMe(String argValue);

        [DispId((Int32)2197)]
        void SetHelp(String argValue);

        [DispId((Int32)2198)]
        void SetRequirements(String argValue);

        [DispId((Int32)2200)]
        void SetShortDescription(String argValue);

        [DispId((Int32)2201)]
        void SetLongDescription(String argValue);

        [DispId((Int32)2240)]
        String GetHRID();

        [DispId((Int32)2241)]
        String GetTitle();

        [DispId((Int32)2242)]
        String GetSmallImage();

        [DispId((Int32)2243)]
        String GetLargeImage();

        [DispId((Int32)2244)]
        String GetVersion();

        [DispId((Int32)2245)]
        String GetVersionGuid();

        /// <summary>
        /// Dates such as install and release dates are carried as Double. Any conversion to
        /// DateTime is up to the caller and must match how the implementing object encodes them.
        /// </summary>
        [DispId((Int32)2246)]
        Double GetDateInstalled();

        [DispId((Int32)2247)]
        void SetHRID(String argValue);

        [DispId((Int32)2248)]
        void SetTitle(String argValue);

        [DispId((Int32)2249)]
        void SetSmallImage(String argValue);

        [DispId((Int32)2250)]
        void SetLargeImage(String argValue);

        [DispId((Int32)2251)]
        void SetVersion(String argValue);

        [DispId((Int32)2252)]
        void SetVersionGuid(String argValue);

        [DispId((Int32)2253)]
        void SetDateInstalled(Double argValue);

        [DispId((Int32)2259)]
        String GetCreatedBy();

        [DispId((Int32)2260)]
        String GetCategoryGuid();

        [DispId((Int32)2261)]
        String GetCategoryName();

        [DispId((Int32)2262)]
        Double GetReleasedDate();

        [DispId((Int32)2263)]
        String GetReleaseNotes();

        [DispId((Int32)2264)]
        Boolean GetIsSystem();

        [DispId((Int32)2265)]
        void SetCreatedBy(String argValue);

        [DispId((Int32)2266)]
        void SetCategoryGuid(String argValue);

        [DispId((Int32)2267)]
        void SetCategoryName(String argValue);

        [DispId((Int32)2268)]
        void SetReleasedDate(Double argValue);

        [DispId((Int32)2269)]
        void SetReleaseNotes(String argValue);

        [DispId((Int32)2270)]
        void SetIsSystem(Boolean argValue);

        /// <summary>
        /// Returns the item's platform-version list as an untyped Object, which the caller must
        /// cast to the interface it expects.
        /// </summary>
        [DispId((Int32)2507)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Object Internal_GetPlatformVersions();

        /// <summary>
        /// Validate returns nothing, so a failure can only surface as an exception or as changed
        /// item state, not as a return value.
        /// </summary>
        [DispId((Int32)2511)]
        void Validate();

        /// <summary>
        /// The auto-run action is passed as a raw Int32, and its valid values are not listed in
        /// this interface.
        /// </summary>
        [DispId((Int32)2537)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void StartAutoRun(Int32 argutoRunAction);
    }

    /// <summary>
    /// IPoint
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPoint
    {
        /// <summary>
        /// Integer coordinates with getters only, so a point obtained through this interface cannot
        /// be changed through it.
        /// </summary>
        [DispId((Int32)33)]
        Int32 GetX();

        [DispId((Int32)35)]
        Int32 GetY();
    }

    /// <summary>
    /// IPreviewImage
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPreviewImage
    {
        /// <summary>
        /// The full-size drawing is sized from two Int32 dimensions and returns a UInt32 that this
        /// interface does not describe. The Build…FromFullsizePicture calls that follow take no
        /// input, so their results depend entirely on the full-size picture state the object
        /// already holds.
        /// </summary>
        [DispId((Int32)315)]
        UInt32 InitializeFullsizeDrawing(Int32 argMetaMMWidth, Int32 argMetaMMHeight);

        [DispId((Int32)316)]
        void _FinalizeFullsizeDrawing();

        [DispId((Int32)317)]
        void BuildLargeImageFromFullsizePicture();

        [DispId((Int32)318)]
        void BuildMediumImageFromFullsizePicture();

        [DispId((Int32)319)]
        void BuildSmallImageFromFullsizePicture();

        /// <summary>
        /// BuildAllImagesFromFullsizePicture is a separate dispatch member (320). Whether it does
        /// the same work as calling the large, medium and small builders in turn is not stated
        /// here.
        /// </summary>
        [DispId((Int32)320)]
        void BuildAllImagesFromFullsizePicture();

        /// <summary>
        /// The device context is passed as a UInt32 integer handle and the target area as an IRect,
        /// so the caller supplies both the handle and a rect object.
        /// </summary>
        [DispId((Int32)321)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void DrawLargeImageProportional(UInt32 argDC, IRect argRect);

        /// <summary>
        /// Returns the bitmap as a UInt32 value. Who owns and releases it is not stated by this
        /// interface.
        /// </summary>
        [DispId((Int32)4301)]
        UInt32 CreateFullsizePictureBitmap();
    }

    /// <summary>
    /// IPreviewableDocument
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPreviewableDocument
    {
        [DispId((Int32)621)]
        String GetFileName();

        /// <summary>
        /// The preview image is typed as Object, so any object compiles as the argument. The
        /// Boolean result is the only success signal.
        /// </summary>
        [DispId((Int32)622)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Boolean GenerateDocumentPreview(Object argPreviewImage);
    }

    /// <summary>
    /// IProcessControl
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProcessControl
    {
        /// <summary>
        /// Depth is a plain Int32 with a getter and a setter. PreProcess and PostProcess both take
        /// an untyped context and a parameter string, and their order of use is not enforced here.
        /// </summary>
        [DispId((Int32)137)]
        Int32 GetProcessDepth();

        [DispId((Int32)138)]
        void PostProcess(Object argContext, String argParameters);

        [DispId((Int32)139)]
        void PreProcess(Object argContext, String argParameters);

        [DispId((Int32)140)]
        void SetProcessDepth(Int32 argValue);
    }

    /// <summary>
    /// IProcessLauncher
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProcessLauncher
    {
        /// <summary>
        /// argParameters is passed by ref, so after the call the caller's variable may hold a
        /// different string written back by the callee.
        /// </summary>
        [DispId((Int32)624)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void PostMessage(String argProcess, ref String argParameters, Object argContext);

        [DispId((Int32)625)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SendMessage(String argProcess, ref String argParameters, Object argContext);

        /// <summary>
        /// Every state value comes back through a ref argument. C# requires each one to be assigned
        /// before the call, and the values passed in act as starting values that the callee may
        /// overwrite.
        /// </summary>
        [DispId((Int32)626)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void GetCommandState(String argProcess, ref String argParameters, Object argContext, ref Boolean argEnabled, ref Boolean argChecked, ref Boolean argVisible, ref String argCaption, ref String argImageFile);
    }

    /// <summary>
    /// IProcessLauncher2
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProcessLauncher2
    {
        /// <summary>
        /// The callback is passed as an untyped Object keyed by process name. Which interface it
        /// must support is not expressed in this signature.
        /// </summary>
        [DispId((Int32)6195)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetCommandGetStateCallback(String argProcess, Object argGetStateCallback);
    }

    /// <summary>
    /// IProcessLauncherInfo
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProcessLauncherInfo
    {
        /// <summary>
        /// Two shortcut slots are exposed: GetKey with Internal_GetShift (150/151) and GetKey2 with
        /// Internal_GetShift2 (152/153). Each key Int32 is read with its own modifier set.
        /// </summary>
        [DispId((Int32)146)]
        String GetCaption();

        [DispId((Int32)147)]
        String GetParameters();

        [DispId((Int32)148)]
        String GetDescription();

        [DispId((Int32)149)]
        String GetImageFile();

        [DispId((Int32)150)]
        Int32 GetKey();

        [DispId((Int32)151)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ITransportSet Internal_GetShift();

        [DispId((Int32)152)]
        Int32 GetKey2();

        [DispId((Int32)153)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ITransportSet Internal_GetShift2();

        [DispId((Int32)154)]
        String GetServerCommand();

        [DispId((Int32)155)]
        String GetShortcutText();
    }

    /// <summary>
    /// IProductInfo
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProductInfo
    {
        /// <summary>
        /// ImplementingServerName is a method rather than a property, so each access is a separate
        /// dispatch call.
        /// </summary>
        [DispId((Int32)2538)]
        String ImplementingServerName();

        [DispId((Int32)2539)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Object Internal_CustomSplash();

        /// <summary>
        /// GetValue returns the String directly, while TryGetValue (2541) reports presence through
        /// its Boolean and hands the text back through an out parameter, so only TryGetValue lets a
        /// caller detect a missing value.
        /// </summary>
        [DispId((Int32)2540)]
        String GetValue(String argSectionName, String argValueName);

        [DispId((Int32)2541)]
        Boolean TryGetValue(String argSectionName, String argValueName, out String argValue);

        /// <summary>
        /// Both Supports… calls take a default Boolean that the caller supplies along with the
        /// feature or page name.
        /// </summary>
        [DispId((Int32)2542)]
        Boolean SupportsUIFeature(String argUIFeature, Boolean argDefault);

        [DispId((Int32)2543)]
        Boolean SupportsOptionsPage(String argPageName, Boolean argDefault);

        [DispId((Int32)2856)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Object Internal_MainImageListHandle();

        /// <summary>
        /// Hidden member that takes an untyped list and returns the minimum days left and an info
        /// string through out parameters, with a Boolean result.
        /// </summary>
        [DispId((Int32)2905)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Boolean GetLicenseExpirationInfo(Object argLicenseExpirationList, out Int32 argMinDaysLeft, out String argInfo);

        [DispId((Int32)3099)]
        String GetPCBDocumentKind();
    }

    /// <summary>
    /// IProjectDialogsFactory
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProjectDialogsFactory
    {
        /// <summary>
        /// The dialog is returned as an untyped Object that the caller must cast.
        /// </summary>
        [DispId((Int32)6074)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Object Internal_CreateServerConnectionDialog();
    }

    /// <summary>
    /// IPublishingDestination
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPublishingDestination
    {
        [DispId((Int32)5313)]
        String GetName();

        /// <summary>
        /// The Boolean result is the only outcome reported, and the name marks the call as
        /// interactive.
        /// </summary>
        [DispId((Int32)5325)]
        Boolean PublishData_Interactive(String argSourceDirectory, String argDescription, String argDefaultRelativePath, String argDefaultMessage);
    }

    /// <summary>
    /// IPublishingManager
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPublishingManager
    {
        /// <summary>
        /// Destinations are enumerated with GetDestinationCount and Internal_GetDestination, and
        /// each entry comes back as an Object rather than as IPublishingDestination.
        /// </summary>
        [DispId((Int32)5331)]
        Int32 GetDestinationCount();

        [DispId((Int32)5332)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Object Internal_GetDestination(Int32 argIndex);
    }

    /// <summary>
    /// IReadonlySupportDocument
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReadonlySupportDocument
    {
        /// <summary>
        /// These are DispIds 2278 and 2279. IOptionsPage.SetReadOnly uses 0x8bf, that is 8×256 +
        /// 11×16 + 15 = 2239, so the two SetReadOnly methods are different dispatch members even
        /// though they share a name.
        /// </summary>
        [DispId((Int32)2278)]
        void SetReadOnly(Boolean argValue);

        [DispId((Int32)2279)]
        Boolean GetReadOnly();
    }

    /// <summary>
    /// IRect
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRect
    {
        /// <summary>
        /// Edges are Int32 values with getters only. GetTopLeft and GetBottomRight return typed
        /// IPoint objects, unlike the many Object returns in this file.
        /// </summary>
        [DispId((Int32)37)]
        Int32 GetLeft();

        [DispId((Int32)39)]
        Int32 GetTop();

        [DispId((Int32)41)]
        Int32 GetRight();

        [DispId((Int32)43)]
        Int32 GetBottom();

        [DispId((Int32)45)]
        IPoint GetTopLeft();

        [DispId((Int32)47)]
        IPoint GetBottomRight();
    }

    /// <summary>
    /// IRectangleD
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRectangleD
    {
        /// <summary>
        /// Double edges. GetTop's DispId 6144 is below GetLeft's 6145, which is harmless because
        /// members are bound by number, not by declaration order.
        /// </summary>
        [DispId((Int32)6145)]
        Double GetLeft();

        [DispId((Int32)6144)]
        Double GetTop();

        [DispId((Int32)6146)]
        Double GetRight();

        [DispId((Int32)6147)]
        Double GetBottom();
    }

    /// <summary>
    /// IReleasable
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReleasable
    {
        /// <summary>
        /// Name is a method call, not a property. Existing item and revision identities are
        /// exchanged as GUID strings through separate getter and setter pairs.
        /// </summary>
        [DispId((Int32)3286)]
        String Name();

        [DispId((Int32)3287)]
        Boolean GetEnabledForRelease();

        [DispId((Int32)3288)]
        void SetEnabledForRelease(Boolean argValue);

        [DispId((Int32)3289)]
        String GetExistingItemGUID();

        [DispId((Int32)3290)]
        void SetExistingItemGUID(String argValue);

        [DispId((Int32)3291)]
        String GetExistingRevisionGUID();

        [DispId((Int32)3292)]
        void SetExistingRevisionGUID(String argValue);

        [DispId((Int32)3293)]
        String GetContentTypeGUID();

        /// <summary>
        /// NeedsReleasedFolder returns a Boolean, and PrepareReleasedFolder takes the folder path
        /// as a String.
        /// </summary>
        [DispId((Int32)3294)]
        Boolean NeedsReleasedFolder();

        /// <summary>
        /// The three Internal_Prepare… members each return an untyped Object for the item, the item
        /// revision and its links, and the caller must cast each result to the interface it
        /// expects.
        /// </summary>
        [DispId((Int32)3295)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Object Internal_PrepareItem();

        [DispId((Int32)3296)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Object Internal_PrepareItemRevision();

        [DispId((Int32)3297)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Object Internal_PrepareItemRevisionLinks();

        [DispId((Int32)3298)]
        String PrepareMessage();

        [DispId((Int32)3299)]
        void PrepareReleasedFolder(String argFolderPath);
    }

    /// <summary>
    /// IReleasableFolder
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReleasableFolder
    {
        /// <summary>
        /// Folders form a tree of groups and subfolders, both added as untyped Objects. This
        /// interface declares RemoveGroup but no matching call to remove a subfolder.
        /// </summary>
        [DispId((Int32)3300)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void AddGroup(Object argGroup);

        [DispId((Int32)3301)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void AddSubFolder(Object argSubfolder);

        /// <summary>
        /// Both commit calls return void, so completion or failure is not reported by the call
        /// itself. AsyncCommit also takes the parent folder, while AsyncCommitContents takes only
        /// the vault.
        /// </summary>
        [DispId((Int32)3302)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void AsyncCommit(Object argVault, Object argParentFolder);

        [DispId((Int32)3303)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void AsyncCommitContents(Object argVault);

        /// <summary>
        /// Creates a group object. Per this interface, adding it to the folder is a separate
        /// AddGroup call.
        /// </summary>
        [DispId((Int32)3304)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Object Internal_CreateGroup();

        [DispId((Int32)3305)]
        Boolean GetEnabledForRelease();

        [DispId((Int32)3306)]
        String GetExistingGUID();

        [DispId((Int32)3307)]
        String GetFolderTypeGUID();

        [DispId((Int32)3308)]
        String GetHRID();

        /// <summary>
        /// Groups and subfolders are read by index, bounded by GroupCount (3311) and SubFolderCount
        /// (3317) respectively.
        /// </summary>
        [DispId((Int32)3309)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Object Internal_GetGroup(Int32 argI);

        [DispId((Int32)3310)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Object Internal_GetSubFolder(Int32 argI);

        [DispId((Int32)3311)]
        Int32 GroupCount();

        [DispId((Int32)3312)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void RemoveGroup(Object argGroup);

        [DispId((Int32)3313)]
        void SetEnabledForRelease(Boolean argValue);

        [DispId((Int32)3314)]
        void SetExistingGUID(String argValue);

        [DispId((Int32)3315)]
        void SetFolderTypeGUID(String argValue);

        [DispId((Int32)3316)]
        void SetHRID(String argValue);

        [DispId((Int32)3317)]
        Int32 SubFolderCount();
    }
}

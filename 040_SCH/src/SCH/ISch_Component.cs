/*
 * Declares the late-bound COM contract for a schematic component, the widest interface here. It
 * covers display modes, parts, aliases, library and database linkage, vault and symbol GUID
 * strings, implementations, variant options and saving to a file. Most state follows a setter and
 * getter pattern, with int or object values hidden behind Internal_ members. Parameterless or
 * index-taking operations such as AddPart, DeletePart and Alias_Clear sit alongside that state.
 * Every call is dispatched by the DispId on its attribute, so those numbers fix the contract.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISch_Component : ISch_ParametrizedGroup, ISch_GraphicalObject, ISch_BasicContainer
    {
        #region Property

        
        /// <summary>
        /// Each setter from here through SetState_AliasAsText has its getter exactly 26 DispIds
        /// higher; for example, SetState_PinColor is 502365 and Internal_GetState_PinColor is
        /// 502391. The numbers 502364 and 502390 are skipped. From SetState_AliasAt on, the offset
        /// no longer holds, because GetState_AliasCount takes 502403.
        /// </summary>
        [DispId(502354)]
        void SetState_DisplayMode(Byte argValue);
        
        /// <summary>
        /// Display modes are Byte values from 0 to 255, here and in DeleteDisplayMode, while this
        /// count and GetState_DisplayModeCount use int. Only the setter carries the _Check suffix.
        /// </summary>
        [DispId(502355)]
        void SetState_DisplayModeCount_Check(int argValue);
        
        [DispId(502356)]
        void SetState_ShowHiddenPins(bool argValue);
        
        [DispId(502357)]
        void SetState_DisplayFieldNames(bool argValue);
        
        [DispId(502358)]
        void SetState_CurrentPartID(int argValue);
        
        [DispId(502359)]
        void SetState_PartCountNoPart0(int argValue);
        
        /// <summary>
        /// Orientation travels as a raw int in both directions. SetState_OrientationWithoutRotating
        /// at 502440 also takes an int, under its own DispId.
        /// </summary>
        [DispId(502360)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Orientation(int argValue);
        
        [DispId(502361)]
        void SetState_DesignatorLocked(bool argValue);
        
        [DispId(502362)]
        void SetState_PartIdLocked(bool argValue);
        
        [DispId(502363)]
        void SetState_PinsMoveable(bool argValue);
        
        [DispId(502365)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_PinColor(int argValue);
        
        [DispId(502366)]
        void SetState_OverideColors(bool argValue);
        
        [DispId(502367)]
        void SetState_IsMirrored(bool argValue);
        
        [DispId(502368)]
        void SetState_ShowHiddenFields(bool argValue);
        
        [DispId(502369)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_ComponentKind(int argValue);
        
        [DispId(502370)]
        void SetState_LibraryPath(string argValue);
        
        [DispId(502371)]
        void SetState_SourceLibraryName(string argValue);
        
        [DispId(502372)]
        void SetState_LibReference(string argValue);
        
        [DispId(502373)]
        void SetState_SheetPartFileName(string argValue);
        
        [DispId(502374)]
        void SetState_TargetFileName(string argValue);
        
        [DispId(502375)]
        void SetState_ComponentDescription(string argValue);
        
        [DispId(502376)]
        void SetState_AliasAsText(string argValue);
        
        /// <summary>
        /// Aliases can be handled one at a time by index, with GetState_AliasCount giving the
        /// count, or as a whole through the AliasAsText pair. Alias_Remove selects by string and
        /// Alias_Delete by index.
        /// </summary>
        [DispId(502377)]
        void SetState_AliasAt(int argI, string argValue);
        
        [DispId(502378)]
        void SetState_FilePosition(int argValue);
        
        [DispId(502379)]
        void SetState_DatabaseTableName(string argValue);
        
        [DispId(502380)]
        Byte GetState_DisplayMode();
        
        [DispId(502381)]
        int GetState_DisplayModeCount();
        
        [DispId(502382)]
        bool GetState_ShowHiddenPins();
        
        [DispId(502383)]
        bool GetState_DisplayFieldNames();
        
        [DispId(502384)]
        int GetState_CurrentPartID();
        
        [DispId(502385)]
        int GetState_PartCountNoPart0();
        
        [DispId(502386)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Orientation();
        
        [DispId(502387)]
        bool GetState_DesignatorLocked();
        
        [DispId(502388)]
        bool GetState_PartIdLocked();
        
        [DispId(502389)]
        bool GetState_PinsMoveable();
        
        [DispId(502391)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_PinColor();
        
        [DispId(502392)]
        bool GetState_OverideColors();
        
        [DispId(502393)]
        bool GetState_IsMirrored();
        
        [DispId(502394)]
        bool GetState_ShowHiddenFields();
        
        [DispId(502395)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_ComponentKind();
        
        [DispId(502396)]
        String GetState_LibraryPath();
        
        [DispId(502397)]
        String GetState_SourceLibraryName();
        
        [DispId(502398)]
        String GetState_LibReference();
        
        [DispId(502399)]
        String GetState_SheetPartFileName();
        
        [DispId(502400)]
        String GetState_TargetFileName();
        
        [DispId(502401)]
        String GetState_ComponentDescription();
        
        [DispId(502402)]
        String GetState_AliasAsText();
        
        [DispId(502403)]
        int GetState_AliasCount();
        
        [DispId(502404)]
        String GetState_AliasAt(int argI);
        
        [DispId(502405)]
        String GetState_ConfiguratorName();
        
        /// <summary>
        /// Designator and comment come back as untyped COM objects that the caller must cast before
        /// use.
        /// </summary>
        [DispId(502406)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_SchDesignator();
        
        [DispId(502407)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_SchComment();
        
        [DispId(502408)]
        String GetState_DatabaseLibraryName();
        
        [DispId(502409)]
        String GetState_DatabaseTableName();
        
        [DispId(502410)]
        void Alias_Add(string argS);
        
        [DispId(502411)]
        void Alias_Remove(string argS);
        
        [DispId(502412)]
        void Alias_Delete(int argI);
        
        [DispId(502413)]
        void Alias_Clear();
        
        [DispId(502414)]
        void AddPart();
        
        [DispId(502415)]
        void AddDisplayMode();
        
        /// <summary>
        /// Parts are addressed by an int id here, in FullPartDesignator and in
        /// SetState_CurrentPartID. Display modes are addressed by Byte in DeleteDisplayMode.
        /// AddPart and AddDisplayMode take no argument.
        /// </summary>
        [DispId(502416)]
        void DeletePart(int argPartId);
        
        [DispId(502417)]
        void DeleteDisplayMode(Byte argMode);
        
        [DispId(502418)]
        String FullPartDesignator(int argPartId);
        
        /// <summary>
        /// Implementations are exchanged as untyped objects: the add call returns one, and the
        /// remove call takes one.
        /// </summary>
        [DispId(502419)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddSchImplementation();
        
        [DispId(502420)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void RemoveSchImplementation(object argnImplementation);
        
        [DispId(502421)]
        bool IsIntegratedComponent();
        
        [DispId(502422)]
        bool IsMultiPartComponent();
        
        [DispId(502423)]
        bool InSheet();
        
        [DispId(502424)]
        bool InLibrary();
        
        [DispId(502425)]
        void UpdatePrimitivesAccessibility();
        
        [DispId(502426)]
        String GetState_DatabaseLibraryKeys(string argDelimiter);
        
        [DispId(502427)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_VariantOption();
        
        /// <summary>
        /// The variant option is written and read only as an untyped object hidden from
        /// IntelliSense.
        /// </summary>
        [DispId(502428)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_VariantOption(object argValue);
        
        /// <summary>
        /// UseLibraryName and UseDBTableName getters (502429, 502430) sit six DispIds below their
        /// setters (502435, 502436). DesignItemId and SymbolReference are four apart.
        /// </summary>
        [DispId(502429)]
        bool GetState_UseLibraryName();
        
        [DispId(502430)]
        bool GetState_UseDBTableName();
        
        [DispId(502431)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_LibIdentifierKind();
        
        [DispId(502432)]
        String GetState_LibraryIdentifier();
        
        [DispId(502433)]
        String GetState_DesignItemId();
        
        [DispId(502434)]
        string GetState_SymbolReference();
        
        [DispId(502435)]
        void SetState_UseLibraryName(bool argValue);
        
        [DispId(502436)]
        void SetState_UseDBTableName(bool argValue);
        
        [DispId(502437)]
        void SetState_DesignItemId(string argValue);
        
        [DispId(502438)]
        void SetState_SymbolReference(string argValue);
        
        [DispId(502439)]
        void OffsetParameters_Default();
        
        [DispId(502440)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_OrientationWithoutRotating(int argValue);
        
        [DispId(502441)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddSchParameter();
        
        [DispId(502442)]
        String SuggestedSearchKeywords();
        
        [DispId(502443)]
        void SetState_IsUserConfigurable(bool argValue);
        
        [DispId(502444)]
        bool GetState_IsUserConfigurable();
        
        /// <summary>
        /// Takes a single string address and returns nothing. An error result from the dispatch
        /// call is raised in .NET as an exception rather than returned.
        /// </summary>
        [DispId(502445)]
        void SaveToFile(string argVFSAddress);
        
        [DispId(502446)]
        string GetState_ConfigurationParameters();
        
        /// <summary>
        /// Vault, item and revision identifiers, in both plain and Symbol forms, are strings rather
        /// than System.Guid. Each getter from 502447 to 502452 has its setter exactly 6 DispIds
        /// higher in the same order; for example, SymbolVaultGUID uses 502450 and 502456.
        /// </summary>
        [DispId(502447)]
        string GetState_VaultGUID();
        
        [DispId(502448)]
        string GetState_ItemGUID();
        
        [DispId(502449)]
        string GetState_RevisionGUID();
        
        [DispId(502450)]
        string GetState_SymbolVaultGUID();
        
        [DispId(502451)]
        string GetState_SymbolItemGUID();
        
        [DispId(502452)]
        string GetState_SymbolRevisionGUID();
        
        [DispId(502453)]
        void SetState_VaultGUID(string argValue);
        
        [DispId(502454)]
        void SetState_ItemGUID(string argValue);
        
        [DispId(502455)]
        void SetState_RevisionGUID(string argValue);
        
        [DispId(502456)]
        void SetState_SymbolVaultGUID(string argValue);
        
        [DispId(502457)]
        void SetState_SymbolItemGUID(string argValue);
        
        [DispId(502458)]
        void SetState_SymbolRevisionGUID(string argValue);
        
        /// <summary>
        /// From here the DispIds leave the 502354 to 502458 block, so the attribute, not the
        /// member's position in the file, fixes each member's dispatch identity. Nothing in the
        /// interface enforces calling PreProcess before PostProcess.
        /// </summary>
        [DispId(510417)]
        void UpdatePart_PreProcess();
        
        [DispId(510418)]
        void UpdatePart_PostProcess();
        
        [DispId(510430)]
        bool GetState_SelectedInLibrary();
        
        [DispId(510431)]
        void SetState_SelectedInLibrary(bool argValue);
        
        [DispId(510880)]
        void ValidateImplementationsCurrentState();
        
        [DispId(514195)]
        String GetGraphicalHash();
        
        [DispId(514807)]
        bool HasConfiguredPinMapping();

        
        #endregion
    }
}

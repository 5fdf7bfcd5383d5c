/*
 * Declares the COM automation surface for a router options object. Each setting is read through a
 * GetState_ method and written through a SetState_ method, and each member is reached late-bound
 * through IDispatch by its DispId. The 54 getters use DispIds 506455 to 506508, and the 54 setters
 * use 506509 to 506562 in the same order. So each setter's DispId is its getter's plus 54:
 * GetState_WireGrid is 506460 and SetState_WireGrid is 506514. Some settings take an int index,
 * and a group is hidden from editor completion with EditorBrowsable(Never) while staying callable.
 */
namespace PCB;

/// <summary>
/// With InterfaceIsIDispatch the runtime invokes members through IDispatch using the DispId
/// attributes below. Changing a DispId breaks a call, while renaming or reordering members does
/// not.
/// </summary>
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_SpecctraRouterOptions : IPCB_AbstractOptions
{
    /// <summary>
    /// Takes an int selector argI, as does GetState_DoSetback, so both settings hold one value per
    /// index. They are written back by SetState_Setback (506509) and SetState_DoSetback (506510),
    /// which take the same index first.
    /// </summary>
    [System.Runtime.InteropServices.DispId(506455)]
    int GetState_Setback(int argI);
    [System.Runtime.InteropServices.DispId(506456)]
    bool GetState_DoSetback(int argI);
    /// <summary>
    /// DoBus and BusDiagonal are separate bool flags with separate setters (506511 and 506512).
    /// Setting one leaves the other as it was.
    /// </summary>
    [System.Runtime.InteropServices.DispId(506457)]
    bool GetState_DoBus();
    [System.Runtime.InteropServices.DispId(506458)]
    bool GetState_BusDiagonal();
    [System.Runtime.InteropServices.DispId(506459)]
    bool GetState_DoQuit();
    /// <summary>
    /// WireGrid and ViaGrid are double-valued, unlike the bool and int settings around them. Their
    /// setters take a double, so fractional grid values pass through unrounded by this declaration.
    /// </summary>
    [System.Runtime.InteropServices.DispId(506460)]
    double GetState_WireGrid();
    [System.Runtime.InteropServices.DispId(506461)]
    double GetState_ViaGrid();
    [System.Runtime.InteropServices.DispId(506462)]
    bool GetState_DoSeedVias();
    [System.Runtime.InteropServices.DispId(506463)]
    bool GetState_NoConflicts();
    /// <summary>
    /// AdvancedDo, ReorderNets and ProtectPreRoutes are plain bool flags. Each is written through
    /// the SetState_ member 54 DispIds higher, for example 506464 here and 506518 for
    /// SetState_AdvancedDo.
    /// </summary>
    [System.Runtime.InteropServices.DispId(506464)]
    bool GetState_AdvancedDo();
    [System.Runtime.InteropServices.DispId(506465)]
    bool GetState_ReorderNets();
    [System.Runtime.InteropServices.DispId(506466)]
    bool GetState_ProtectPreRoutes();
    /// <summary>
    /// SeedViaLimit and the three pass counts that follow are plain ints. This declaration enforces
    /// no range, so zero or negative values reach the implementing object as given.
    /// </summary>
    [System.Runtime.InteropServices.DispId(506467)]
    int GetState_SeedViaLimit();
    [System.Runtime.InteropServices.DispId(506468)]
    int GetState_RoutePasses();
    [System.Runtime.InteropServices.DispId(506469)]
    int GetState_CleanPasses();
    [System.Runtime.InteropServices.DispId(506470)]
    int GetState_FilterPasses();
    /// <summary>
    /// The nine cost getters from here through Internal_GetState_SqueezeCost return int and carry
    /// the Internal_ prefix. Their setters (506525 to 506533) have no prefix. LayerCost and
    /// LayerWWCost also take a layer index argL.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506471)]
    int Internal_GetState_LayerCost(int argL);
    /// <summary>
    /// Same argL index as Internal_GetState_LayerCost; the matching setter is SetState_LayerWWCost
    /// at 506526.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506472)]
    int Internal_GetState_LayerWWCost(int argL);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506473)]
    int Internal_GetState_WwCost();
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506474)]
    int Internal_GetState_CrossCost();
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506475)]
    int Internal_GetState_ViaCost();
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506476)]
    int Internal_GetState_OffGridCost();
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506477)]
    int Internal_GetState_OffCenterCost();
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506478)]
    int Internal_GetState_SideExitCost();
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506479)]
    int Internal_GetState_SqueezeCost();
    /// <summary>
    /// The tax block mirrors the cost block name for name but returns double. Only the two
    /// layer-indexed tax getters are hidden, and unlike the cost getters they keep the plain
    /// GetState_ name.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506480)]
    double GetState_LayerTax(int argL);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506481)]
    double GetState_LayerWWTax(int argL);
    /// <summary>
    /// Scalar tax getters from WwTax through SqueezeTax are visible in completion, even though
    /// their cost counterparts are hidden.
    /// </summary>
    [System.Runtime.InteropServices.DispId(506482)]
    double GetState_WwTax();
    [System.Runtime.InteropServices.DispId(506483)]
    double GetState_CrossTax();
    [System.Runtime.InteropServices.DispId(506484)]
    double GetState_ViaTax();
    [System.Runtime.InteropServices.DispId(506485)]
    double GetState_OffGridTax();
    [System.Runtime.InteropServices.DispId(506486)]
    double GetState_OffCenterTax();
    [System.Runtime.InteropServices.DispId(506487)]
    double GetState_SideExitTax();
    [System.Runtime.InteropServices.DispId(506488)]
    double GetState_SqueezeTax();
    /// <summary>
    /// DoCritic, DoMiter and DoRecorner are independent bool flags, each paired with a setter 54
    /// DispIds higher (506543 to 506545).
    /// </summary>
    [System.Runtime.InteropServices.DispId(506489)]
    bool GetState_DoCritic();
    [System.Runtime.InteropServices.DispId(506490)]
    bool GetState_DoMiter();
    [System.Runtime.InteropServices.DispId(506491)]
    bool GetState_DoRecorner();
    /// <summary>
    /// DoFanout is followed by the Fo settings, six bool flags and FoPasses as an int count. Each
    /// has its own setter, so turning DoFanout on or off through this interface does not change
    /// them.
    /// </summary>
    [System.Runtime.InteropServices.DispId(506492)]
    bool GetState_DoFanout();
    [System.Runtime.InteropServices.DispId(506493)]
    bool GetState_FoPower();
    [System.Runtime.InteropServices.DispId(506494)]
    bool GetState_FoSignal();
    [System.Runtime.InteropServices.DispId(506495)]
    bool GetState_FoIn();
    [System.Runtime.InteropServices.DispId(506496)]
    bool GetState_FoOut();
    [System.Runtime.InteropServices.DispId(506497)]
    bool GetState_FoVias();
    [System.Runtime.InteropServices.DispId(506498)]
    bool GetState_FoPads();
    /// <summary>
    /// The only int among the Fo settings; SetState_FoPasses at 506553 takes the count.
    /// </summary>
    [System.Runtime.InteropServices.DispId(506499)]
    int GetState_FoPasses();
    [System.Runtime.InteropServices.DispId(506500)]
    bool GetState_ForceVias();
    [System.Runtime.InteropServices.DispId(506501)]
    bool GetState_DoSpread();
    /// <summary>
    /// SortKind and SortDir come back as plain ints with no enum type attached, so callers compare
    /// against numeric values.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506502)]
    int Internal_GetState_SortKind();
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506503)]
    int Internal_GetState_SortDir();
    /// <summary>
    /// Adv10, Dfm10 and Hyb10 are bool flags and SpVersion is an int. Each is set through the
    /// SetState_ member 54 DispIds higher, so Adv10 pairs with 506558.
    /// </summary>
    [System.Runtime.InteropServices.DispId(506504)]
    bool GetState_Adv10();
    [System.Runtime.InteropServices.DispId(506505)]
    bool GetState_Dfm10();
    [System.Runtime.InteropServices.DispId(506506)]
    bool GetState_Hyb10();
    [System.Runtime.InteropServices.DispId(506507)]
    int GetState_SpVersion();
    [System.Runtime.InteropServices.DispId(506508)]
    bool GetState_MinimizePads();
    /// <summary>
    /// Setters start here, in the getters' order. Each returns void, so from this interface the
    /// stored value can only be confirmed by calling the matching getter afterwards.
    /// </summary>
    [System.Runtime.InteropServices.DispId(506509)]
    void SetState_Setback(int argI, int argValue);
    [System.Runtime.InteropServices.DispId(506510)]
    void SetState_DoSetback(int argI, bool argValue);
    [System.Runtime.InteropServices.DispId(506511)]
    void SetState_DoBus(bool argValue);
    [System.Runtime.InteropServices.DispId(506512)]
    void SetState_BusDiagonal(bool argValue);
    [System.Runtime.InteropServices.DispId(506513)]
    void SetState_DoQuit(bool argValue);
    /// <summary>
    /// Takes a double, matching GetState_WireGrid. SetState_ViaGrid is the separate setter for the
    /// via grid.
    /// </summary>
    [System.Runtime.InteropServices.DispId(506514)]
    void SetState_WireGrid(double argValue);
    [System.Runtime.InteropServices.DispId(506515)]
    void SetState_ViaGrid(double argValue);
    [System.Runtime.InteropServices.DispId(506516)]
    void SetState_DoSeedVias(bool argValue);
    [System.Runtime.InteropServices.DispId(506517)]
    void SetState_NoConflicts(bool argValue);
    [System.Runtime.InteropServices.DispId(506518)]
    void SetState_AdvancedDo(bool argValue);
    [System.Runtime.InteropServices.DispId(506519)]
    void SetState_ReorderNets(bool argValue);
    [System.Runtime.InteropServices.DispId(506520)]
    void SetState_ProtectPreRoutes(bool argValue);
    /// <summary>
    /// Each int setter from here through SetState_FilterPasses writes one count. No validation is
    /// expressed in the signature.
    /// </summary>
    [System.Runtime.InteropServices.DispId(506521)]
    void SetState_SeedViaLimit(int argValue);
    [System.Runtime.InteropServices.DispId(506522)]
    void SetState_RoutePasses(int argValue);
    [System.Runtime.InteropServices.DispId(506523)]
    void SetState_CleanPasses(int argValue);
    [System.Runtime.InteropServices.DispId(506524)]
    void SetState_FilterPasses(int argValue);
    /// <summary>
    /// The cost setters are hidden from completion like their Internal_ getters but keep the plain
    /// SetState_ name. A search for the Internal_ name alone misses them.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506525)]
    void SetState_LayerCost(int argL, int argValue);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506526)]
    void SetState_LayerWWCost(int argL, int argValue);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506527)]
    void SetState_WwCost(int argValue);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506528)]
    void SetState_CrossCost(int argValue);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506529)]
    void SetState_ViaCost(int argValue);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506530)]
    void SetState_OffGridCost(int argValue);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506531)]
    void SetState_OffCenterCost(int argValue);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506532)]
    void SetState_SideExitCost(int argValue);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506533)]
    void SetState_SqueezeCost(int argValue);
    /// <summary>
    /// The layer tax setters take the same argL index as GetState_LayerTax and GetState_LayerWWTax,
    /// plus a double value.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506534)]
    void SetState_LayerTax(int argL, double argValue);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506535)]
    void SetState_LayerWWTax(int argL, double argValue);
    /// <summary>
    /// The scalar tax setters from here through SetState_SqueezeTax take doubles and are visible,
    /// as are their getters.
    /// </summary>
    [System.Runtime.InteropServices.DispId(506536)]
    void SetState_WwTax(double argValue);
    [System.Runtime.InteropServices.DispId(506537)]
    void SetState_CrossTax(double argValue);
    [System.Runtime.InteropServices.DispId(506538)]
    void SetState_ViaTax(double argValue);
    [System.Runtime.InteropServices.DispId(506539)]
    void SetState_OffGridTax(double argValue);
    [System.Runtime.InteropServices.DispId(506540)]
    void SetState_OffCenterTax(double argValue);
    [System.Runtime.InteropServices.DispId(506541)]
    void SetState_SideExitTax(double argValue);
    [System.Runtime.InteropServices.DispId(506542)]
    void SetState_SqueezeTax(double argValue);
    [System.Runtime.InteropServices.DispId(506543)]
    void SetState_DoCritic(bool argValue);
    [System.Runtime.InteropServices.DispId(506544)]
    void SetState_DoMiter(bool argValue);
    [System.Runtime.InteropServices.DispId(506545)]
    void SetState_DoRecorner(bool argValue);
    /// <summary>
    /// SetState_DoFanout and the Fo setters after it are separate calls. Configuring a fanout takes
    /// one call per flag plus SetState_FoPasses.
    /// </summary>
    [System.Runtime.InteropServices.DispId(506546)]
    void SetState_DoFanout(bool argValue);
    [System.Runtime.InteropServices.DispId(506547)]
    void SetState_FoPower(bool argValue);
    [System.Runtime.InteropServices.DispId(506548)]
    void SetState_FoSignal(bool argValue);
    [System.Runtime.InteropServices.DispId(506549)]
    void SetState_FoIn(bool argValue);
    [System.Runtime.InteropServices.DispId(506550)]
    void SetState_FoOut(bool argValue);
    [System.Runtime.InteropServices.DispId(506551)]
    void SetState_FoVias(bool argValue);
    [System.Runtime.InteropServices.DispId(506552)]
    void SetState_FoPads(bool argValue);
    [System.Runtime.InteropServices.DispId(506553)]
    void SetState_FoPasses(int argValue);
    [System.Runtime.InteropServices.DispId(506554)]
    void SetState_ForceVias(bool argValue);
    [System.Runtime.InteropServices.DispId(506555)]
    void SetState_DoSpread(bool argValue);
    /// <summary>
    /// Takes the raw int that Internal_GetState_SortKind returns; SetState_SortDir works the same
    /// way for the direction value.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506556)]
    void SetState_SortKind(int argValue);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506557)]
    void SetState_SortDir(int argValue);
    [System.Runtime.InteropServices.DispId(506558)]
    void SetState_Adv10(bool argValue);
    [System.Runtime.InteropServices.DispId(506559)]
    void SetState_Dfm10(bool argValue);
    [System.Runtime.InteropServices.DispId(506560)]
    void SetState_Hyb10(bool argValue);
    [System.Runtime.InteropServices.DispId(506561)]
    void SetState_SpVersion(int argValue);
    /// <summary>
    /// Last setter, DispId 506562, paired with GetState_MinimizePads at 506508.
    /// </summary>
    [System.Runtime.InteropServices.DispId(506562)]
    void SetState_MinimizePads(bool argValue);
}

/*
 * Declares the late-bound COM dispatch contract for a board primitive: paired GetState_/SetState_
 * members for its flags, owners, layer and identity, plus geometry, bounding-rectangle,
 * edit-bracket, parameter-export and preview calls. The interface is InterfaceIsIDispatch, so each
 * call is routed through IDispatch by the DispId on the member, not by its position or name, and
 * those numbers must match what the host object exposes. Members marked EditorBrowsable Never are
 * hidden from IntelliSense but can still be called. Several members return or take plain object,
 * which crosses the boundary as a VARIANT and must be cast by the caller.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB;

/// <summary>
/// The same Guid attribute appears on every interface in these files, so it does not tell them
/// apart; dispatch calls are told apart by their DispIds.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_Primitive : IEmbeddedObject
{
    /// <summary>
    /// Returns the board reference as an untyped object; SetState_Board at 0x7B2B0 is the write
    /// side, and both leave the cast to the caller.
    /// </summary>
    [DispId(0x7B264)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object  Internal_GetState_Board();                                // DispId(0x7B264)

    /// <summary>
    /// This is the numeric form of the object id. GetState_ObjectIDString at 0x7B2B2 and
    /// Internal_GetState_ViewableObjectID at 0x7B2C7 are separate dispatch members, and nothing on
    /// this side converts between them.
    /// </summary>
    [DispId(0x7B265)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int  Internal_GetState_ObjectID();                                // DispId(0x7B265)

    /// <summary>
    /// The layer travels as a plain int here and through SetState_Layer, while SetState_V7Layer and
    /// Internal_GetState_V7Layer carry it as an IV7_Layer reference; these are separate members, so
    /// both forms can be used.
    /// </summary>
    [DispId(0x7B266)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int  Internal_GetState_Layer();                                // DispId(0x7B266)

    /// <summary>
    /// From here to InDimension, each flag is a getter and setter pair whose DispIds differ by one,
    /// getter first. For example, Selected uses 0x7B267 to read and 0x7B268 to write.
    /// </summary>
    [DispId(0x7B267)]
    bool  GetState_Selected();                                // DispId(0x7B267)

    [DispId(0x7B268)]
    void  SetState_Selected(bool argB);                       // DispId(0x7B268)

    [DispId(0x7B269)]
    bool  GetState_IsPreRoute();                              // DispId(0x7B269)

    [DispId(0x7B26A)]
    void  SetState_IsPreRoute(bool argB);                     // DispId(0x7B26A)

    /// <summary>
    /// argIndex selects the selection-memory slot that is read or written, so the getter and the
    /// setter need the same index for a value to round-trip.
    /// </summary>
    [DispId(0x7B26B)]
    bool  GetState_InSelectionMemory(int argIndex);           // DispId(0x7B26B)

    [DispId(0x7B26C)]
    void  SetState_InSelectionMemory(int argIndex, bool argValue);// DispId(0x7B26C)

    [DispId(0x7B26D)]
    bool  GetState_PadCacheRobotFlag();                       // DispId(0x7B26D)

    [DispId(0x7B26E)]
    void  SetState_PadCacheRobotFlag(bool argValue);          // DispId(0x7B26E)

    /// <summary>
    /// Enabled has a plain pair, a _Direct pair and five _v pairs (vNet, vPolygon, vComponent,
    /// vCoordinate, vDimension). Each is its own dispatch member, and nothing in these declarations
    /// ties their values together.
    /// </summary>
    [DispId(0x7B26F)]
    bool  GetState_Enabled();                                 // DispId(0x7B26F)

    [DispId(0x7B270)]
    void  SetState_Enabled(bool argValue);                    // DispId(0x7B270)

    [DispId(0x7B271)]
    bool  GetState_Enabled_Direct();                          // DispId(0x7B271)

    [DispId(0x7B272)]
    void  SetState_Enabled_Direct(bool argValue);             // DispId(0x7B272)

    [DispId(0x7B273)]
    bool  GetState_Enabled_vNet();                            // DispId(0x7B273)

    [DispId(0x7B274)]
    void  SetState_Enabled_vNet(bool argValue);               // DispId(0x7B274)

    [DispId(0x7B275)]
    bool  GetState_Enabled_vPolygon();                        // DispId(0x7B275)

    [DispId(0x7B276)]
    void  SetState_Enabled_vPolygon(bool argValue);           // DispId(0x7B276)

    [DispId(0x7B277)]
    bool  GetState_Enabled_vComponent();                      // DispId(0x7B277)

    [DispId(0x7B278)]
    void  SetState_Enabled_vComponent(bool argValue);         // DispId(0x7B278)

    [DispId(0x7B279)]
    bool  GetState_Enabled_vCoordinate();                     // DispId(0x7B279)

    [DispId(0x7B27A)]
    void  SetState_Enabled_vCoordinate(bool argValue);        // DispId(0x7B27A)

    [DispId(0x7B27B)]
    bool  GetState_Enabled_vDimension();                      // DispId(0x7B27B)

    [DispId(0x7B27C)]
    void  SetState_Enabled_vDimension(bool argValue);         // DispId(0x7B27C)

    [DispId(0x7B27D)]
    bool  GetState_Used();                                    // DispId(0x7B27D)

    [DispId(0x7B27E)]
    void  SetState_Used(bool argValue);                       // DispId(0x7B27E)

    [DispId(0x7B27F)]
    bool  GetState_DRCError();                                // DispId(0x7B27F)

    [DispId(0x7B280)]
    void  SetState_DRCError(bool argValue);                   // DispId(0x7B280)

    [DispId(0x7B281)]
    bool  GetState_MiscFlag1();                               // DispId(0x7B281)

    [DispId(0x7B282)]
    void  SetState_MiscFlag1(bool argValue);                  // DispId(0x7B282)

    [DispId(0x7B283)]
    bool  GetState_MiscFlag2();                               // DispId(0x7B283)

    [DispId(0x7B284)]
    void  SetState_MiscFlag2(bool argValue);                  // DispId(0x7B284)

    [DispId(0x7B285)]
    bool  GetState_MiscFlag3();                               // DispId(0x7B285)

    [DispId(0x7B286)]
    void  SetState_MiscFlag3(bool argValue);                  // DispId(0x7B286)

    [DispId(0x7B287)]
    bool  GetState_EnableDraw();                              // DispId(0x7B287)

    [DispId(0x7B288)]
    void  SetState_EnableDraw(bool argValue);                 // DispId(0x7B288)

    [DispId(0x7B289)]
    bool  GetState_Moveable();                                // DispId(0x7B289)

    [DispId(0x7B28A)]
    void  SetState_Moveable(bool argValue);                   // DispId(0x7B28A)

    [DispId(0x7B28B)]
    bool  GetState_UserRouted();                              // DispId(0x7B28B)

    [DispId(0x7B28C)]
    void  SetState_UserRouted(bool argValue);                 // DispId(0x7B28C)

    [DispId(0x7B28D)]
    bool  GetState_TearDrop();                                // DispId(0x7B28D)

    [DispId(0x7B28E)]
    void  SetState_TearDrop(bool argValue);                   // DispId(0x7B28E)

    /// <summary>
    /// Tenting has a combined pair plus separate Top and Bottom pairs. The interface does not
    /// derive one from the others, so read the side-specific member when the side matters.
    /// </summary>
    [DispId(0x7B28F)]
    bool  GetState_IsTenting();                               // DispId(0x7B28F)

    [DispId(0x7B290)]
    void  SetState_IsTenting(bool argValue);                  // DispId(0x7B290)

    [DispId(0x7B291)]
    bool  GetState_IsTenting_Top();                           // DispId(0x7B291)

    [DispId(0x7B292)]
    void  SetState_IsTenting_Top(bool argValue);              // DispId(0x7B292)

    [DispId(0x7B293)]
    bool  GetState_IsTenting_Bottom();                        // DispId(0x7B293)

    [DispId(0x7B294)]
    void  SetState_IsTenting_Bottom(bool argValue);           // DispId(0x7B294)

    /// <summary>
    /// Test-point flags, and the Assy forms below, exist only per side with no combined member, so
    /// checking both sides takes two getter calls.
    /// </summary>
    [DispId(0x7B295)]
    bool  GetState_IsTestPoint_Top();                         // DispId(0x7B295)

    [DispId(0x7B296)]
    void  SetState_IsTestPoint_Top(bool argValue);            // DispId(0x7B296)

    [DispId(0x7B297)]
    bool  GetState_IsTestPoint_Bottom();                      // DispId(0x7B297)

    [DispId(0x7B298)]
    void  SetState_IsTestPoint_Bottom(bool argValue);         // DispId(0x7B298)

    [DispId(0x7B299)]
    bool  GetState_IsAssyTestPoint_Top();                     // DispId(0x7B299)

    [DispId(0x7B29A)]
    void  SetState_IsAssyTestPoint_Top(bool argValue);        // DispId(0x7B29A)

    [DispId(0x7B29B)]
    bool  GetState_IsAssyTestPoint_Bottom();                  // DispId(0x7B29B)

    [DispId(0x7B29C)]
    void  SetState_IsAssyTestPoint_Bottom(bool argValue);     // DispId(0x7B29C)

    [DispId(0x7B29D)]
    bool  GetState_IsKeepout();                               // DispId(0x7B29D)

    [DispId(0x7B29E)]
    void  SetState_IsKeepout(bool argValue);                  // DispId(0x7B29E)

    [DispId(0x7B29F)]
    bool  GetState_AllowGlobalEdit();                         // DispId(0x7B29F)

    [DispId(0x7B2A0)]
    void  SetState_AllowGlobalEdit(bool argValue);            // DispId(0x7B2A0)

    [DispId(0x7B2A1)]
    bool  GetState_PolygonOutline();                          // DispId(0x7B2A1)

    [DispId(0x7B2A2)]
    void  SetState_PolygonOutline(bool argValue);             // DispId(0x7B2A2)

    /// <summary>
    /// The In* flags sit beside the owner getters at 0x7B2C2 to 0x7B2C6 for net, component,
    /// polygon, coordinate and dimension. A flag and its owner reference are read by separate
    /// calls.
    /// </summary>
    [DispId(0x7B2A3)]
    bool  GetState_InBoard();                                 // DispId(0x7B2A3)

    [DispId(0x7B2A4)]
    void  SetState_InBoard(bool argValue);                    // DispId(0x7B2A4)

    [DispId(0x7B2A5)]
    bool  GetState_InPolygon();                               // DispId(0x7B2A5)

    [DispId(0x7B2A6)]
    void  SetState_InPolygon(bool argValue);                  // DispId(0x7B2A6)

    [DispId(0x7B2A7)]
    bool  GetState_InComponent();                             // DispId(0x7B2A7)

    [DispId(0x7B2A8)]
    void  SetState_InComponent(bool argValue);                // DispId(0x7B2A8)

    [DispId(0x7B2A9)]
    bool  GetState_InNet();                                   // DispId(0x7B2A9)

    [DispId(0x7B2AA)]
    void  SetState_InNet(bool argValue);                      // DispId(0x7B2AA)

    [DispId(0x7B2AB)]
    bool  GetState_InCoordinate();                            // DispId(0x7B2AB)

    [DispId(0x7B2AC)]
    void  SetState_InCoordinate(bool argValue);               // DispId(0x7B2AC)

    [DispId(0x7B2AD)]
    bool  GetState_InDimension();                             // DispId(0x7B2AD)

    [DispId(0x7B2AE)]
    void  SetState_InDimension(bool argValue);                // DispId(0x7B2AE)

    /// <summary>
    /// This flag has a getter only, so it is the one state flag here that callers cannot write
    /// through this interface.
    /// </summary>
    [DispId(0x7B2AF)]
    bool  GetState_IsElectricalPrim();                        // DispId(0x7B2AF)

    /// <summary>
    /// Takes the board as plain object, so the compiler does not check its type; a wrong object is
    /// only met when the call is dispatched.
    /// </summary>
    [DispId(0x7B2B0)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void  SetState_Board(object argBoard);                    // DispId(0x7B2B0)

    [DispId(0x7B2B1)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void  SetState_Layer(int argLayer);                    // DispId(0x7B2B1)

    /// <summary>
    /// The id string, identifier, descriptor and detail text are read-only here, each through its
    /// own DispId.
    /// </summary>
    [DispId(0x7B2B2)]
    string  GetState_ObjectIDString();                        // DispId(0x7B2B2)

    [DispId(0x7B2B3)]
    string  GetState_Identifier();                            // DispId(0x7B2B3)

    [DispId(0x7B2B4)]
    string  GetState_DescriptorString();                      // DispId(0x7B2B4)

    [DispId(0x7B2B5)]
    string  GetState_DetailString();                          // DispId(0x7B2B5)

    /// <summary>
    /// Index is a ushort, so it spans 0 to 65535 and cannot hold a negative value, unlike
    /// UnionIndex below, which is a signed int.
    /// </summary>
    [DispId(0x7B2B6)]
    ushort  GetState_Index();
    [DispId(0x7B2B7)]
    void    SetState_Index(ushort argIndex);

    [DispId(0x7B2B8)]
    int  GetState_UnionIndex();
    [DispId(0x7B2B9)]
    void  SetState_UnionIndex(int argValue);

    // PLANE RELATED
    [DispId(0x7B2BA)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int  Internal_GetState_PowerPlaneConnectStyle();
    /// <summary>
    /// The relief and plane values below are read-only ints.
    /// </summary>
    [DispId(0x7B2BB)]
    int  GetState_ReliefConductorWidth();
    [DispId(0x7B2BC)]
    int  GetState_ReliefEntries();
    [DispId(0x7B2BD)]
    int  GetState_ReliefAirGap();
    /// <summary>
    /// IPCB_Primitive2 declares GetState_PasteMaskExpansion and GetState_SolderMaskExpansion again,
    /// under 0x7BCD7 and 0x7BCD9 instead of 0x7B2BE and 0x7B2BF. The member that runs therefore
    /// depends on the interface the call goes through.
    /// </summary>
    [DispId(0x7B2BE)]
    int  GetState_PasteMaskExpansion();
    [DispId(0x7B2BF)]
    int  GetState_SolderMaskExpansion();
    [DispId(0x7B2C0)]
    int  GetState_PowerPlaneClearance();
    [DispId(0x7B2C1)]
    int  GetState_PowerPlaneReliefExpansion();

    // Parents and Sub objects etc
    [DispId(0x7B2C2)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object  Internal_GetState_Net();
    [DispId(0x7B2C3)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object  Internal_GetState_Component();
    [DispId(0x7B2C4)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object  Internal_GetState_Polygon();
    [DispId(0x7B2C5)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object  Internal_GetState_Coordinate();
    [DispId(0x7B2C6)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object  Internal_GetState_Dimension();
    [DispId(0x7B2C7)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int  Internal_GetState_ViewableObjectID();

    /// <summary>
    /// The owner setters take plain object and mirror the Internal_GetState_ owner getters above,
    /// one setter per owner kind.
    /// </summary>
    [DispId(0x7B2C8)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void  SetState_Net(object argValue);
    [DispId(0x7B2C9)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void  SetState_Component(object argValue);
    [DispId(0x7B2CA)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void  SetState_Polygon(object argValue);
    [DispId(0x7B2CB)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void  SetState_Coordinate(object argValue);
    [DispId(0x7B2CC)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void  SetState_Dimension(object argValue);

    // BOUNDING RECT FUNCTIONS
    [DispId(0x7B2CD)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICoordRect  Internal_BoundingRectangle();
    /// <summary>
    /// There are four bounding-rectangle variants: general, selection, painting and children at
    /// 0x7B2E0. Each returns its own ICoordRect.
    /// </summary>
    [DispId(0x7B2CE)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICoordRect  Internal_BoundingRectangleForSelection();
    [DispId(0x7B2CF)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICoordRect  Internal_BoundingRectangleForPainting();

    // Hiding and Saving Methods
    [DispId(0x7B2D0)]
    bool  IsHidden();
    [DispId(0x7B2D1)]
    bool  IsFreePrimitive();

    /// <summary>
    /// The result answers only for the version number passed as argVer.
    /// </summary>
    [DispId(0x7B2D2)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool  IsSaveable(int argVer);

    // Move, rotation, transformation
    [DispId(0x7B2D3)]
    void  MoveByXY(int argX, int argY);
    /// <summary>
    /// Both move members take int coordinates, so the caller must round any fractional offset
    /// before the call.
    /// </summary>
    [DispId(0x7B2D4)]
    void  MoveToXY(int argX, int argY);
    /// <summary>
    /// The angle is a double, so unlike the move members it accepts fractional values; this
    /// declaration does not fix its unit.
    /// </summary>
    [DispId(0x7B2D5)]
    void  RotateBy(double argngle);
    /// <summary>
    /// Both arguments are plain ints with nothing here constraining their values.
    /// </summary>
    [DispId(0x7B2D6)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void  FlipXY(int argxis, int argMirrOp);
    [DispId(0x7B2D7)]
    void  SwapLayerPairs();
    [DispId(0x7B2D8)]
    void  GraphicallyInvalidate();

    // Editing procedure control
    [DispId(0x7B2D9)]
    void  BeginModify();
    /// <summary>
    /// BeginModify, EndModify and CancelModify take no arguments and return nothing. Any link
    /// between one begin call and the end or cancel that follows is kept inside the implementing
    /// object, and the interface returns nothing to confirm a pairing.
    /// </summary>
    [DispId(0x7B2DA)]
    void  EndModify();
    [DispId(0x7B2DB)]
    void  CancelModify();

    /// <summary>
    /// argParams is passed by ref, so the callee can replace the caller's string. Read the variable
    /// after the call, not a copy taken before it.
    /// </summary>
    [DispId(0x7B2DC)]
    void  Export_ToParameters(ref string argParams);
    /// <summary>
    /// Returns the size as an int, separately from the export call itself.
    /// </summary>
    [DispId(0x7B2DD)]
    int  RequiredParamterSpace();

    [DispId(0x7B2DE)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void  SetState_V7Layer(IV7_Layer argL);
    [DispId(0x7B2DF)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IV7_Layer  Internal_GetState_V7Layer();

    [DispId(0x7B2E0)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICoordRect  Internal_BoundingRectangleChildren();

    /// <summary>
    /// The replica comes back as untyped object and must be cast before use.
    /// </summary>
    [DispId(0x7B2E1)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object  Internal_Replicate();

    /// <summary>
    /// The getter is spelled UniqueId and the setter SetState_UniqueID, so a search by one spelling
    /// misses the other.
    /// </summary>
    [DispId(0x7C8B1)]
    string  GetState_UniqueId();                              // DispId(0x7C8B1)
    [DispId(0x7C8B2)]
    string  GetState_Handle();                                // DispId(0x7C8B2)
    [DispId(0x7C8B3)]
    void    SetState_UniqueID(string argValue);               // DispId(0x7C8B3)

    /// <summary>
    /// DrawAsPreview is a flag pair of its own, separate from the multi-argument SetState_Preview
    /// below.
    /// </summary>
    [DispId(0x7CB07)]
    bool  GetState_DrawAsPreview();                           // DispId(0x7CB07)

    [DispId(0x7CB08)]
    void  SetState_DrawAsPreview(bool argValue);              // DispId(0x7CB08)

    /// <summary>
    /// Sets all preview values in one call: argEnable, a uint colour, a float opacity, int argz and
    /// argHeight, and floats argsx, argsy and argSZ. There is no matching getter.
    /// </summary>
    [DispId(0x7CB23)]
    void  SetState_Preview(bool argEnable, uint argColor, float argOpacity, int argz, int argHeight, float argsx, float argsy, float argSZ);
}

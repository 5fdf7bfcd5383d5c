namespace CreoApp.CreoHost
{

/// <summary>
/// Each member's number is the wire value exchanged with the mechanical design system, so a member
/// must never be renumbered or given an implicit value. Values are sparse and not in order, so code
/// must not count through the range or assume a value lies between two neighbours. The underlying
/// type is int, and a cast from any int succeeds even when no member has that value. Use
/// Enum.IsDefined before trusting an incoming code.
/// </summary>
public enum ProType {
/// <summary>
/// Negative members mark states that are not real model items. Every item kind here is 1 or
/// greater, so a test such as value &gt; 0 separates the two groups.
/// </summary>
PRO_TYPE_DIR = -5,
/// <summary>
/// Neither PRO_TYPE_INVALID nor PRO_TYPE_UNUSED is zero, and no member is zero. So default(ProType)
/// and an unset field hold a value with no name, and ToString on it gives "0".
/// </summary>
PRO_TYPE_INVALID	= -2,
PRO_TYPE_UNUSED		= -1,
/// <summary>
/// Members from here to the end name item kinds. The names keep the PRO_ prefix so they match the
/// system's own constants one for one when values are compared or logged.
/// </summary>
PRO_ASSEMBLY		= 1,
PRO_PART		= 2,
PRO_FEATURE     = 3,
PRO_DRAWING     = 4,
PRO_SURFACE     = 5,
PRO_EDGE		= 6,
PRO_3DSECTION   = 7,
PRO_DIMENSION	= 8,
PRO_2DSECTION   = 11,
PRO_PAT_MEMBER  = 12,
PRO_PAT_LEADER  = 13,
PRO_XSEC        = 18,
PRO_LAYOUT      = 19,
PRO_AXIS        = 21,
PRO_CSYS        = 25,
PRO_REF_DIMENSION = 28,
PRO_GTOL        = 32,
PRO_DWGFORM     = 33,
PRO_SUB_ASSEMBLY = 34,
PRO_MFG         = 37,
PRO_SURF_FIN    = 42,
PRO_QUILT       = 57,
PRO_DATUM_TARGET = 61,
PRO_CURVE       = 62,
PRO_POINT       = 66,
PRO_NOTE        = 68,
PRO_IPAR_NOTE   = 69,
PRO_EDGE_START  = 71,
PRO_EDGE_END    = 72,
PRO_CRV_START   = 74,
PRO_CRV_END     = 75,
PRO_SYMBOL_INSTANCE = 76,   /**   draw_sym_instance     **/
PRO_DRAFT_ENTITY=    77,    /** Model Detail items     **/
PRO_DRAFT_DATUM=     79,    /** Model Detail Datums   **/
PRO_DRAFT_GROUP=	 83,    /** Detail Group    **/
PRO_DRAW_TABLE  =    84,    /** draw_table     **/
PRO_COSMETIC    =    90,
PRO_VIEW        =    92,
PRO_CABLE       =    96,
PRO_REPORT      =    105,
PRO_MARKUP       =   116,
PRO_LAYER        =   117,
PRO_DIAGRAM      =	 121,    /** Schematic Diagram **/
PRO_SKETCH_ENTITY =  133,    /** Lines, Circles drawn in a diag **/
PRO_DATUM_TEXT    =  144,    /** Text with leader from a datum sym**/
PRO_ENTITY_TEXT    = 145,
PRO_DRAW_TABLE_CELL = 147,   /** Table Cells in DRAWING param table   **/
PRO_PIPE_SEG      = 174,
PRO_DATUM_PLANE   = 176,
PRO_COMP_CRV      = 180,     /** composite trajectory (ISDX) **/
PRO_BND_TABLE     = 211,	 /** Bend tables in sheetmetal template **/
PRO_ANNOTATION_ELEM = 219,	/** ANNOTATION **/
PRO_SET_DATUM_TAG = 220,
PRO_ANNOT_ELEM_DRIVING_DIM = 224,
PRO_PARAMETER     = 240,
PRO_SILH_EDGE     = 256,     /** Silhouette Edge **/
PRO_DIAGRAM_OBJECT = 305,
PRO_DIAGRAM_WIRE   = 308,	/** Diagram WireObject	**/
PRO_SIMP_REP       = 309,	/** Simplified Rep	**/
PRO_CE_DRAWING = 315,       /** CE Drawing **/
PRO_CE_SOLID = 316,	        /** CE Solid **/
PRO_WELD_PARAMS    = 371,
PRO_SNAP_LINE      = 377,	/** Snap Line	**/
PRO_EXTOBJ        = 385,
PRO_CSYS_AXIS_X   = 407,	/** Standard x-Axis **/
PRO_CSYS_AXIS_Y   = 408,	/** Standard y-Axis **/
PRO_CSYS_AXIS_Z   = 409,	/** Standard z-Axis **/
PRO_STYLE_STATE        = 460,        /** Definition of style state (Open/Closed, Visible/Hidden) **/
PRO_VIS_STATE          = 461,        /** Definition of visibility state **/
PRO_COLOR_STATE        = 462,        /** Definition of color state **/
PRO_COMBINED_STATE     = 463,        /** Definition of graphical representation (style, color, visibility) **/
PRO_REFONLY_STATE      = 464,        /** Reference-Only state **/
PRO_LAYER_STATE        = 465,        /** Definition of symbolic layer state **/
PRO_SUBSET_STATE       = 466,        /** Definition of symbolic layer subset **/
PRO_EXPLD_STATE        = 500,
PRO_CABLE_LOCATION	   = 504,		/** Cabling Location **/
PRO_RELSET			   = 533,		/** Layer Associated Relationship Set **/
PRO_ANALYSIS		   = 555,
PRO_SURF_CRV	   = 556,		/** Surface Boundary Curve **/
PRO_SOLID_GEOMETRY		   = 622,
PRO_LOG_SRF = 625,  /** Logical (advanced assembly) surface **/
PRO_LOG_EDG = 626,  /** Logical (advanced assembly) surface's edge **/
PRO_DESKTOP = 627,
PRO_SYMBOL_DEFINITION = 628,  /** symbol definition object **/
PRO_FACET_SET      =   630,  /** Layer Facet Set **/
PRO_LOG_OBJECT = 640,  /** Logical (advanced assembly) component **/
PRO_NEUTRAL_LAYER = 641,  /** Layer of unforeseen geometry in skeleton model **/
PRO_IC_START       = 642,  /** Tan start for swept interactive circle **/
PRO_IC_END         = 643,  /** Tan end for swept interactive circle **/
PRO_EDGE_PNT = 660,  /** a point on the edge of a solid **/
PRO_CRV_PNT = 661,  /** a point on a curve (datum, wireframe, or ref geom) **/
PRO_EDGE_END_PNT = 662,  /** a point on the end of an edge of a solid **/
PRO_NC_STEP_MODEL = 804,	/** For use with NC STEP loader **/
PRO_NC_STEP_OBJECT = 805,
PRO_CATIA_MODEL = 819,  /** For use with Catia loader **/
PRO_ANNOT_PLANE = 849,
PRO_CUSTOM_ANNOTATION = 850,
PRO_UG = 872,  /** User generated ISDX Curve Entity **/
PRO_SW_PART = 886,
PRO_SW_ASSEM = 890,
PRO_TOOL_MOTION = 907,
PRO_LOG_PNT = 913,  /** Logical (advanced assembly) feature point **/
PRO_LOG_PLANE = 914,  /** Logical (advanced assembly) feature plane **/
PRO_LOG_CSYS = 915,  /** Logical (advanced assembly) feature coordinate system **/
PRO_LOG_AXIS = 916,  /** Logical (advanced assembly) feature axis **/
PRO_SURFACE_PNT = 919,  /** Surface point on datum surface (EMO model) **/
PRO_IMPORT_FEAT     = 932,   /** Layer contains IMPORT_FEAT  **/
PRO_SURF_REGION_SIDE1 = 933,  // Layer Entity Geom Type: Surface Region Side One
PRO_SURF_REGION_SIDE2 = 934,  // Layer Entity Geom Type: Surface Region Side Two
PRO_SRF_PLANE_PNT   = 935,  // Layer Entity Geom Type: Surface Region Plane Point
PRO_CRV_SIDE1SRF_CNTR = 937,  // Layer Entity Geom Type: Curve Side One Surface Contour
PRO_CRV_SIDE2SRF_CNTR = 938,  // Layer Entity Geom Type: Curve Side Two Surface Contour
PRO_SKETCH_CONSTRAINT		   = 942,		/** Layer Sketch Constraint **/
PRO_CONTOUR = 1000,  /** Silhouette curve on a surface **/
PRO_GROUP = 1001,  /** a group of objects **/
PRO_UDF	= 1002,  /** a user-defined feature **/
PRO_FAMILY_TABLE = 1003,  /** family table **/
PRO_CATIA_PART = 1013,  /** Catia Part  **/
PRO_CATIA_PRODUCT = 1014,  /** Catia Product **/
PRO_CATIA_CGR = 1015,  /** Catia representation **/
/// <summary>
/// Both pattern direction values sit above 10000, apart from the pattern member and leader codes 12
/// and 13. Range checks on "small" codes will not catch them.
/// </summary>
PRO_PATREL_FIRST_DIR  = 10018,    /** first direction of a pattern  **/
PRO_PATREL_SECOND_DIR = 10019,   /** second direction of a pattern */
PRO_JAR_FILE = 10020,
PRO_SIMULATION_LOAD = 11000,  /** load feature **/
PRO_SIMULATION_WCS = 11001,  /** location feature **/
PRO_SIMULATION_BEAM = 11004,  /** beam (stringer) surface attribute **/
PRO_SIMULATION_SHELL = 11005,  /** shell or quilt surface attribute **/
PRO_SIMULATION_BEAM_SECTION = 11007,  /** beam cross-section properties **/
PRO_SIMULATION_BEAM_ORIENT = 11008,  /** beam orientation **/
PRO_SIMULATION_BEAM_RELEASE = 11009,  /** beam end release conditions **/
PRO_SIMULATION_SHELL_PROPS = 11010,  /** shell thickness and offset properties **/
PRO_SIMULATION_MATL_ORIENT = 11011,  /** material orientation **/
PRO_SIMULATION_SPRING = 11012,  /** 1-D or 2-D spring element **/
PRO_SIMULATION_SPRING_PROPS = 11013,  /** 1-D or 2-D spring properties **/
/// <summary>
/// PRO_SIMULATION_GAP and PRO_SIMULATION_CONTACT on the next line share 11014. A switch cannot hold
/// case labels for both, because the compiler rejects duplicate constants. Enum.GetName and
/// ToString return only one of the two names, so logs and JSON written with a string enum converter
/// may show either name. Parsing either name yields the same value.
/// </summary>
PRO_SIMULATION_GAP = 11014,  /** 1-D or 2-D gap element **/
/// <summary>
/// Equal to PRO_SIMULATION_GAP. Comparing a value with either member gives the same result.
/// </summary>
PRO_SIMULATION_CONTACT = 11014,  /** feature object type for 1-D contact element **/
PRO_SIMULATION_MASS = 11015,  /** mass element **/
PRO_SIMULATION_MASS_PROPS = 11016,  /** mass element properties **/
PRO_SIMULATION_MESH_CNTRL = 11017,  /** mesh control feature **/
PRO_SIMULATION_LOAD_SET = 11018,  /** load set **/
PRO_SIMULATION_FUNCTION = 11019,  /** function for use in the magnitude property or load or optimization parameters **/
PRO_SIMULATION_CONSTRAINT = 11020,  /** constraint feature **/
PRO_SIMULATION_CONSTR_SET = 11021,  /** constraint set **/
PRO_SIMULATION_SHELL_PAIR = 11022,  /** associated pair of top and bottom shell surfaces **/
/// <summary>
/// PRO_SIMULATION_CONNECTION and PRO_SIMULATION_INTERFACE share 11023, as the comment says. A value
/// read back may format as either name, so compare by value, not by name text.
/// </summary>
PRO_SIMULATION_CONNECTION = 11023,  /** same as PRO_SIMULATION_INTERFACE. **/
/// <summary>
/// Equal to PRO_SIMULATION_CONNECTION. Only one of the two may appear as a switch case.
/// </summary>
PRO_SIMULATION_INTERFACE = 11023,  /** Interface features (used for Region Connection)  **/
PRO_SIMULATION_WELD = 11024,  /** feature object type for weld feature  **/
PRO_SIMULATION_MATL_ASSIGN = 11025,  /** Assign Material  **/
PRO_SIMULATION_MEASURE = 11026,  /** Simulation Measure**/
PRO_SIMULATION_RUNNER = 11027,  /** Runner Element**/
PRO_SIMULATION_ENTRANCE_PNT = 11028,  /** Entrance Point **/
PRO_SIMULATION_STIFF_COND = 11029,  /** Stiffener Condensiton feature**/
PRO_SIMULATION_RIGID_LINK = 11030,  /** Rigid Link Feature **/
PRO_SIMULATION_WEIGHT_LINK = 11033,  /** Weight Link  **/
PRO_SIMULATION_BOLT = 11035,  /** Bolt Load **/
PRO_SIMULATION_CONT_REGION = 11036,  /** Contact Region **/
PRO_SIMULATION_OBJECT = 11037,  /** Generic Simulation Object **/
PRO_SIMULATION_ANALYSIS = 11038,  /** Analysis Object **/
PRO_SIMULATION_CRACK	= 11039,	/** Crack **/
PRO_SIMULATION_MATERIAL	= 11040,      /** Simulation Material **/
PRO_SIMULATION_VOLUME = 11200,  /** Simulation Volume Boundary **/
PRO_SIMULATION_PNT_PATTERN = 11201,  /** solution point pattern **/
PRO_SIMULATION_FEAT_SEC = 11202,  /** Sections of Transient output **/
PRO_SIMULATION_HP_FACE = 11203,  /** HP fitting faces **/
PRO_SIMULATION_HP_EDGE = 11204,  /** HP fitting edges **/
PRO_SIMULATION_HPE_BUNDLE = 11205,  /** HP fitting bundle **/
PRO_SIMULATION_3D_NOTE = 11206,  /** 3D Note **/
/// <summary>
/// The mesh members run from 11999 to 12021 with gaps. PRO_MESH_MESH sits just below the 12000 mesh
/// component, so a check for "&gt;= 12000" on mesh kinds would leave it out.
/// </summary>
PRO_MESH_MESH = 11999,  /** Mesh **/
PRO_MESH_COMPONENT = 12000,  /** Mesh component **/
PRO_MESH_SURFACE = 12002,  /** Mesh surface **/
PRO_MESH_EDGE    = 12004,  /** Mesh edge **/
PRO_MESH_CURVE   = 12005,  /** Mesh curve **/
PRO_MESH_VERTEX  = 12006,  /** Mesh vertex **/
PRO_MESH_HARD_POINT = 12008,  /** Mesh hard point  **/
PRO_MESH_NODE 	    = 12020,  /** Mesh node  **/
PRO_MESH_ELEMENT    = 12021,  /** Mesh element  **/
/// <summary>
/// The value 414 is far below its neighbours in the 12000 range. Position in this list says nothing
/// about size, so sorting by declaration order differs from sorting by value.
/// </summary>
PRO_FEM_NEUTRAL_FILE = 414,   /** Used to tokenize neutral file format FEM models in import features**/
PRO_FEM_TM_FILE     = 12900, /** Treemapper file **/
PRO_MECH_DIR = 12905, /** Mechanism Directory **/
PRO_DISPOBJ         = 13000,  /** MDL stack data **/
PRO_RP_MATERIAL     = 17001,
PRO_RP_FUNCTION     = 17002,  /** FUNCT module function **/
/// <summary>
/// 20423 is declared before 20253, 20255 and 20256. Enum.GetValues returns members sorted by value,
/// not in this order, so lists built from it put this member after the basic edge members.
/// </summary>
PRO_SKETCH_COSMETIC = 20423,  /* 2D Sketch cosmetic entities*/
PRO_SEDGE_PART = 20253,  /** Basic edge attached to a part */
PRO_SEDGE_ASSEMBLY = 20255,  /** Basic edge attached to an assembly */
PRO_SEDGE_SHEETMETAL = 20256,  /** Basic edge attached to a sheetmetal part */
/// <summary>
/// Codes from here on go above 45000 and up to the 74000 range. They still fit in int, so no member
/// needs a wider underlying type.
/// </summary>
PRO_QUERY = 45106,  /** User query  */
PRO_ARTWORK = 55100,  /** Artwork */
PRO_TRY_OUT_HDR = 60084,  /** Forging Try Out */
/// <summary>
/// The PRO_MDO_ members fill 70000 to 70036 with only 70001 and 70002 left out. A gap-free run like
/// this is not the rule for the rest of the enum.
/// </summary>
PRO_MDO_BODY = 70000,  /** Mechanism body object **/
PRO_MDO_CAM_CONN = 70003,  /** Cam connection object **/
PRO_MDO_GEAR_CONN = 70004,  /** Gear connection object **/
PRO_MDO_SERVO_MOTOR = 70005,  /** Servomotor object **/
PRO_MDO_FORCE_MOTOR = 70006,  /** Forcemotor object **/
PRO_MDO_SPRING = 70007,  /** Spring object **/
PRO_MDO_DAMPER = 70008,  /** Damper object **/
PRO_MDO_FORCE = 70009,  /** Force object **/
PRO_MDO_TORQUE = 70010,  /** Torque object **/
PRO_MDO_ANALYSIS = 70011,  /** Analysis object **/
PRO_MDO_SNAPSHOT = 70012,  /** Snapshot object **/
PRO_MDO_INIT_COND = 70013,  /** Initial condition object **/
PRO_MDO_MEASURE = 70014,  /** any measure object **/
PRO_MDO_JAS = 70015,  /** Joint axis set object **/
PRO_MDO_GRAVITY = 70016,  /** Gravity force object **/
PRO_MDO_MASSPROP = 70017,  /** Massprop object **/
PRO_MDO_SETTINGS = 70018,  /** Mechanism simulation settings **/
PRO_MDO_CONN = 70019,  /** Connection object **/
PRO_MDO_CONN_AXIS = 70020,  /** Connection axis object **/
PRO_MDO_SLOT_CONN = 70021,  /** Slot connection object **/
PRO_MDO_CONN_PARAM = 70022,  /** Connection parametrisation object **/
PRO_MDO_LOAD_XFER = 70023,  /** Load transfer object */
PRO_MDO_SLOT_AXIS = 70024,  /** Slot axis object */
PRO_MDO_CONN_AXIS_TR_1 = 70025,  /** Connection axis object - translational axis 1 */
PRO_MDO_CONN_AXIS_TR_2 = 70026,  /** Connection axis object - translational axis 2 */
PRO_MDO_CONN_AXIS_TR_3 = 70027,  /** Connection axis object - translational axis 3 */
PRO_MDO_CONN_AXIS_ROT_1 = 70028,  /** Connection axis object - rotational axis 1 */
PRO_MDO_CONN_AXIS_ROT_2 = 70029,  /** Connection axis object - rotational axis 2 */
PRO_MDO_CONN_AXIS_ROT_3 = 70030,  /** Connection axis object - rotational axis 3 */
PRO_MDO_CONN_AXIS_EXT = 70031,  /** Connection axis object - external deformation axis*/
PRO_MDO_CONTACT_3D = 70032,  /** 3D contact object */
PRO_MDO_BELT 	   = 70033,  /** Belt Connecton  */
PRO_MDO_BUSHING_LD = 70034,  /** Bushing Load Object   */
PRO_MDO_CONN_AXIS_CONE = 70035,  /** Connection axis object - conical axis  */
PRO_MDO_TERM_COND = 70036,  /** Termination condition object  */
PRO_PLACEMENT_SET = 70100,  /** Simulation Placement Set */
PRO_COLSN_DATA = 71000,  /** Collision Data from simulation **/
/// <summary>
/// The PRO_ANIM_ members run without gaps from 73000 to 73027. New members added inside this block
/// must not reuse a taken number, or they become aliases like the simulation pairs above.
/// </summary>
PRO_ANIM_ANIMATION = 73000,  /** Main animation object */
PRO_ANIM_SUB_ANIMATION = 73001,  /** Sub animation object */
PRO_ANIM_BODY = 73002,  /** Body object */
PRO_ANIM_BODY_LOCK = 73003,  /** Body lock object */
PRO_ANIM_CONN_STATUS = 73004,  /** Connection status object */
PRO_ANIM_EVENT = 73005,  /** Sub event object */
PRO_ANIM_DRIVER_INSTANCE = 73006,  /** Driver instance object */
PRO_ANIM_KFS = 73007,  /** Keyframe sequence object */
PRO_ANIM_KFS_INSTANCE = 73008,  /** Keyframe sequence instance object */
PRO_ANIM_VIEW_AT_TIME = 73009,  /** View at time object */
PRO_ANIM_DISPLAY_AT_TIME = 73010,  /** Display at time object */
PRO_ANIM_TRANS_AT_TIME = 73011,  /** Transparency at time object */
PRO_ANIM_COMB = 73012,  /** Combination instance object */
PRO_ANIM_PI_KFS_INSTANCE = 73013,  /** Parent/child keyframe sequence instance object */
PRO_ANIM_PI_INT_PT = 73014,  /** Interpolator for PI point driver */
PRO_ANIM_PI_INT_AXIS = 73015,  /** Interpolator for PI axis driver */
PRO_ANIM_PI_INT_PLANE = 73016,  /** Interpolator for PI plane driver */
PRO_ANIM_EXPLD_KFS = 73017,  /** Exploded keyframe sequence object */
PRO_ANIM_EXPLD_KFS_INSTANCE = 73018,  /** Exploded keyframe sequence instance object */
PRO_ANIM_EXPLD_SUB_ANIMATION = 73019,  /** Exploded sub animation object */
PRO_ANIM_EXPLD_EVENT = 73020,  /** Exploded sub event object */
PRO_ANIM_MDO_EVENT = 73021,  /** MDO sub event object */
PRO_ANIM_MDO_MOVIE = 73022,  /** MDO movie object */
PRO_ANIM_EXPLD_COMB = 73023,	/* Exploded Kfs at time object */
PRO_ANIM_SNAP_COMB_KFS = 73024,  /* Snap combination keyframe sequence object */
PRO_ANIM_SNAP_COMB_KFS_INSTANCE = 73025,  /* Snap combination keyframe sequence instance object */
PRO_ANIM_EXPLD_COMB_KFS = 73026,  /* Exploded combination keyframe sequence object */
PRO_ANIM_EXPLD_COMB_KFS_INSTANCE = 73027,  /* Exploded combination keyframe sequence instance object */
/// <summary>
/// The logical curve and collection members come right before the layout members, 74150 to 74154.
/// The other logical members, such as PRO_LOG_SRF at 625 and PRO_LOG_PNT at 913, are spread
/// elsewhere, so a "logical item" test has to list them by name rather than use one range.
/// </summary>
PRO_LOG_CURVE = 74150,  /** Logical (advanced assembly) curve **/
PRO_LOG_COLLECTION = 74151,  /** Logical (advanced assembly) collection of objects **/
PRO_LAYOUT_TAG = 74152,  /** Tag object in the Layout tree   **/
PRO_LAYOUT_NODE = 74153,  /** Node object in the Layout tree **/
PRO_LAYOUT_WP = 74154,  /** Mounting (work) plane object **/
PRO_DTM_CHK_PNT = 74266,  /** Checkpoint  **/
PRO_PSEG_START = 74275,  /** PSEG start tag **/
PRO_PSEG_END = 74276,  /** PSEG end tag **/
/// <summary>Names the add-in reads that this list lacks, with values no other member holds (listed in the README).</summary>
PRO_BODY = 990101,
PRO_FEAT_FILL = 990102,
PRO_FEAT_PART_SPLIT = 990103,
}
}

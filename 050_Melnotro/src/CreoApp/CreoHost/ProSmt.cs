using System;

namespace CreoApp.CreoHost
{
    /// <summary>
    /// Integer values of CAD feature kinds. Several names share one value (EXTRUDE and PROTRUSION,
    /// IGES and IMPORT, WIRE_EDM and SAW, SETUP and FIXSETUP, CUSTOMIZE and BLD_PATH, RIBBON_PATH
    /// and PATH_SEGM, RIBBON_EXTEND and RIBBON_SEGM), so a cast from int or ToString() may give
    /// either name of the pair; switch statements cannot list both names of a pair as separate
    /// cases.
    /// </summary>
    public enum ProFeatureType
    {
        PRO_FEAT_FIRST_FEAT = 0,
        PRO_FEAT_HOLE = 911,
        PRO_FEAT_SHAFT = 912,
        PRO_FEAT_ROUND = 913,
        PRO_FEAT_CHAMFER = 914,
        PRO_FEAT_SLOT = 915,
        PRO_FEAT_CUT = 916,
        PRO_FEAT_PROTRUSION = 917,
        /// <summary>
        /// Same value as PRO_FEAT_PROTRUSION, so the two cannot be told apart once stored as a
        /// number.
        /// </summary>
        PRO_FEAT_EXTRUDE = 917, /*  Same as protrusion   */

        PRO_FEAT_NECK = 918,
        PRO_FEAT_FLANGE = 919,
        PRO_FEAT_RIB = 920,
        PRO_FEAT_EAR = 921,
        PRO_FEAT_DOME = 922,
        PRO_FEAT_DATUM = 923,
        PRO_FEAT_LOC_PUSH = 924,
        PRO_FEAT_UDF = 925,
        PRO_FEAT_DATUM_AXIS = 926,
        PRO_FEAT_DRAFT = 927,
        PRO_FEAT_SHELL = 928,
        PRO_FEAT_DOME2 = 929,
        PRO_FEAT_CORN_CHAMF = 930,
        PRO_FEAT_DATUM_POINT = 931,
        PRO_FEAT_IMPORT = 932,
        /// <summary>
        /// Same value as PRO_FEAT_IMPORT; a feature read back as 932 cannot show which of the two
        /// names it was given.
        /// </summary>
        PRO_FEAT_IGES = 932, /*  Same as import */

        PRO_FEAT_COSMETIC = 933,
        PRO_FEAT_ETCH = 934,
        PRO_FEAT_MERGE = 935,
        PRO_FEAT_MOLD = 936,
        PRO_FEAT_SAW = 937,
        PRO_FEAT_TURN = 938,
        PRO_FEAT_MILL = 939,
        PRO_FEAT_DRILL = 940,
        PRO_FEAT_OFFSET = 941,
        PRO_FEAT_DATUM_SURF = 942,
        PRO_FEAT_REPLACE_SURF = 943,
        PRO_FEAT_GROOVE = 944,
        PRO_FEAT_PIPE = 945,
        PRO_FEAT_DATUM_QUILT = 946,
        PRO_FEAT_ASSEM_CUT = 947,
        PRO_FEAT_UDF_THREAD = 948,
        PRO_FEAT_CURVE = 949,
        PRO_FEAT_SRF_MDL = 950,
        /*                   ---- smt features ---                       */
        PRO_FEAT_WALL = 952,
        PRO_FEAT_BEND = 953,
        PRO_FEAT_UNBEND = 954,
        PRO_FEAT_CUT_SMT = 955,
        PRO_FEAT_FORM = 956,
        PRO_FEAT_THICKEN = 957,
        PRO_FEAT_BEND_BACK = 958,

        /*-- punch udf features, by default located in separate udf library --*/
        PRO_FEAT_UDF_NOTCH = 959,
        PRO_FEAT_UDF_PUNCH = 960,

        PRO_FEAT_INT_UDF = 961,
        PRO_FEAT_SPLIT_SURF = 962,
        /* --- gnrc features ---- */
        PRO_FEAT_GRAPH = 963,

        PRO_FEAT_SMT_MFG_PUNCH = 964,
        PRO_FEAT_SMT_MFG_CUT = 965,
        PRO_FEAT_FLATTEN = 966,

        PRO_FEAT_SET = 967,
        PRO_FEAT_VDA = 968,

        PRO_FEAT_SMT_MFG_FORM = 969,
        PRO_FEAT_SMT_PUNCH_PNT = 970,
        PRO_FEAT_LIP = 971,

        PRO_FEAT_MANUAL = 972,
        PRO_FEAT_MFG_GATHER = 973,
        PRO_FEAT_MFG_TRIM = 974,
        PRO_FEAT_MFG_USEVOL = 975,
        PRO_FEAT_LOCATION = 976,

        PRO_FEAT_CABLE_SEGM = 977,
        PRO_FEAT_CABLE = 978,
        PRO_FEAT_CSYS = 979,
        PRO_FEAT_CHANNEL = 980,
        /// <summary>
        /// Shares 937 with PRO_FEAT_SAW, placed out of order among values near 980; it adds no new
        /// number to the range.
        /// </summary>
        PRO_FEAT_WIRE_EDM = 937, /*  Same as saw */

        PRO_FEAT_AREA_NIBBLE = 981,
        PRO_FEAT_PATCH = 982,
        PRO_FEAT_PLY = 983,

        PRO_FEAT_CORE = 984,
        PRO_FEAT_EXTRACT = 985,
        PRO_FEAT_MFG_REFINE = 986,
        PRO_FEAT_SILH_TRIM = 987,
        PRO_FEAT_SPLIT = 988,
        PRO_FEAT_EXTEND = 989,
        PRO_FEAT_SOLIDIFY = 990,

        PRO_FEAT_INTERSECT = 991,
        PRO_FEAT_ATTACH = 992,
        PRO_FEAT_XSEC = 993,
        PRO_FEAT_UDF_ZONE = 994,
        PRO_FEAT_UDF_CLAMP = 995,

        PRO_FEAT_DRL_GRP = 996,

        PRO_FEAT_ISEGM = 997,

        PRO_FEAT_CABLE_COSM = 998,
        PRO_FEAT_SPOOL = 999,

        PRO_FEAT_COMPONENT = 1000,
        PRO_FEAT_MFG_MERGE = 1001,

        PRO_FEAT_FIXSETUP = 1002,
        /// <summary>
        /// Same value as PRO_FEAT_FIXSETUP.
        /// </summary>
        PRO_FEAT_SETUP = 1002, /* Same as fixsetup */

        PRO_FEAT_FLAT_PAT = 1003,

        PRO_FEAT_CONT_MAP = 1004,
        PRO_FEAT_EXP_RATIO = 1005,
        PRO_FEAT_RIP = 1006,

        PRO_FEAT_OPERATION = 1007,
        PRO_FEAT_WORKCELL = 1008,
        PRO_FEAT_CUT_MOTION = 1009,
        PRO_FEAT_PUNCH_QUILT = 1010,

        /// <summary>
        /// Values 1011 and 1012 have no name, so checks that walk the range by increment will meet
        /// undefined values.
        /// </summary>
        PRO_FEAT_BLD_PATH = 1013,
        /// <summary>
        /// Same value as PRO_FEAT_BLD_PATH.
        /// </summary>
        PRO_FEAT_CUSTOMIZE = 1013, /* Same as bld_path */

        PRO_FEAT_DRV_TOOL_SKETCH = 1014,
        PRO_FEAT_DRV_TOOL_EDGE = 1015,
        PRO_FEAT_DRV_TOOL_CURVE = 1016,
        PRO_FEAT_DRV_TOOL_SURF = 1017,
        PRO_FEAT_MAT_REMOVAL = 1018,
        /* --- begin pipe extension features ---*/
        PRO_FEAT_TORUS = 1019,
        PRO_FEAT_PIPE_SET_START = 1020,
        PRO_FEAT_PIPE_PNT_PNT = 1021,
        PRO_FEAT_PIPE_EXT = 1022,
        PRO_FEAT_PIPE_TRIM = 1023,
        PRO_FEAT_PIPE_FOLL = 1024,
        PRO_FEAT_PIPE_JOIN = 1025,
        /* --- pipe extension features, continued ---*/
        PRO_FEAT_AUXILIARY = 1026,
        PRO_FEAT_PIPE_LINE = 1027,
        PRO_FEAT_LINE_STOCK = 1028,
        PRO_FEAT_SLD_PIPE = 1029,
        PRO_FEAT_BULK_OBJECT = 1030,
        PRO_FEAT_SHRINKAGE = 1031,
        PRO_FEAT_PIPE_JOINT = 1032,
        PRO_FEAT_PIPE_BRANCH = 1033,
        /* --- end pipe extension features ---*/
        PRO_FEAT_DRV_TOOL_TWO_CNTR = 1034,
        PRO_FEAT_SUBHARNESS = 1035,
        PRO_FEAT_SMT_OPTIMIZE = 1036,
        PRO_FEAT_DECLARE = 1037,
        PRO_FEAT_SMT_POPULATE = 1038,
        PRO_FEAT_OPER_COMP = 1039,
        PRO_FEAT_MEASURE = 1040,
        PRO_FEAT_DRAFT_LINE = 1041,
        PRO_FEAT_REMOVE_SURFS  = 1042,
        PRO_FEAT_RIBBON_CABLE = 1043,
        /// <summary>
        /// Values 1044 and 1045 are not named here.
        /// </summary>
        PRO_FEAT_ATTACH_VOLUME = 1046,
        PRO_FEAT_BLD_OPERATION = 1047,
        PRO_FEAT_UDF_WRK_REG = 1048,
        PRO_FEAT_SPINAL_BEND = 1049,
        PRO_FEAT_TWIST = 1050,
        PRO_FEAT_FREE_FORM = 1051,
        PRO_FEAT_ZONE = 1052,
        PRO_FEAT_WELDING_ROD = 1053,
        PRO_FEAT_WELD_FILLET = 1054,
        PRO_FEAT_WELD_GROOVE = 1055,
        PRO_FEAT_WELD_PLUG_SLOT = 1056,
        PRO_FEAT_WELD_SPOT = 1057,
        PRO_FEAT_SMT_SHEAR = 1058,
        /* --- begin (flat) ribbon cable feature extension --- */
        PRO_FEAT_PATH_SEGM = 1059, 
        PRO_FEAT_RIBBON_SEGM = 1060,
        /// <summary>
        /// Alias of PRO_FEAT_PATH_SEGM at 1059.
        /// </summary>
        PRO_FEAT_RIBBON_PATH = 1059, /* Same as feat_path_segm */
        /// <summary>
        /// Alias of PRO_FEAT_RIBBON_SEGM at 1060.
        /// </summary>
        PRO_FEAT_RIBBON_EXTEND = 1060, /* Same as ribbon_segm   */
        /* --- end (flat) ribbon cable feature extension --- */
        PRO_FEAT_ASMCUT_COPY = 1061,
        PRO_FEAT_DEFORM_AREA = 1062,
        PRO_FEAT_RIBBON_SOLID = 1063,
        PRO_FEAT_FLAT_RIBBON_SEGM = 1064,
        PRO_FEAT_POSITION_FOLD = 1065,
        PRO_FEAT_SPRING_BACK = 1066,
        PRO_FEAT_BEAM_SECTION = 1067,
        PRO_FEAT_SHRINK_DIM = 1068,
        /// <summary>
        /// 1069 is not named here.
        /// </summary>
        PRO_FEAT_THREAD = 1070,
        PRO_FEAT_SMT_CONVERSION = 1071,
        PRO_FEAT_CMM_MEASSTEP = 1072,
        PRO_FEAT_CMM_CONSTR = 1073,
        PRO_FEAT_CMM_VERIFY = 1074,
        PRO_FEAT_CAV_SCAN_SET = 1075,
        PRO_FEAT_CAV_FIT = 1076,
        PRO_FEAT_CAV_DEVIATION = 1077,
        PRO_FEAT_SMT_ZONE = 1078,
        PRO_FEAT_SMT_CLAMP = 1079,
        /* --- ---  for multi-parent-child --- --- */
        PRO_FEAT_PROCESS_STEP = 1080,
        PRO_FEAT_EDGE_BEND = 1081,
        PRO_FEAT_DRV_TOOL_PROF = 1082,
        PRO_FEAT_EXPLODE_LINE = 1083,
        PRO_FEAT_GEOM_COPY = 1084,
        PRO_FEAT_ANALYSIS = 1085,
        PRO_FEAT_WATER_LINE = 1086,
        PRO_FEAT_UDF_RMDT = 1087,
        PRO_FEAT_VOL_SPLIT = 1088,
        PRO_FEAT_WLD_EDG_PREP = 1089,
        /*------sheetmetal offset features ------*/
        PRO_FEAT_SMM_OFFSET = 1090,
        PRO_FEAT_SMM_MATREM = 1091,
        PRO_FEAT_SMM_COSMETIC = 1092,
        PRO_FEAT_SMM_APPROACH = 1093,
        PRO_FEAT_SMM_SLOT = 1094,
        PRO_FEAT_SMM_SHAPE = 1095,
        PRO_FEAT_IPM_QUILT = 1096,
        PRO_FEAT_DRVD = 1097,
        PRO_FEAT_SMT_CRN_REL = 1098,
        /*------Beam features ------*/
        PRO_FEAT_SLDBEND = 1101,
        /*-- Sheetmetal features continued ---*/
        PRO_FEAT_FLATQLT = 1102,
        /*-- Sheetmetal/machining features continued ---*/
        PRO_FEAT_DRV_TOOL_TURN = 1103,
        PRO_FEAT_GROUP_HEAD = 1104,
        PRO_FEAT_FR_SYS = 1105,
        /*------Hull features ------*/
        PRO_FEAT_HULL_COMPT = 1106,
        PRO_FEAT_REFERENCE = 1107,
        PRO_FEAT_SHELL_EXP = 1108,
        /*-- Machining features continued ---*/
        PRO_FEAT_FREEFORM = 1109,
        PRO_FEAT_KERNEL = 1110,
        /*-- Sheetmetal features continued ---*/
        PRO_FEAT_WELD_PROCESS = 1111,
        /*Hull Template */
        PRO_FEAT_HULL_REP_TMP = 1112,
        /*Insulation feature */
        PRO_FEAT_INSULATION = 1113,
        PRO_FEAT_SLD_PIP_INSUL = 1114,
        PRO_FEAT_SMT_EXTRACT = 1115,
        PRO_FEAT_ASSY_MERGE = 1116,
        /*Design Setup */
        PRO_FEAT_DS_OPTIMIZE = 1117,
        /*CmpSurfaces interface*/
        PRO_FEAT_COMP_INTERFACE = 1118,
        /*OLE embedded object */
        PRO_FEAT_OLE = 1119,
        /* Start of terminator */
        PRO_FEAT_TERMINATOR = 1120,
        /*-- Sheetmetal features continued ---*/
        PRO_FEAT_WLD_NOTCH = 1121,
        PRO_FEAT_ASSY_WLD_NOTCH = 1122,
        PRO_FEAT_ROUTE_MANAGER = 1123,
        PRO_FEAT_HULL_WLD_NOTCH = 1124,
        PRO_FEAT_SMM_SLIT = 1125,
        PRO_FEAT_SMM_HOLE = 1126,
        PRO_FEAT_SMM_NEST = 1127,
        PRO_FEAT_SMM_GROOVE = 1128,
        PRO_FEAT_SMM_ETCH = 1129,
        PRO_FEAT_ROUTE_PATH = 1130,
        /*-- Hull Design Feats --*/
        PRO_FEAT_HULL_PLATE = 1211,
        PRO_FEAT_HULL_HOLE = 1212,
        PRO_FEAT_HULL_CUTOUT = 1213,
        PRO_FEAT_HULL_STIFFENER = 1214,
        PRO_FEAT_HULL_BEAM = 1215,
        PRO_FEAT_HULL_ENDCUT = 1216,
        PRO_FEAT_HULL_WLD_FLANGE = 1217,
        PRO_FEAT_HULL_COLLAR = 1218,
        PRO_FEAT_HULL_DRAW = 1219,
        PRO_FEAT_HULL_BRACKET = 1220,
        PRO_FEAT_HULL_FOLDED_FLG = 1221,
        PRO_FEAT_HULL_BLOCK = 1222,
        PRO_FEAT_HULL_BLOCK_DEF = 1223,
        PRO_FEAT_HULL_SPLIT_BOUND = 1224,
        /* Other 2 unmerged feature types */
        PRO_FEAT_SUPERQUILT = 1225,
        PRO_FEAT_MLD_SLIDER = 1226,
        PRO_FEAT_HULL_PAD  = 1227,
        PRO_FEAT_ROUTE_SPOOL  = 1228,
        PRO_FEAT_GLOBAL_MODEL  = 1229,
        PRO_FEAT_HULL_MITRE  = 1230,
        PRO_FEAT_HULL_SLOTCUT  = 1231,
        PRO_FEAT_PATTERN_HEAD  = 1232,
        
        PRO_FEAT_FLEX_MUTATOR = 1233,
        PRO_FEAT_ANNOTATION = 1234,
        /*-- Generative Design features ---*/
        PRO_FT_GR_REMOVE_SURFS = 1235,
        PRO_FT_GR_TAPER_EXTR = 1236,
        PRO_FT_GR_TOOL_COMP = 1237,

        PRO_FEAT_GEN_MERGE = 1238,
        PRO_FEAT_PM_DAMPER = 1239,
        PRO_FEAT_PM_SPRING = 1240,
        /*-- FEEDBACK FFEAT IN MECH DESIGN ---*/
        PRO_FEAT_AUTO_ROUND = 1241,
        /*-- DSN AREA FEAT IN MECH DESIGN  ---*/
        PRO_FEAT_DSGNT_AREA = 1242,
        PRO_FEAT_RM_SURF = 1243,
        /*-- MECH DESIGN 5.0  ---*/
        PRO_FEAT_ARTWORK = 1244,
        PRO_FEAT_PM_BELT = 1245,
        PRO_FEAT_WELD_COMBINE = 1246,
        PRO_FEAT_PM_CONTACT3D = 1247,
        PRO_FEAT_RS_GENERATOR = 1248,
        PRO_FEAT_RS_TRJ_MOVE = 1249,
        PRO_FEAT_PLASTIC_RIB = 1250,
        PRO_FEAT_PM_BELT_CURVE = 1251,
        /*FEATURE FOR Virtual parts design */
        PRO_FEAT_VPDD = 1252,
        /*FEATURE FOR embedded flexible model */
        PRO_FEAT_SUBDIVISION = 1253,
        PRO_FEAT_FLEXMOVE = 1254,
        /* Mech dynmics connections as features */
        PRO_FEAT_PM_BUSHING_LD = 1255,
        /* Feature attachment component */
        PRO_FEAT_FLXATTACH = 1256,
        /* Feature to substitute flexiblity */
        PRO_FEAT_FLEXSUBST = 1257,
        
        PRO_FEAT_MOD_ROUND = 1258,
        PRO_FEAT_CE_GEOM = 1259,
        PRO_FEAT_ANALYT_GEOM = 1260,
        /// <summary>
        /// 1261 is not named here.
        /// </summary>
        PRO_FEAT_STAMPED_AREA = 1262,
        PRO_FEAT_FLX_OGF = 1263,
        PRO_FEAT_CE_COMP = 1264,
        PRO_FEAT_MFGPTM_MATREM = 1265,
        /* Void feature for split surface region */
        PRO_FEAT_SPLIT_SRF_RGN = 1266,
        /*added for SLD flattening */
        PRO_FEAT_DERIVED_MEMBER = 1267,

        PRO_FEAT_ACCEPT_CRITERIA = 1268,

        /// <summary>
        /// Uses the PRO_MOLD_ prefix though it sits among feature values.
        /// </summary>
        PRO_MOLD_SHUTOFF_SRF = 1269,
        
        PRO_FEAT_SMT_SKETCH_FORM = 1270,
        PRO_FEAT_JOIN_WALLS = 1271,
        PRO_FEAT_FLX_SOLVER = 1272,
        PRO_FEAT_CE_SKET = 1273,
        
        PRO_MOLD_SKIRT_EXT_FEAT = 1274,
        PRO_MOLD_SKIRT_FILL_FEAT = 1275,
        PRO_FEAT_MOD_CHAMFER = 1276,
        PRO_FEAT_RCG_ROUND = 1277,
        PRO_FEAT_RCG_CHAMFER = 1278,
        PRO_FEAT_UNRCG_ROUND = 1279,
        PRO_FEAT_UNRCG_CHAMFER = 1280,
        PRO_FEAT_ECAD_CU_AREAS = 1281,
        PRO_FEAT_REFPART_CUTOUT = 1282,
        PRO_FEAT_PM_MOTOR = 1283,
        PRO_FEAT_PRTSPLIT = 1284,
        PRO_FEAT_ECAD_CUTS  = 1285,
        PRO_FEAT_SMT_RECOGNITION = 1286,
        /* EUS OGF features */
        PRO_FEAT_LATTICE = 1287,
        PRO_FEAT_EDIT_BEND = 1288,
        PRO_FEAT_EDIT_BEND_RELIEF = 1289,
        PRO_FEAT_EDIT_CORNER_RELIEF = 1290,
        PRO_FEAT_MOLD_INSERT = 1291,
        PRO_FEAT_EDIT_CORNER_SEAM = 1292,

        /// <summary>
        /// 1293 is not named here.
        /// </summary>
        PRO_FEAT_CUSTOM = 1294,
        PRO_FEAT_CUSTOM_GRANITE = 1295,
        PRO_FEAT_SENSOR = 1296,
        PRO_FEAT_PART_COMP = 1297,
        PRO_FEAT_PULL_WALL = 1298,
        PRO_FEAT_MOVE_COMP = 1299,
        
        /// <summary>
        /// Stands apart from the packed range ending at 1299.
        /// </summary>
        PRO_FEAT_USER_FEAT = 2000,

        // Names the add-in reads that this list lacks (listed in the README). Where the add-in's own code
        // creates the feature, the member takes the type it creates: split areas are made as 1062
        // (SplitAreaFactory), sketched curves as datum curves (the type other readers look for).
        FEATTYPE_FILL = 1062,
        PRO_FEAT_SPLIT_AREA = 1062,
        FEATTYPE_SKETCHED_CURVE = PRO_FEAT_CURVE,
        // Names the add-in gives toolkit types above.
        WeldingComponent = PRO_FEAT_COMPONENT,
        BendingGraphicalFeature = PRO_FEAT_BEND,
        HoleCreation = PRO_FEAT_HOLE,
        ExtrusionProtrusion = PRO_FEAT_PROTRUSION,
        FeatureSolidExtrude = PRO_FEAT_PROTRUSION,
        ComponentFeature = PRO_FEAT_COMPONENT,
        SketchedContour = PRO_FEAT_CURVE,
        FilletRound = PRO_FEAT_ROUND,
        FilletCornerChamfer = PRO_FEAT_CHAMFER,
        // No value in the public toolkit documentation: each holds a value no other member holds.
        PRO_FEAT_GROUP = 990001,
        PRO_FEAT_PROTRUSION_SURF = 990002,
        PRO_FEAT_SHRINKWRAP = 990003,
        PRO_FEAT_UNITE = 990004,
        PRO_FEAT_COMPONENT_RESOLUTION = 990005,
        PRO_FEAT_HOLE_THREADED_THRU = 990006,
        PRO_FEAT_HOLE_THREADED_BLIND = 990007,
        PRO_FEAT_EXT_COORD_SYSTEM = 990008,
        SketchedPro_PART_PRO_FEAT_SWEEP = 990009,
        ProFEATTYPE_DTM_SURF_SKETCH = 990010,
        ProFEATTYPE_USER = 990011,
        FEATTYPE_SKETCHER = 990012,
        Base = 990013,
        PRO_FEAT_DETAIL_GROUP = 990014,
        PRO_FEAT_SKETCH_ALT = 990015,
        FeatSld_bodyLocate = 990016,
    }

    /// <summary>
    /// Surface kinds. Values are not contiguous (35, 47 and 49 have no name) and the no-surface
    /// marker is negative, so an unsigned store or a zero default cannot stand for "no surface".
    /// </summary>
    public enum ProSrftype
    {
        /// <summary>
        /// Negative on purpose; default(ProSrftype) is 0, which is none of the named values, not
        /// this one.
        /// </summary>
        PRO_SRF_NONE = -3,     /* Indication of no surface */
        PRO_SRF_PLANE = 34,     /* Surface topology types */
        PRO_SRF_CYL = 36,
        PRO_SRF_CONE = 37,
        PRO_SRF_TORUS = 38,
        PRO_SRF_COONS = 39,
        PRO_SRF_SPL = 40,
        PRO_SRF_FIL = 41,
        PRO_SRF_RUL = 42,
        PRO_SRF_REV = 43,
        PRO_SRF_TABCYL = 44,
        PRO_SRF_B_SPL = 45,   /* B-spline is bounded */
        PRO_SRF_FOREIGN = 46,   /* Smooth but not a natural surface */
        PRO_SRF_CYL_SPL = 48,     /*  ACIS spline swept surfaces  */
        PRO_SRF_SPL2DER = 50       /* Spline surface */
    }

    /// <summary>
    /// File formats for import and export. The trailing comments give the usual file extension of
    /// each.
    /// </summary>
    public enum ProImportExportFile
    {
        /// <summary>
        /// Negative marker for an unknown format; default(ProImportExportFile) is 0, which has no
        /// name.
        /// </summary>
        PRO_UNDEFINED_FILE = -1,
        PRO_RELATION_FILE = 1,      /* (*.rel) text file with a single relation      */
        PRO_IGES_SECTION = 2,      /* (*.iga) IGES Section file                     */
        PRO_FEATURE_INFO = 3,      /* (*.inf) Feature Info file                     */
        /// <summary>
        /// Shares 3 with PRO_FEATURE_INFO, so the two names read back the same.
        /// </summary>
        PRO_MODEL_INFO = 3,      /* (*.inf) Model Info file (the same as above)   */
        PRO_PROGRAM_FILE = 4,      /* (*.pgm) Program file                          */
        PRO_CONFIG_FILE = 5,      /* (*.cfg) Configuration file                    */
        PRO_TABLE_FILE = 6,      /* (*.tab) Table file                            */
        PRO_ASCII_FILE = 7,      /* (*.ver) ASCII file                            */
        PRO_IGES_FILE = 8,      /* (*.igs) IGES file                             */
        /// <summary>
        /// The comment limits this format to export; import code should not offer it.
        /// </summary>
        PRO_DXF_FILE = 9,      /* (*.dxf) DXF file (only for export)            */
        PRO_RENDER_FILE = 10,     /* (*.ren) Rendering file                        */
        PRO_SLA_ASCII_FILE = 11,     /* (*.sla) ASCII STL file                        */
        PRO_SLA_BINARY_FILE = 12,     /* (*.sl ) Binary STL file                       */
        PRO_CATIAFACETS_FILE = 13,     /* (*.fac) CATIA faceted file                    */
        PRO_BOM_FILE = 14,     /* (*.bom) Bill of material file */
        PRO_DWG_SETUP_FILE = 15,     /* (*.dtl) Drawing set-up file                   */
        /// <summary>
        /// Distinct from PRO_FEATURE_INFO (3) despite the similar name.
        /// </summary>
        PRO_FEAT_INFO = 16,     /* (*.ftr) Feature information file (to be replaced
                     by PRO_MODEL_INFO)                            */
        PRO_SPOOL_FILE = 17,     /* (*.spl) Spool file */
        PRO_MFG_OPER_CL = 18,     /* (*.ncl) CL Data file (to be replaced by
                     PRO_MFG_CL_FILE)                              */
        PRO_MFG_FEAT_CL = 19,     /* (*.fcl) Feature CL Data file                  */
        PRO_MATERIAL_FILE = 20,     /* (*.mtl) Material file                         */
        PRO_IGES_3D_FILE = 21,     /* (*.ig3) 3D IGES in PDGS format                */
        PRO_STEP_FILE = 22,     /* (*.stp) STEP format file                      */
        PRO_VDA_FILE = 23,     /* (*.vda) VDA-FS file                           */
        PRO_SET_FILE = 24,     /* (*.set) SET format file                       */
        PRO_CGM_FILE = 25,     /* (*.cgm) CGM format file                       */
        PRO_INVENTOR_FILE = 26,     /* (*.idf, *.ipt) Inventor file                  */
        PRO_FIAT_FILE = 27,     /* (*.ofl) Facet format file                     */
        PRO_CONNECTOR_PARAMS_FILE = 28,     /* (*.cpt) Connector Parameters file             */
        PRO_CATIA_FILE = 29,     /* (*.model, *.session) CATIA file               */
        PRO_CABLE_PARAMS_FILE = 30,     /* (*.lpt) list (linear) cable parameters  */   
        PRO_ASSEM_TREE_CFG_FILE = 31,     /* (*.tcf) Assembly tree configuration file      */
        PRO_OPTEGRA_VIS_FILE = 32,     /* (*.hcf) A HOOPS/3dm streamed export plot file */
        PRO_WIRELIST_FILE = 33,     /* (*.wirelist) A wirelist file */
        PRO_DWG_FILE = 34,     /* (*.drw, frm, lay, lst) A AutoCAD Drawing template file */
        PRO_OPTEGRA_VIS_BINARY_FILE = 35,     /* (*.hfb) A HOOPS/3dm streamed export plot binary file */
        PRO_ACIS_FILE = 36,     /* (*.sat) Saved file format for Acis            */
        PRO_CATIA_DIRECT_FILE = 37,     /* (*.model, *.Exchange) CATIA V5 direct file    */
        PRO_MEDUSA_FILE = 38,     /* (*.tdf, *.ply, *.zpr) StereoLithography file  */
        PRO_DIFF_REPORT_FILE = 39,     /* (*.dfp) diff report file                      */
        PRO_STHENO_FILE = 40,     /* (*.3dxp) thumbnail management system file     */
        PRO_SNAP_TIFF_FILE = 41,     /* (*.tif) Drawing snapshot file                 */
        PRO_CCD_DRAWING_FILE = 42,    /* (*.drw,*.frm) CCD Drawing file                */
        PRO_AMF_FILE = 43,     /* (*.amf) Additive Manufacturing File Format    */
        PRO_3MF_FILE = 44,     /* (*.3mf) Additive Manufacturing 3D Printing    */
    }

    /// <summary>
    /// Texture kinds. The none marker is -1, so default(ProTextureType) is the bump texture, not
    /// "no texture".
    /// </summary>
    public enum ProTextureType
    {
        /// <summary>
        /// Use this, not the zero default, to mean no texture is set.
        /// </summary>
        PRO_NULL_TEXTURE = -1,
        PRO_BUMP_TEXTURE = 0,
        PRO_COLOR_TEXTURE = 1,
        PRO_DECAL_TEXTURE = 2,
    }

    /// <summary>
    /// Here, unlike the texture kind, zero means unset, so default(ProTextureProjectionType) is the
    /// unset state.
    /// </summary>
    public enum ProTextureProjectionType
    {
        PRO_TEXTURE_PROJECTION_UNSET = 0,
        /// <summary>
        /// Name spelled PLANER as it stands; renaming it would break code that refers to this
        /// member.
        /// </summary>
        PRO_TEXTURE_PROJECTION_PLANER = 1,
        PRO_TEXTURE_PROJECTION_SPHERICAL = 2,
        PRO_TEXTURE_PROJECTION_CYLINDRICAL = 3,
        PRO_TEXTURE_PROJECTION_APPLICATION = 4,
        PRO_TEXTURE_PROJECTION_BOX = 5,
    }

    /// <summary>
    /// Orientation sign: +1 outward, -1 inward, 0 none, so the value can multiply a normal to flip
    /// it, and zero drops it.
    /// </summary>
    public enum ProSurfaceOrient
    {
        PRO_SURF_ORIENT_NONE = 0,
        PRO_SURF_ORIENT_OUT = 1,
        PRO_SURF_ORIENT_IN = -1
    }

    /// <summary>
    /// Frame of a planar surface: three axis vectors and an origin point. Being a struct, it is
    /// copied on assignment, so a change made to a copy does not reach the source.
    /// </summary>
    public struct ProSurfaceDataPlaneData
    {
        /// <summary>
        /// E1 and E2 span the plane and E3 is taken as its normal, following the order these fields
        /// are declared in; code that builds this struct must keep that order of axes.
        /// </summary>
        public Point3D E1, E2, E3, Origin;
    }
}

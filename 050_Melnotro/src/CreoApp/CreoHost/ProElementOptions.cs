namespace CreoApp.CreoHost
{
    // Option values the add-in puts into feature element trees (coordinate systems, sketched curves) and the
    // regeneration flag it suppresses features with. The public toolkit documentation names these options but
    // gives no numbers, so each member holds a value no other member of its enum holds (listed in the README);
    // only the host reads them, and here the host is stubs/CreoHost. PRO_REGEN_NO_FLAGS is the toolkit's "no
    // flags" 0, the default the wrappers already pass.

    public enum ProPngeomviewStatus { PRO_PNGEOMVIEW_NORMAL_TO_SCR_OFF = 0 }

    public enum ProOrientRefType { PRO_ORIENT_REF_REEVAL_ALWAYS = 0 }

    public enum ProAxisOpt { PRO_AXIS_OPT_KEEP_DIR = 0, PRO_AXIS_OPT_MAINTAIN_ANGLE = 1 }

    public enum ProAxisFlipOpt { PRO_AXIS_FLIP_OFF = 0 }

    public enum ProPosRotOpt { PROPRO_ROT_POS = 0 }

    public enum ProCsysMech { PRO_CSYS_MECH_TYPE_DEFAULT = 0 }

    public enum ProCsysOnSurfType { PRO_CSYS_ON_NONE = 0 }

    public enum ProCurveType { CURVE_TYPE_SKETCHED = 0 }

    public enum ProSectionMethod { PRO_SEC_TYPE_DEFINE = 0 }

    public enum ProSurfChainMethodType { PRO_SURF_CHAIN_REF_BOTH = 0 }

    public enum ProFeatureResumeOptions { PRO_REGEN_NO_FLAGS = 0 }
}

using System.ComponentModel;

namespace EDP
{
    /// <summary>
    /// Identifies the type of BOM. Prototype BOM contains parts which are NotRecommended or Defunct. Production
    /// BOM contains parts which are Recommended, Preferred, Standard and Obsolete
    /// </summary>
    public enum TBOMType
    {
        /// <summary>An unknown BOM type, parameter value not availale</summary>
        [Description("Unknown")]
        eBOMStyle_Unknown = 0,

        /// <summary>Indicates that this BOM is a Prototype BOM</summary>
        [Description("Prototype")]
        eBOMStyle_Prototype = 1,

        /// <summary>Indicates that this BOM is a Production BOM</summary>
        [Description("Production")]
        eBOMStyle_Production = 2,
    }
}

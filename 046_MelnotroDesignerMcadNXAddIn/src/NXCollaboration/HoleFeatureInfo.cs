/*
 * Holds a feature object with its designators and ids, and derives one lookup key from them.
 */
namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration
{
    public class HoleFeatureInfo
    {
        public string Designator { get; set; }
        public string UniqueId { get; set; }
        public string OriginalDesignator { get; set; }
        public object Feature { get; set; }

        /// <summary>
        /// Falls back to OriginalDesignator when UniqueId is null or empty.
        /// </summary>
        public string UniqueKey => !string.IsNullOrEmpty(UniqueId) ? UniqueId : OriginalDesignator;
    }
}

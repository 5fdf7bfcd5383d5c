using System.ComponentModel;

namespace EDP
{
    /// <summary>
    /// Specify Add Remove Parameter option.
    /// </summary>
    public enum TAddRemoveParameterOption
    {
        /// <summary>
        /// Set parameter to Yes.
        /// </summary>
        [Description("Yes")]
        eAddRemoveYes = 0,

        /// <summary>
        /// Set parameter to No.
        /// </summary>
        [Description("No")]
        eAddRemoveNo = 1,

        /// <summary>
        /// Set parameter to conditional blank.
        /// </summary>
        [Description("Blank or Conditional")]
        eAddRemoveBlankConditional = 2,
    }
}

/*
 * Lists the actions a merge row can carry. Each has a Description attribute giving its display
 * text, and DuplicateNewLayer and DuplicateOldLayer share the same text.
 */
using System.ComponentModel;

namespace Melnotro.Designer.LayerStackManager.Implementation.Data
{
    public enum MergeAction
    {
        /// <summary>
        /// None is the zero value, which MergeLayers starts with.
        /// </summary>
        [Description("No action required")]
        None,

        [Description("Add")]
        Add,

        [Description("Delete")]
        Delete,

        [Description("Skip")]
        Skip,

        [Description("Skip & Delete")]
        SkipAndDelete,

        [Description("Move Primitives")]
        MovePrimitives,

        [Description("Duplicate Layer")]
        DuplicateNewLayer,

        [Description("Duplicate Layer")]
        DuplicateOldLayer
    }
}

/*
 * Declares WPF resource keys, scoped by this class's type, for looking up the undo and redo
 * images.
 */
using System.Windows;

namespace Melnotro.Infrastructure.Wpf.Resources
{
    public static class ResourceKeys
    {
        /// <summary>
        /// A resource dictionary entry matches only when its key uses this same type and identifier
        /// string.
        /// </summary>
        public static readonly ComponentResourceKey ImageUndo = new ComponentResourceKey(typeof(ResourceKeys), "ImageUndo");
        public static readonly ComponentResourceKey ImageRedo = new ComponentResourceKey(typeof(ResourceKeys), "ImageRedo");
    }
}

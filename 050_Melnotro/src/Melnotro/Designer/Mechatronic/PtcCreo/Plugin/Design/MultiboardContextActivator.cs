/*
 * Keeps one static multiboard id that any code can set or read.
 */
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    public static class MultiboardContextActivator
    {
        /// <summary>
        /// Null until first set, and no value is checked.
        /// </summary>
        public static string MultiboardIdToActivate { get; set; }
    }
}

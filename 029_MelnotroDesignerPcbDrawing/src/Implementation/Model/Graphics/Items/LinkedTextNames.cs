/*
 * Holds the string constant "Title". Const values are compiled into callers, so changing it
 * requires rebuilding them.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items
{
    public static class LinkedTextNames
    {
        public const string Title = "Title";
    }
}

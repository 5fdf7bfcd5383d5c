/*
 * Holds one public string constant that names an image resource.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.UI.BookmarksPanel
{
    public class ItemIconsNames
    {
        public const string BoardIsometricViewIcon = "BoardIsometricViewImage";
    }
}

/*
 * CheckIfIsOpenType returns false for every font family without looking at it.
 */
namespace Melnotro.Controls.Wpf.Core
{
    using System.Windows.Media;

    public static class Utils
    {
        public static bool CheckIfIsOpenType(FontFamily fontFamily) => false;
    }
}

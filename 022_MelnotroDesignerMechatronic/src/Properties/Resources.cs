using System.Drawing;

namespace Melnotro.Designer.Mechatronic.Properties
{
    /// <summary>
    /// The images of the WinForms collaboration panels (ModernCollaborationUi, UI2's MainPanel, LastRevisionPanel and
    /// their flow panels). No image came with the part: these are plain placeholder glyphs (src/Resources/*.png,
    /// embedded under Melnotro.Designer.Mechatronic.Resources.&lt;name&gt;.png), each read as a new bitmap.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap close2 => Load("close2");
        internal static Bitmap close2_32x32 => Load("close2_32x32");
        internal static Bitmap settings => Load("settings");
        internal static Bitmap settings_32x32 => Load("settings_32x32");
        internal static Bitmap Push_16x16 => Load("Push_16x16");
        internal static Bitmap Push_32x32 => Load("Push_32x32");
        internal static Bitmap Pull_16x16 => Load("Pull_16x16");
        internal static Bitmap Pull_32x32 => Load("Pull_32x32");
        internal static Bitmap Pull_Board_from_Vault_16x16 => Load("Pull_Board_from_Vault_16x16");
        internal static Bitmap Pull_Board_from_Vault_32x32 => Load("Pull_Board_from_Vault_32x32");
        internal static Bitmap New_Board_Assembly_16x16 => Load("New_Board_Assembly_16x16");
        internal static Bitmap New_Board_Assembly_32x32 => Load("New_Board_Assembly_32x32");

        private static Bitmap Load(string name)
        {
            using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("Melnotro.Designer.Mechatronic.Resources." + name + ".png"))
            using (var image = new Bitmap(stream))
            {
                return new Bitmap(image);
            }
        }
    }
}

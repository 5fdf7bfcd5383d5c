using System.Drawing;
using System.Windows.Forms;

namespace Melnotro.Designer.Mechatronic.Controls.Props
{
    /// <summary>
    /// How RevisionMessageViewer draws its rows: the list's colours, date format and font, and one message look for
    /// the current user's revisions and one for the others'.
    /// </summary>
    public class RevisionViewAppearance
    {
        public Color BackColor { get; set; } = Color.White;

        /// <summary>Format of a revision's time stamp.</summary>
        public string FormatDateTime { get; set; } = "g";

        public Font MainFont { get; set; }

        public Color SelectedColor { get; set; } = Color.LightYellow;

        /// <summary>Whether the selected row is drawn in SelectedColor.</summary>
        public bool ShowSelected { get; set; }

        public MessageAppearance MyMessageAppearance { get; set; } = new MessageAppearance();

        public MessageAppearance TheirMessageAppearance { get; set; } = new MessageAppearance();
    }

    /// <summary>The look of one message box: its colours, border line and margin within the row.</summary>
    public class MessageAppearance
    {
        public string Name { get; set; }

        public Color BackColor { get; set; } = Color.WhiteSmoke;

        /// <summary>Colour of the author's name.</summary>
        public Color ContactColor { get; set; } = Color.SteelBlue;

        public Color LineColor { get; set; } = Color.LightGray;

        public float LineWidth { get; set; } = 1f;

        public Padding Margin { get; set; }

        public Color TextColor { get; set; } = Color.Black;
    }
}

// The four WinForms controls Style.ApplySkin recognises by type. No part holds them (they belong to a
// controls library that is not in the suite) and no file creates one: only Style's type tests and the
// members it sets after them use these declarations.
using System.Drawing;
using System.Windows.Forms;

namespace Melnotro.Controls.ComboBox
{
    /// <summary>
    /// No part holds this control; only Style's type test (an editor hosted inside one keeps its own look) uses it.
    /// </summary>
    internal class ExLookUpEdit : Control
    {
    }
}

namespace Melnotro.Controls.Custom
{
    /// <summary>
    /// No part holds this control; only Style's type test and the colours it sets use it.
    /// </summary>
    internal class VaultExplorerButton : Control
    {
        public int CornerRadius { get; set; }
        public Color BorderColor { get; set; }
        public Color Color { get; set; }
    }

    /// <summary>
    /// No part holds this control; only Style's type test and the border it sets use it.
    /// </summary>
    internal class BaseRoundedEdit : Control
    {
        public int CornerRadius { get; set; }
        public Color BorderColor { get; set; }
        public bool ReadOnly { get; set; }
    }

    /// <summary>
    /// No part holds this control; only Style's type test and the text colour it sets use it.
    /// </summary>
    internal class DropDownLabel : Control
    {
        public Color TextColor { get; set; }
    }
}

/*
 * Reuses the edit panel as the main entry box, with its apply button labelled "Comment".
 * ResizeSign is set while the base class collapses or recalculates its height, so code that reads
 * it can tell those size changes apart.
 */
using System.Windows.Forms;

namespace Melnotro.CommentsPanel
{
    internal class MainEditPanel : EditPanel
    {
        #region Public methods

        public MainEditPanel()
        {
            this.ApplyButton.Text = "Comment";
        }

        #endregion

        #region Properties

        public bool ResizeSign { get; private set; }

        #endregion

        #region Public methods

        public override void Colapse(bool flag)
        {
            this.ResizeSign = true;
            base.Colapse(flag);
            this.ResizeSign = false;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// The buttons are hidden during the base height update and then shown again, so they end
        /// up visible whatever their earlier state.
        /// </summary>
        protected override void UpdateHeight(RichTextBox rtb)
        {
            this.ResizeSign = true;
            this.ApplyButton.Visible = false;
            this.CancelButton.Visible = false;
            base.UpdateHeight(rtb);
            this.ResizeSign = false;
            this.ApplyButton.Visible = true;
            this.CancelButton.Visible = true;
        }

        #endregion
    }
}

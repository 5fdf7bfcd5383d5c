/*
 * Extends ButtonEdit so that, after the editor loads, every Ellipsis-kind button becomes a
 * Combo-kind button showing the Ellipsis_x2 resource image. This happens only when
 * DpiHelper.IsHighDpi accepts the vertical DPI and that DPI is below 192.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Melnotro.Designer.PcbDrawing
{
    public class ExtendedButtonEdit : ButtonEdit
    {
        public ExtendedButtonEdit()
        {
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            if (Properties.Buttons != null)
            {
                // The vertical DPI comes from a Graphics object created for this control, so it
                // reflects the display the control was loaded on.
                float dpiY = this.CreateGraphics().DpiY;
                if (DpiHelper.IsHighDpi(dpiY))
                {
                    // At 144 DPI the buttons are swapped, provided IsHighDpi accepts 144. At 192
                    // DPI or more the buttons are left untouched.
                    if (dpiY < 192)
                    {
                        foreach (EditorButton button in Properties.Buttons)
                        {
                            if (button.Kind == ButtonPredefines.Ellipsis)
                            {

                                button.Kind = ButtonPredefines.Combo;
                                button.Image = Designer.PcbDrawing.Properties.Resources.Ellipsis_x2;
                            }
                        }
                    }
                }
            }
        }
    }
}

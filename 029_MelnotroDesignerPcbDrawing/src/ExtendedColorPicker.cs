/*
 * Provides a color picker and a matching repository item that hide the system, web and web-safe
 * color lists. Both are registered with the DevExpress editor registry under one shared name. Each
 * class's static constructor calls Register, so registration runs when either type is first used.
 * Both EditorTypeName overrides return that name, which pairs the editor with its repository item.
 */
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using System.ComponentModel;
using System.Windows.Forms;

namespace Melnotro.Designer.PcbDrawing
{
    [ToolboxItem(true)]
    public class ExtendedColorPicker : DevExpress.XtraEditors.ColorPickEdit
    {
        static ExtendedColorPicker()
        {
            ExtendedColorPickerRepositoryItem.Register();
        }
        public ExtendedColorPicker()
        {
            // These settings repeat the repository item's defaults on this editor's own Properties
            // instance.
            Properties.ShowSystemColors = false;
            Properties.ShowWebColors = false;
            Properties.ShowWebSafeColors = false;
        }

        public override string EditorTypeName
        {
            get { return ExtendedColorPickerRepositoryItem.EditorName; }
        }
    }

    /// <summary>
    /// The attribute names the static Register method for the designer to call.
    /// </summary>
    [UserRepositoryItem("Register"), DesignerCategory("")]

    public class ExtendedColorPickerRepositoryItem : RepositoryItemColorPickEdit
    {
        // to avoid name duplication
        internal const string EditorName = "ExtendeColorPicker";

        static ExtendedColorPickerRepositoryItem() { Register(); }
        public ExtendedColorPickerRepositoryItem()
        {
            ShowSystemColors = false;
            ShowWebColors = false;
            ShowWebSafeColors = false;
        }

        public static void Register()
        {
            // Reuses the stock color-edit view info and painter.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(ExtendedColorPicker), typeof(ExtendedColorPickerRepositoryItem),
                typeof(ColorEditViewInfo), new ColorEditPainter(), true, null));
        }

        /// <summary>
        /// Must equal the registered name.
        /// </summary>
        public override string EditorTypeName
        {
            get
            {
                return EditorName;
            }
        }
    }
}

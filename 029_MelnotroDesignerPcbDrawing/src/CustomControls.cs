/*
 * Windows Forms and DevExpress editor controls for drawing property panels: an angle text box, a
 * decimal text box with optional clamping, an arrow style picker, an anchor flags picker and a
 * button whose image switches on high DPI. The arrow style picker is split across four cooperating
 * types. The edit control holds the ArrowStyle and opens an editor dialog on button click, and its
 * repository item is registered under the editor name together with the view info and painter. The
 * painter draws a preview of the style in place of text, using a service resolved through
 * composition. Unit-aware controls format through an IMeasurementUnitConversionsProvider set from
 * outside and fall back to zero or empty text while it is null, except the arrow style button,
 * which needs it to open its dialog.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Factories;
using Melnotro.Designer.PcbDrawing.Implementation.Dialogs;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Legacy;
using Melnotro.Designer.PcbDrawing.Properties;
using Melnotro.Designer.PcbDrawing.Serialization;
using Melnotro.Designer.PcbDrawing.Serialization.Extensions;
using Melnotro.Designer.PcbDrawing.Validation;
using Melnotro.Designer.PcbDrawing.Validation.Items;
using Melnotro.Designer.PcbDrawing.Validation.Items.YCode.Layouts;
using DevExpress.Data.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using ListBoxItem = DevExpress.XtraEditors.Controls.ListBoxItem;
using ItemCheckEventArgs = DevExpress.XtraEditors.Controls.ItemCheckEventArgs;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Angle entry box whose text is the single store of its value: reading parses the text and
    /// writing formats into it, both through the unit conversions provider.
    /// </summary>
    [ToolboxItem(true)]
    public class AngleTextBox : PropertyTextBox<double>, IUnitControl
    {
        /// <summary>
        /// Gets or sets a unit conversions provider.
        /// </summary>
        /// <value>A unit conversions provider.</value>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMeasurementUnitConversionsProvider UnitConversionsProvider { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double ValueInPoints
        {
            get
            {
                // Without a provider the value reads as 0 and writes are dropped, so the provider
                // must be set before a value is assigned.
                if (UnitConversionsProvider == null)
                {
                    return 0.0;
                }
                // Empty or whitespace text reads as 0 rather than being handed to the parser.
                if (string.IsNullOrWhiteSpace(Text))
                {
                    return 0.0;
                }

                return UnitConversionsProvider.ParseAngle(Text);
            }
            set
            {
                if (UnitConversionsProvider == null)
                {
                    return;
                }

                Text = UnitConversionsProvider.ToAngleString(value);
            }
        }

        public void OnMeasurementSystemChanged()
        {
            // Round-trips the current value through parse and format so the text is rewritten in
            // the provider's current format.
            ValueInPoints = ValueInPoints;
        }

        /// <summary>
        ///     Gets or sets a value.
        /// </summary>
        /// <value>A value.</value>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override double PropertyValue
        {
            get { return ValueInPoints; }
            set { ValueInPoints = value; }
        }
    }

    [ToolboxItem(true)]
    public class ArrowStyleButtonEdit : ExtendedButtonEdit, IUnitControl
    {
        static ArrowStyleButtonEdit()
        {
            
            // Registers the editor name with the DevExpress editor registry before any instance is
            // built. This lets the name from EditorTypeName map to this control, its repository
            // item, view info and painter.
            ArrowStyleButtonEditRepositoryItem.Register();
        }

        private IComponentCompositionService componentCompositionService;
        public IComponentCompositionService ComponentCompositionService
        {
            get
            {
                // Falls back to the repository item's service when none was set on the control
                // itself; the painter reads this property.
                if (componentCompositionService == null)
                {
                    return Properties.ComponentCompositionService;
                }
                return componentCompositionService;
            }
            set
            {
                componentCompositionService = value;
            }
        }

        public ArrowStyleButtonEdit()
        {
            Margin = new Padding(4);
            // Set through the property so the tooltip is filled from the start.
            ArrowStyle = RenderingDefaults.DefaultArrowStyle;

            // The text editor is hidden because the content area shows only the preview drawn by
            // ArrowStyleButtonEditPainter.
            Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.ButtonClick += OnButtonClick;
        }

        public override string EditorTypeName
        {
            get { return "ArrowStyleButtonEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new ArrowStyleButtonEditRepositoryItem Properties
        {
            // The as cast gives null if the base properties are not an
            // ArrowStyleButtonEditRepositoryItem.
            get { return base.Properties as ArrowStyleButtonEditRepositoryItem; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override object EditValue
        {
            get
            {
                return base.EditValue;
            }
            set
            {
                base.EditValue = value;
            }
        }

        private ArrowStyle arrowStyle;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ArrowStyle ArrowStyle
        {
            get { return arrowStyle; }
            set
            {
                // An equal style skips the tooltip rebuild and the repaint.
                if (arrowStyle == value)
                {
                    return;
                }
                arrowStyle = value;
                UpdateAppearance();
            }
        }

        private void UpdateAppearance()
        {
            ToolTip = ArrowStyleToString(arrowStyle);
            // Invalidate makes the painter redraw the arrow preview for the new style.
            Invalidate();
        }

        public void OnMeasurementSystemChanged()
        {
            // The lengths in the tooltip depend on the measurement system, so the tooltip is
            // rebuilt.
            UpdateAppearance();
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMeasurementUnitConversionsProvider UnitConversionsProvider { get; set; }

        private string GetLengthString()
        {
            // Each length helper returns an empty string while no provider is set.
            if (UnitConversionsProvider == null)
            {
                return string.Empty;
            }
            return UnitConversionsProvider.ToLengthString(ArrowStyle.Length, UnitConversionsProvider.CurrentMeasurementSystem);
        }

        private string GetFullLengthString()
        {
            if (UnitConversionsProvider == null)
            {
                return string.Empty;
            }
            return UnitConversionsProvider.ToLengthString(ArrowStyle.FullLength, UnitConversionsProvider.CurrentMeasurementSystem);
        }


        private string GetWidthString()
        {
            if (UnitConversionsProvider == null)
            {
                return string.Empty;
            }
            return UnitConversionsProvider.ToLengthString(ArrowStyle.Width, UnitConversionsProvider.CurrentMeasurementSystem);
        }

        private string GetHeadStyleString()
        {
            return ArrowStyle.HeadStyle.GetEnumDescription();
        }

        private string ArrowStyleToString(ArrowStyle fontStyle)
        {
            // Tooltip is the head style description followed by width, length and full length,
            // separated by spaces; without a provider only the description and the spaces remain.
            return string.Format("{0} {1} {2} {3}",
                GetHeadStyleString(), GetWidthString(), GetLengthString(), GetFullLengthString());
        }

        public event EventHandler ArrowStyleChanged;

        private void OnButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The editor form is built with the provider, so a click without one throws instead of
            // opening it.
            if (UnitConversionsProvider == null)
            {
                throw new Exception();
            }

            var arrowStyleEditorForm = new ArrowStyleEditorForm(UnitConversionsProvider) {ArrowStyle = arrowStyle};

            // Cancelling the dialog leaves the style unchanged and raises no event.
            if (arrowStyleEditorForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var newValue = arrowStyleEditorForm.ArrowStyle;
            // ArrowStyleChanged fires only for a confirmed, different style; setting ArrowStyle in
            // code does not raise it.
            if (newValue == arrowStyle)
            {
                return;
            }

            ArrowStyle = newValue;

            if (ArrowStyleChanged != null)
            {
                ArrowStyleChanged(this, new EventArgs());
            }
        }
    }

    /// <summary>
    /// Editor settings that DevExpress can copy between editors, extended with the composition
    /// service the painter needs.
    /// </summary>
    [UserRepositoryItem("Register")]
    [DesignerCategory("")]
    public class ArrowStyleButtonEditRepositoryItem : RepositoryItemButtonEdit
    {
        internal const string EditorName = "ArrowStyleButtonEdit";
        public ArrowStyleButtonEditRepositoryItem()
        {
            
        }

        static ArrowStyleButtonEditRepositoryItem()
        {
            // The static constructor registers too, so touching this type first also makes the
            // editor name resolvable.
            Register();
        }

        /// <summary>
        /// Register the editor
        /// </summary>
        public static void Register()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName,
                    typeof(ArrowStyleButtonEdit), typeof(ArrowStyleButtonEditRepositoryItem),
                    typeof(ArrowStyleButtonEditViewInfo), new ArrowStyleButtonEditPainter(), true, null));
        }

        /// <summary>
        /// Gets a name of an inplace editor
        /// </summary>
        public override string EditorTypeName
        {
            get { return EditorName; }
        }

        public override TextEditStyles TextEditStyle
        {
            // The text editor is always hidden; assignments to this property are ignored.
            get { return TextEditStyles.HideTextEditor; }
            set { }
        }

        public IComponentCompositionService ComponentCompositionService { get; set; }

        public override void Assign(RepositoryItem item)
        {
            // Copied before base.Assign so copies keep the service. The source must be of this
            // type, or the cast throws.
            ComponentCompositionService = ((ArrowStyleButtonEditRepositoryItem)item).ComponentCompositionService;
            base.Assign(item);
        }
    }

    [DesignerCategory("")]
    public class ArrowStyleButtonEditPainter : ButtonEditPainter
    {
        public ArrowStyleButtonEditPainter()
        {
            
        }

        /// <summary>
        /// Replaces text drawing with an arrow style preview; the cast expects the view info to be
        /// an ArrowStyleButtonEditViewInfo.
        /// </summary>
        protected override void DrawText(ControlGraphicsInfoArgs info)
        {
            var arrowStyleButtonEdit = ((ArrowStyleButtonEditViewInfo) info.ViewInfo).ArrowStyleButtonEdit;

            if (arrowStyleButtonEdit == null)
            {
                return;
            }

            var compositionService = arrowStyleButtonEdit.ComponentCompositionService;

            // No preview is drawn until a composition service is available from the control or its
            // repository item.
            if (compositionService == null)
            {
                return;
            }

            var resources = compositionService.Resolve<IGraphicResourcesPreviewService>();
            var rc = info.ViewInfo.ContentRect;
            // Shrinks the area by 3 pixels on each side: a 100 by 20 content rectangle becomes 94
            // by 14 at offset 3,3.
            rc.Inflate(-3, -3);
            resources.DrawArrowStylePreview(arrowStyleButtonEdit.ArrowStyle, info.Graphics, rc);
        }
    }

    class ArrowStyleButtonEditViewInfo : ButtonEditViewInfo
    {
        public ArrowStyleButtonEditViewInfo(RepositoryItem item)
            : base(item)
        {

        }

        public ArrowStyleButtonEdit ArrowStyleButtonEdit
        {
            // A null owner casts to null, which the painter checks before drawing.
            get { return (ArrowStyleButtonEdit)OwnerControl; }
        }
    }

    /// <summary>
    /// Numeric text box that clamps its value to optional bounds while it validates.
    /// </summary>
    [ToolboxItem(true)]
    public class DecimalTextBox : PropertyTextBox<double>
    {
        public DecimalTextBox()
        {
            Validating += ValidatingValue;
        }

        private double value;

        public override double PropertyValue
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(Text))
                {
                    // Parses with the current culture; text that is not a number reads as the value
                    // last set, so leaving the box puts that value back.
                    return double.TryParse(Text, out var parsed) ? parsed : this.value;
                }
                // Empty text reads as 0, whatever value was last set.
                return 0.0;
            }
            // Keeps the value as the fallback for unparsable text and writes it with the current
            // culture's default format.
            set { this.value = value; Text = value.ToString(); }
        }

        protected void ValidatingValue(object sender, CancelEventArgs e)
        {
            // Clamps rather than rejecting: with MinValue 1 and MaxValue 10, a typed 15 becomes 10
            // and a typed 0 becomes 1. A null bound is never compared.
            if (minValue.HasValue && PropertyValue < minValue)
            {
                PropertyValue = minValue.Value;
            }
            else if (maxValue.HasValue && PropertyValue > maxValue)
            {
                PropertyValue = maxValue.Value;
            }
            else
            {
                // This handler never sets Cancel to true.
                e.Cancel = false;
            }
        }

        private double? minValue;
        public double? MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }

        private double? maxValue;
        public double? MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }
    }

    /// <summary>
    /// Checked drop-down for AnchorStyles flags, one item per side; the checked items combine into
    /// AnchorValue.
    /// </summary>
    [ToolboxItem(true)]
    public class AnchorComboBox : CheckedComboBoxEdit
    {
        public AnchorComboBox()
        {
            Properties.AllowMultiSelect = false;
            Properties.SelectAllItemVisible = false;
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();

            Properties.Items.Clear();

            // None is left out because its value is 0: (AnchorValue & None) == None always holds,
            // so it would always show as checked.
            foreach (var ys in Enum.GetValues(typeof(AnchorStyles)).Cast<AnchorStyles>().Where(n => n != AnchorStyles.None))
            {
                Properties.Items.Add(ys);
            }

            // Items are rebuilt on each load, then their checks are synced to the current
            // AnchorValue.
            UpdateControl();
        }

        protected override void OnItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.State == CheckState.Checked)
            {
                // Checking adds the item's flag and unchecking removes it; for example, Top|Left
                // with Left unchecked becomes Top. The field is set directly, so UpdateControl
                // does not run again.
                anchorValue = anchorValue | (AnchorStyles) Properties.Items[e.Index].Value;
            }
            else
            {
                anchorValue = anchorValue & ~(AnchorStyles) Properties.Items[e.Index].Value;
            }
        }

        private AnchorStyles anchorValue;

        public AnchorStyles AnchorValue
        {
            get
            {
                return anchorValue;
            }
            set
            {
                // Only a changed value re-syncs the check marks.
                if (anchorValue != value)
                {
                    anchorValue = value;
                    UpdateControl();
                }
            }
        }

        private void UpdateControl()
        {
            foreach (CheckedListBoxItem item in Properties.Items)
            {
                var anchorStyle = (AnchorStyles)item.Value;
                // An item is checked only when all of its flag bits are set in AnchorValue.
                item.CheckState = ((AnchorValue & anchorStyle) == anchorStyle) ? CheckState.Checked : CheckState.Unchecked;
            }
        }
    }

    /// <summary>
    /// Button that switches to the double-size image when created on a high DPI display; otherwise
    /// the image stays as set.
    /// </summary>
    public class AddParameterButton : Button
    {
        public AddParameterButton()
        {
            
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // DPI is read from the control's graphics, which needs the handle that exists once
            // OnCreateControl runs.
            if (DpiHelper.IsHighDpi(CreateGraphics().DpiY))
            {
                Image = Resources.Add_Parameter_x2;
            }
        }
    }
}

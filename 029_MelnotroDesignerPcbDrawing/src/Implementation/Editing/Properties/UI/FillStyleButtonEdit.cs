using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Button editor of a fill style (the fill of the layer information dialog), beside the arrow,
    /// line and font style editors. Its tooltip names the pattern and the colour ("Solid, #FF000000");
    /// the button edits the fill colour in the colour dialog (the fill style editor form is not in
    /// the project), keeping the pattern, and raises FillStyleChanged when the fill changed.
    /// </summary>
    [ToolboxItem(true)]
    public class FillStyleButtonEdit : ButtonEdit
    {
        private IComponentCompositionService componentCompositionService;
        private FillStyle fillStyle = new FillStyle();

        public FillStyleButtonEdit()
        {
            Margin = new Padding(4);
            Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            UpdateAppearance();
            ButtonClick += OnButtonClick;
        }

        protected override RepositoryItem CreateProperties() => new FillStyleButtonEditRepositoryItem();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new FillStyleButtonEditRepositoryItem Properties => (FillStyleButtonEditRepositoryItem)base.Properties;

        /// <summary>
        /// A service set on the control takes precedence over the one of its repository item.
        /// </summary>
        public IComponentCompositionService ComponentCompositionService
        {
            get => componentCompositionService ?? Properties.ComponentCompositionService;
            set => componentCompositionService = value;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMeasurementUnitConversionsProvider UnitConversionsProvider { get; set; }

        public string ToolTip { get; set; }

        public event EventHandler FillStyleChanged;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FillStyle FillStyle
        {
            get => fillStyle;
            set
            {
                if (Equals(fillStyle, value))
                {
                    return;
                }
                fillStyle = value;
                UpdateAppearance();
            }
        }

        private void UpdateAppearance()
        {
            ToolTip = fillStyle == null ? string.Empty : $"{fillStyle.Pattern.GetEnumDescription()}, {fillStyle.Color}";
            Invalidate();
        }

        private void OnButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using var colorDialog = new ColorDialog { FullOpen = true, Color = (fillStyle?.Color ?? default).ToDrawingColor() };
            if (colorDialog.ShowDialog(FindForm()) != DialogResult.OK)
            {
                return;
            }

            var color = colorDialog.Color;
            var newValue = fillStyle?.Clone() ?? new FillStyle();
            newValue.Color = System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
            if (newValue.Equals(fillStyle))
            {
                return;
            }

            FillStyle = newValue;
            FillStyleChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Settings of <see cref="FillStyleButtonEdit"/>: the buttons and the composition service.
    /// </summary>
    [DesignerCategory("")]
    public class FillStyleButtonEditRepositoryItem : RepositoryItemButtonEdit
    {
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IComponentCompositionService ComponentCompositionService { get; set; }
    }
}

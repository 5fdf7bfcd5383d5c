/*
 * View model for a layer stack legend item's property grid. Most properties mirror
 * LayerStackLegendView: each setter skips an equal value, records the change with
 * ExecutePropertyChangeCommand, and then notifies. Three derived properties act on the model
 * differently. LayerHeight maps one three-way choice onto the ShowTrueWidth and IsAlignTableRows
 * flags, SourceStack picks a stack by id and falls back to the first, and Alignment splits an
 * AlignmentPoly into horizontal and vertical parts inside one transaction. ShowSettings opens a
 * modal LayerStackConfigurations dialog. The dialog shows and reads lengths through
 * GetItemDimensionValue and TryParseDimension, and on OK the edited logic is applied through a
 * command. Services arrive through MEF [Import] fields, so members that use them need composition
 * to have run first.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.LayerStackLegend;
using System;
using System.ComponentModel.Composition;
using System.Windows.Input;
using ICommand = System.Windows.Input.ICommand;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.LayerStackLegend;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.LayerStackLegend;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Forms;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Layer Stack Legend properties view model.
    /// </summary>
    public class LayerStackLegendPropertiesViewModel : ElementItemCollectionViewModel<LayerStackLegendView>, IUnitsPropertiesViewModel
    {
        /// <summary>
        /// MEF fills these fields during composition and they are null before it.
        /// StandardLayerScales, ShowSettings, GetItemDimensionValue and TryParseDimension all
        /// depend on them. The imported componentCompositionService is separate from the
        /// constructor argument of the same name: the constructor argument goes to the base class,
        /// and ShowSettings uses this field.
        /// </summary>
        [Import]
        private IMeasurementUnitsService measurementUnitsService;

        [Import]
        private IStandardValuesService valueService;

        [Import]
        private IComponentCompositionService componentCompositionService;

        [Import]
        DimensionValueTextRenderingHelper dimensionValueTextRenderingHelper;

        private IEnumerable<object> layerHeightsItems; 

        /// <summary>
        /// Filled on the first read of LayerStacks and kept afterwards. If the board has no layer
        /// stack, the cache stays null and the ?? rebuilds it on the next read.
        /// </summary>
        private List<BoardRegionIdViewModel> layerStacks;

        private ICommand showSettingsCommand;


        /// <summary>
        /// Chains to the base parameterless constructor, so none of the services the other overload
        /// passes to the base class are supplied.
        /// </summary>
        public LayerStackLegendPropertiesViewModel()
        {
        }

        public LayerStackLegendPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties) : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        /// <summary>
        /// Lists every LayerHeightsType value, boxed as object, with no filtering.
        /// </summary>
        public IEnumerable<object> LayerHeightItems => layerHeightsItems ?? (layerHeightsItems = typeof (LayerHeightsType).GetEnumValues().Cast<object>());

        public IEnumerable<BoardRegionIdViewModel> LayerStacks => layerStacks ?? (layerStacks = FillLayerStacks());

        private List<BoardRegionIdViewModel> FillLayerStacks()
        {
            var layerStack = Model.BoardData.LayerStack;
            // Each entry of Stacks becomes a view model carrying that stack's Id and Name, in
            // Stacks' enumeration order. A board with no layer stack yields null rather than an
            // empty list.
            return layerStack == null ? null : 
                layerStack.Stacks.Select(s => new BoardRegionIdViewModel
                {
                    Id = s.Value.Id,
                    Name = s.Value.Name,
                }).ToList();
        }

    
        public LayerHeightsType LayerHeight
        {
            get
            {
                // ShowTrueWidth is checked first, so if both flags are true the result is
                // RealWidth. AlignTableRows needs ShowTrueWidth to be false, and Default needs
                // both flags false.
                if (Model.ShowTrueWidth)
                    return LayerHeightsType.RealWidth;

                if (Model.IsAlignTableRows)
                    return LayerHeightsType.AlignTableRows;

                return LayerHeightsType.Default;
            }
            set
            {
                bool showTrueWidth;
                bool isAlignTableRows;

                // Each choice sets the two flags to a fixed pair. Any value other than RealWidth
                // or AlignTableRows, including Default, clears both flags.
                switch (value)
                {
                    case LayerHeightsType.RealWidth:
                        showTrueWidth = true;
                        isAlignTableRows = false;
                        break;
                    case LayerHeightsType.AlignTableRows:
                        showTrueWidth = false;
                        isAlignTableRows = true;
                        break;
                    default:
                        showTrueWidth = false;
                        isAlignTableRows = false;
                        break;
                }
                // Both flag setters run inside one model update, and EndUpdate(true) runs in the
                // finally block even if a setter throws. Each flag setter still records its own
                // command and skips a flag that is already right. For example, going from
                // RealWidth to AlignTableRows records two commands, and going from Default to
                // RealWidth records one.
                Model.BeginUpdate();
                try
                {
                    ShowTrueWidth = showTrueWidth;
                    IsAlignTableRows = isAlignTableRows;
                }
                finally
                {
                    Model.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// Follows the getter's priority, so it is true exactly when Model.ShowTrueWidth is true.
        /// </summary>
        public bool IsRealWidth => LayerHeight == LayerHeightsType.RealWidth;

        public IEnumerable<Scale> StandardLayerScales => valueService.StandardLayerScales;

        public BoardRegionIdViewModel SourceStack
        {
            get
            {
                // A SourceStackId that matches no stack shows the first stack, without changing
                // the stored id. With no stacks at all, the result is null.
                return (LayerStacks?.FirstOrDefault(s => s.Id == Model.SourceStackId) ?? LayerStacks?.FirstOrDefault());
            }
            set
            {
                // A null selection is ignored, so clearing the selection leaves the stored id in
                // place. There is no equality check, so picking the stack already shown still
                // records a command.
                if (value == null) return;

                ExecutePropertyChangeCommand(nameof(Model.SourceStackId), value.Id);
                OnPropertyChanged(nameof(SourceStack));
            }
        }
        /// <summary>
        /// Created on first read. The command parameter is ignored.
        /// </summary>
        public ICommand ShowSettingsCommand => showSettingsCommand ?? (showSettingsCommand = new RelayCommand<object>(o => ShowSettings()));

        public void ShowSettings()
        {
            // The dialog is not shown when there is no model, no current item document, or no
            // board layer stack.
            if (Model == null || CurrentItemDocument == null || Model.BoardData.LayerStack == null)
                return;
            
            BoardLayerStack layerStackSource;
            if (!Model.BoardData.LayerStack.Stacks.TryGetValue(Model.SourceStackId, out layerStackSource))
            {
                // Uses the same fallback as the SourceStack getter, so the dialog opens on the
                // stack the grid is showing.
                layerStackSource = Model.BoardData.LayerStack.Stacks.Values.First();
            }

            Func<double, string> converterDelegate = GetItemDimensionValue;
            LayerStackConfigurations.ParseDimensionDelegate parsingDelegate = TryParseDimension;
            // The dialog works on a clone of the board's layer stack logic, so cancelling leaves
            // the board's logic untouched.
            var ui = new LayerStackConfigurations(layerStackSource.Stack, Model.BoardData.LayerStackLogic.Clone(), converterDelegate, parsingDelegate, UnitConversionsProvider, componentCompositionService);
            
            if (ui.ShowDialog() == DialogResult.OK)
            {
                // The command receives a further clone of the dialog's logic, so the object the
                // dialog edited is not handed to the document.
                CommandsService.Execute(new SetLayerStackLegendConfigurationsCommand(Model.Document, Model.BoardData, ui.Logic.Clone()));
            }
        }

        public string GetItemDimensionValue(double value)
        {
            // Units and precisions are resolved against the document, honouring the item's flags
            // for using the document's units. The formatted text may add dual units and unit
            // names, and uses the document's decimal separator.
            var units = dimensionValueTextRenderingHelper.GetEffectvePrimaryUnits(Model.Units, Model.UseDocumentUnits, Model.Document);
            var dualUnits = dimensionValueTextRenderingHelper.GetEffectveDualUnits(Model.DualUnits, Model.UseDocumentDualUnits, Model.Document);
            var n = dimensionValueTextRenderingHelper.GetEffectivePrimaryUnionPrecision(Model.ValuePrecision, Model.Document);
            var n2 = dimensionValueTextRenderingHelper.GetEffectivePrimaryUnionPrecision(Model.DualValuePrecision, Model.Document);
            return dimensionValueTextRenderingHelper.GetDimensionValue(value, units, dualUnits, Model.ShowUnitNames, Model.ShowDualUnits, Model.Document.DocumentOptions.DecimalSeparator, n, n2);
        }


        /// <summary>
        /// Parses text in the effective primary units only. Dual units are ignored here, even though
        /// GetItemDimensionValue may show them.
        /// </summary>
        public bool TryParseDimension(string source, out double dimension)
        {
            var units = dimensionValueTextRenderingHelper.GetEffectvePrimaryUnits(Model.Units, Model.UseDocumentUnits, Model.Document);
            // The success flag and the parsed length come straight from TryParseLength.
            return measurementUnitsService.TryParseLength(source, units, out dimension);
        }

        public AlignmentPoly Alignment
        {
            get
            {
                // With no Model the alignment reads as left and bottom.
                var horizontalAlignment = Model?.HorizontalAlignment ?? HorizontalAlignment.Left;
                var verticalAlignment = Model?.VerticalAlignment ?? VerticalAlignment.Bottom;
                return AligmentPolyHelper.FromAligments(horizontalAlignment, verticalAlignment);

            }
            set
            {
                HorizontalAlignment horz;
                VerticalAlignment vert;
                var aligmentPoly = value;
                AligmentPolyHelper.ToAligments(aligmentPoly, out horz, out vert);
                // All three commands share one multi-command transaction, and they run in this
                // order: location, horizontal, vertical. No equality check is made, and this
                // setter raises no Alignment notification itself.
                CommandsService.DoInMultyCommandTransaction(() =>
                {
                    // refresh location to recalc all points
                    ExecutePropertyChangeCommand(nameof(Model.Location), p => p.Location);
                    
                    ExecutePropertyChangeCommand(nameof(Model.HorizontalAlignment), horz);
                    ExecutePropertyChangeCommand(nameof(Model.VerticalAlignment), vert);
                });
            }
        }

        public DrawingDocumentItemType ItemType
        {
            get
            {
                return Model.ItemType;
            }
            set
            {
                if (Model.ItemType != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.ItemType), value);
                    OnPropertyChanged(nameof(ItemType));
                }
            }
        }

        public Point Location
        {
            get
            {
                return Model.Location;
            }
            set
            {
                // Point equality compares X and Y, so assigning equal coordinates records no
                // command.
                if (Model.Location != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.Location), value);
                    OnPropertyChanged(nameof(Location));
                }
            }
        }

        public bool UseDocumentFont
        {
            get
            {
                return Model.UseDocumentFont;
            }
            set
            {
                if (Model.UseDocumentFont != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.UseDocumentFont), value);
                    OnPropertyChanged(nameof(UseDocumentFont));
                }
            }
        }

        public FontStyle TextFontStyle
        {
            get
            {
                return Model.TextFontStyle;
            }
            set
            {
                if (Model.TextFontStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.TextFontStyle), value);
                    OnPropertyChanged(nameof(TextFontStyle));
                }
            }
        }

        public Color TextColor
        {
            get
            {
                return Model.TextColor;
            }
            set
            {
                // Color equality decides whether a command is recorded.
                if (Model.TextColor != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.TextColor), value);
                    OnPropertyChanged(nameof(TextColor));
                }
            }
        }

        public bool IsShowHeader
        {
            get
            {
                return Model.IsShowHeader;
            }
            set
            {
                if (Model.IsShowHeader != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.IsShowHeader), value);
                    OnPropertyChanged(nameof(IsShowHeader));
                }
            }
        }

        public bool IsShowFooter
        {
            get
            {
                return Model.IsShowFooter;
            }
            set
            {
                if (Model.IsShowFooter != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.IsShowFooter), value);
                    OnPropertyChanged(nameof(IsShowFooter));
                }
            }
        }

        public double ViewWidth
        {
            get
            {
                return Model.ViewWidth;
            }
            set
            {
                // The double setters use exact comparison, so any difference at all records a
                // command. Because NaN never equals NaN, assigning NaN records a command every
                // time.
                if (Model.ViewWidth != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.ViewWidth), value);
                    OnPropertyChanged(nameof(ViewWidth));
                }
            }
        }

        public Scale ViewScale
        {
            get
            {
                return Model.ViewScale;
            }
            set
            {
                if (Model.ViewScale != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.ViewScale), value);
                    OnPropertyChanged(nameof(ViewScale));
                }
            }
        }

        public double MinLayerHeight
        {
            get
            {
                return Model.MinLayerHeight;
            }
            set
            {
                if (Model.MinLayerHeight != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.MinLayerHeight), value);
                    OnPropertyChanged(nameof(MinLayerHeight));
                }
            }
        }

        public double MaxLayerHeight
        {
            get
            {
                return Model.MaxLayerHeight;
            }
            set
            {
                if (Model.MaxLayerHeight != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.MaxLayerHeight), value);
                    OnPropertyChanged(nameof(MaxLayerHeight));
                }
            }
        }

        public double ViewLayerHeight
        {
            get
            {
                return Model.ViewLayerHeight;
            }
            set
            {
                if (Model.ViewLayerHeight != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.ViewLayerHeight), value);
                    OnPropertyChanged(nameof(ViewLayerHeight));
                }
            }
        }

        public double PrepregViewLayerHeight
        {
            get
            {
                return Model.PrepregViewLayerHeight;
            }
            set
            {
                if (Model.PrepregViewLayerHeight != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.PrepregViewLayerHeight), value);
                    OnPropertyChanged(nameof(PrepregViewLayerHeight));
                }
            }
        }

        public double CoreViewLayerHeight
        {
            get
            {
                return Model.CoreViewLayerHeight;
            }
            set
            {
                if (Model.CoreViewLayerHeight != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.CoreViewLayerHeight), value);
                    OnPropertyChanged(nameof(CoreViewLayerHeight));
                }
            }
        }

        public double BetweenLayersSpace
        {
            get
            {
                return Model.BetweenLayersSpace;
            }
            set
            {
                if (Model.BetweenLayersSpace != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.BetweenLayersSpace), value);
                    OnPropertyChanged(nameof(BetweenLayersSpace));
                }
            }
        }

        public double RelationWidth
        {
            get
            {
                return Model.RelationWidth;
            }
            set
            {
                if (Model.RelationWidth != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.RelationWidth), value);
                    OnPropertyChanged(nameof(RelationWidth));
                }
            }
        }

        public LineStyle LineStyle
        {
            get
            {
                return Model.LineStyle;
            }
            set
            {
                if (Model.LineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.LineStyle), value);
                    OnPropertyChanged(nameof(LineStyle));
                }
            }
        }

        public LineStyle ViewLineStyle
        {
            get
            {
                return Model.ViewLineStyle;
            }
            set
            {
                if (Model.ViewLineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.ViewLineStyle), value);
                    OnPropertyChanged(nameof(ViewLineStyle));
                }
            }
        }

        public LineStyle HatchedLineStyle
        {
            get
            {
                return Model.HatchedLineStyle;
            }
            set
            {
                if (Model.HatchedLineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.HatchedLineStyle), value);
                    OnPropertyChanged(nameof(HatchedLineStyle));
                }
            }
        }

        public double HatchSpace
        {
            get
            {
                return Model.HatchSpace;
            }
            set
            {
                if (Model.HatchSpace != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.HatchSpace), value);
                    OnPropertyChanged(nameof(HatchSpace));
                }
            }
        }

        public Color UsualLayerTextColor
        {
            get
            {
                return Model.UsualLayerTextColor;
            }
            set
            {
                if (Model.UsualLayerTextColor != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.UsualLayerTextColor), value);
                    OnPropertyChanged(nameof(UsualLayerTextColor));
                }
            }
        }

        public FontStyle UsualLayerTextFontStyle
        {
            get
            {
                return Model.UsualLayerTextFontStyle;
            }
            set
            {
                if (Model.UsualLayerTextFontStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.UsualLayerTextFontStyle), value);
                    OnPropertyChanged(nameof(UsualLayerTextFontStyle));
                }
            }
        }

        public Color DielectricLayerTextColor
        {
            get
            {
                return Model.DielectricLayerTextColor;
            }
            set
            {
                if (Model.DielectricLayerTextColor != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.DielectricLayerTextColor), value);
                    OnPropertyChanged(nameof(DielectricLayerTextColor));
                }
            }
        }

        public FontStyle DielectricLayerTextFontStyle
        {
            get
            {
                return Model.DielectricLayerTextFontStyle;
            }
            set
            {
                if (Model.DielectricLayerTextFontStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.DielectricLayerTextFontStyle), value);
                    OnPropertyChanged(nameof(DielectricLayerTextFontStyle));
                }
            }
        }

        public Color SignalLayerTextColor
        {
            get
            {
                return Model.SignalLayerTextColor;
            }
            set
            {
                if (Model.SignalLayerTextColor != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.SignalLayerTextColor), value);
                    OnPropertyChanged(nameof(SignalLayerTextColor));
                }
            }
        }

        public FontStyle SignalLayerTextFontStyle
        {
            get
            {
                return Model.SignalLayerTextFontStyle;
            }
            set
            {
                if (Model.SignalLayerTextFontStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.SignalLayerTextFontStyle), value);
                    OnPropertyChanged(nameof(SignalLayerTextFontStyle));
                }
            }
        }

        public bool IsShowDrillPairs
        {
            get
            {
                return Model.IsShowDrillPairs;
            }
            set
            {
                if (Model.IsShowDrillPairs != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.IsShowDrillPairs), value);
                    OnPropertyChanged(nameof(IsShowDrillPairs));
                }
            }
        }

        public bool ShowTrueWidth
        {
            get
            {
                return Model.ShowTrueWidth;
            }
            set
            {
                // This flag and IsAlignTableRows back LayerHeight. Setting both to true directly
                // makes LayerHeight read RealWidth.
                if (Model.ShowTrueWidth != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.ShowTrueWidth), value);
                    OnPropertyChanged(nameof(ShowTrueWidth));
                }
            }
        }

        public bool IsAlignTableRows
        {
            get
            {
                return Model.IsAlignTableRows;
            }
            set
            {
                if (Model.IsAlignTableRows != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.IsAlignTableRows), value);
                    OnPropertyChanged(nameof(IsAlignTableRows));
                }
            }
        }

        public bool DrawBreakLine
        {
            get
            {
                return Model.DrawBreakLine;
            }
            set
            {
                if (Model.DrawBreakLine != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.DrawBreakLine), value);
                    OnPropertyChanged(nameof(DrawBreakLine));
                }
            }
        }

        public IEnumerable<IElementItem> Children
        {
            get
            {
                return Model.Children;
            }
            set
            {
                // The sequences are compared by reference, so a new sequence holding the same
                // items still records a command.
                if (Model.Children != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.Children), value);
                    OnPropertyChanged(nameof(Children));
                }
            }
        }

        public int ChildrenCount
        {
            get
            {
                return Model.ChildrenCount;
            }
            set
            {
                // Set independently of Children; nothing in this class keeps the two in step.
                if (Model.ChildrenCount != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.ChildrenCount), value);
                    OnPropertyChanged(nameof(ChildrenCount));
                }
            }
        }

        public DrawingDocumentPage Page
        {
            get
            {
                return Model.Page;
            }
            set
            {
                if (Model.Page != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.Page), value);
                    OnPropertyChanged(nameof(Page));
                }
            }
        }

        public bool Selectable
        {
            get
            {
                return Model.Selectable;
            }
            set
            {
                if (Model.Selectable != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.Selectable), value);
                    OnPropertyChanged(nameof(Selectable));
                }
            }
        }

        public bool OriginatedFromTemplate
        {
            get
            {
                return Model.OriginatedFromTemplate;
            }
            set
            {
                if (Model.OriginatedFromTemplate != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.OriginatedFromTemplate), value);
                    OnPropertyChanged(nameof(OriginatedFromTemplate));
                }
            }
        }

        public AnchorStyles Anchor
        {
            get
            {
                return Model.Anchor;
            }
            set
            {
                // The remaining setters follow the same check, command and notify pattern.
                if (Model.Anchor != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.Anchor), value);
                    OnPropertyChanged(nameof(Anchor));
                }
            }
        }

        public int Id
        {
            get
            {
                return Model.Id;
            }
            set
            {
                if (Model.Id != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.Id), value);
                    OnPropertyChanged(nameof(Id));
                }
            }
        }

        public DrawingDocument Document
        {
            get
            {
                return Model.Document;
            }
            set
            {
                if (Model.Document != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.Document), value);
                    OnPropertyChanged(nameof(Document));
                }
            }
        }
    }
}

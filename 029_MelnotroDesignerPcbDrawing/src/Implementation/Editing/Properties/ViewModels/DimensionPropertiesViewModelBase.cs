/*
 * Shared base for dimension property editors, generic over any DimensionDocumentItemBase so Model
 * exposes the common dimension members. Each settable property follows one pattern: compare with
 * Model, and on a difference pass the name and value to ExecutePropertyChangeCommand, then raise
 * OnPropertyChanged. Tolerance precision is offered two ways: as raw integers and as
 * NumberPrecision objects matched against the document's standard precisions. The NumberPrecision
 * wrappers write through the integer setters. OnPropertyValuesChanged keeps the two views in step
 * by announcing the matching Number property whenever a precision name comes through. Derived
 * editors add their item-specific properties on top.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using System.Windows.Forms;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// The constraint to DimensionDocumentItemBase is what lets every property here read Model's
    /// dimension members without casts.
    /// </summary>
    public class DimensionPropertiesViewModelBase<T> : UnitsPropertiesViewModelBase<T>
        where T : DimensionDocumentItemBase
    {
        /// <summary>
        /// Chains implicitly to the base parameterless constructor; none of the services or the UI
        /// taken by the other constructor are supplied on this path.
        /// </summary>
        public DimensionPropertiesViewModelBase()
        {
        }

        /// <summary>
        /// Protected, so only derived editors construct with services; all four arguments go
        /// unchanged to the base.
        /// </summary>
        protected DimensionPropertiesViewModelBase(IMeasurementUnitConversionsProvider unitsConversionsProvider,
                                                   IComponentCompositionService componentCompositionService,
                                                   IDrawingDocumentUI ui,
                                                   PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        #region DrawingDocumentUI props

        /// <summary>
        /// Lazily filled cache for the tolerance type options.
        /// </summary>
        private IEnumerable<object> dimensionToleranceTypeItems;
        public IEnumerable<object> DimensionToleranceTypeItems
        {
            get
            {
                // The first read builds the sequence from the DimensionToleranceType values and
                // stores it; later reads return the same instance.
                return dimensionToleranceTypeItems ?? (dimensionToleranceTypeItems = typeof(DimensionToleranceType).GetEnumValues().Cast<object>());
            }
        }

        /// <summary>
        /// Not cached: each read asks PrecisionProvider again. If Model is not a
        /// DrawingDocumentObjectBase, the as-cast yields null and a null document is passed on.
        /// </summary>
        public IEnumerable<NumberPrecision> PrimaryToleranceItems =>
            PrecisionProvider.GetSupportedDocumentNumberPrecisions((Model as DrawingDocumentObjectBase)?.Document,
                DocumentPrecisionType.PrimaryTolerance);

        /// <summary>
        /// Same lookup as PrimaryToleranceItems, but for the DualTolerance precision type.
        /// </summary>
        public IEnumerable<NumberPrecision> DualToleranceItems =>
            PrecisionProvider.GetSupportedDocumentNumberPrecisions((Model as DrawingDocumentObjectBase)?.Document,
                DocumentPrecisionType.DualTolerance);

        /// <summary>
        /// Presents the integer TolerancePrecision as the NumberPrecision option whose Value equals
        /// it.
        /// </summary>
        public NumberPrecision NumberTolerancePrecision
        {
            // Looks in the standard precisions, while the option list comes from the supported
            // ones. A null list from the provider gives null through ?.; a list with no entry
            // whose Value equals Model.TolerancePrecision makes First throw
            // InvalidOperationException. For example, with options of Value 0 to 4 and
            // TolerancePrecision 2, the option with Value 2 is returned.
            get => PrecisionProvider.GetStandardDocumentNumberPrecisions((Model as DrawingDocumentObjectBase)?.Document, DocumentPrecisionType.PrimaryTolerance)?.First(x => x.Value == Model.TolerancePrecision);
            set
            {
                // A null selection is ignored and leaves the model untouched.
                if (value is not null)
                {
                    // Goes through the integer setter, so its equality check decides whether a
                    // command runs; picking the precision already in use runs none.
                    TolerancePrecision = value.Value;
                    // Raised even when TolerancePrecision did not change, so a binding rereads the
                    // getter either way.
                    OnPropertyChanged(nameof(NumberTolerancePrecision));
                }
            }
        }

        public NumberPrecision NumberDualTolerancePrecision
        {
            // Same lookup as NumberTolerancePrecision, using DualTolerance and
            // Model.DualTolerancePrecision; the same First rule throws when nothing matches.
            get => PrecisionProvider.GetStandardDocumentNumberPrecisions((Model as DrawingDocumentObjectBase)?.Document,
                DocumentPrecisionType.DualTolerance)?.First(x => x.Value == Model.DualTolerancePrecision);
            set
            {
                if (value is not null)
                {
                    // Routes through DualTolerancePrecision, which skips the command when the
                    // value is unchanged.
                    DualTolerancePrecision = value.Value;
                    OnPropertyChanged(nameof(NumberDualTolerancePrecision));
                }
            }
        }

        /// <summary>
        /// The base handling runs first; afterwards only the four precision names get an extra
        /// notification, and every other name passes through untouched.
        /// </summary>
        protected override void OnPropertyValuesChanged(PropertyChangedEventArgs e)
        {
            base.OnPropertyValuesChanged(e);
            if (e.PropertyName == nameof(ValuePrecision) ||
                e.PropertyName == nameof(DualValuePrecision) ||
                e.PropertyName == nameof(TolerancePrecision) ||
                e.PropertyName == nameof(DualTolerancePrecision))
            {
                // The name is built by prefixing, so TolerancePrecision becomes
                // NumberTolerancePrecision and DualValuePrecision becomes
                // NumberDualValuePrecision. A Number property only gets this notification if its
                // name is exactly Number followed by the precision property's name.
                OnPropertyChanged("Number" + e.PropertyName);
            }
        }

        #endregion

        #region Dimension props
        /// <summary>
        /// Editing this value does not change IsValueOverridden here; the two are set
        /// independently, each with its own command.
        /// </summary>
        public double OverriddenValue
        {
            get { return Model.OverriddenValue; }
            set
            {
                // double != treats NaN as unequal to itself, so assigning NaN runs the command
                // every time, while 0.0 and -0.0 compare equal and skip it.
                if (Model.OverriddenValue != value)
                {
                    ExecutePropertyChangeCommand(nameof(OverriddenValue), value);
                    OnPropertyChanged(nameof(OverriddenValue));
                }
            }
        }

        public bool IsValueOverridden
        {
            get { return Model.IsValueOverridden; }
            set
            {
                if (Model.IsValueOverridden != value)
                {
                    ExecutePropertyChangeCommand(nameof(IsValueOverridden), value);
                    OnPropertyChanged(nameof(IsValueOverridden));
                }
            }
        }

        public DimensionToleranceType ToleranceType
        {
            get { return Model.ToleranceType; }
            set
            {
                if (Model.ToleranceType != value)
                {
                    ExecutePropertyChangeCommand(nameof(ToleranceType), value);
                    OnPropertyChanged(nameof(ToleranceType));
                }
            }
        }

        /// <summary>
        /// Any double reaches the command; no sign or range check is made here, and
        /// NegativeTolerance behaves the same way.
        /// </summary>
        public double PositiveTolerance
        {
            get { return Model.PositiveTolerance; }
            set
            {
                if (Model.PositiveTolerance != value)
                {
                    ExecutePropertyChangeCommand(nameof(PositiveTolerance), value);
                    OnPropertyChanged(nameof(PositiveTolerance));
                }
            }
        }

        public double NegativeTolerance
        {
            get { return Model.NegativeTolerance; }
            set
            {
                if (Model.NegativeTolerance != value)
                {
                    ExecutePropertyChangeCommand(nameof(NegativeTolerance), value);
                    OnPropertyChanged(nameof(NegativeTolerance));
                }
            }
        }

        public ArrowStyle ArrowStyle
        {
            get { return Model.ArrowStyle; }
            set
            {
                if (Model.ArrowStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(ArrowStyle), value);
                    OnPropertyChanged(nameof(ArrowStyle));
                }
            }
        }

        /// <summary>
        /// The integer behind NumberTolerancePrecision; when OnPropertyValuesChanged receives this
        /// name, NumberTolerancePrecision is announced as well.
        /// </summary>
        public int TolerancePrecision
        {
            get { return Model.TolerancePrecision; }
            set
            {
                if (Model.TolerancePrecision != value)
                {
                    ExecutePropertyChangeCommand(nameof(TolerancePrecision), value);
                    OnPropertyChanged(nameof(TolerancePrecision));
                }
            }
        }

        /// <summary>
        /// The integer behind NumberDualTolerancePrecision, tied to it the same way through
        /// OnPropertyValuesChanged.
        /// </summary>
        public int DualTolerancePrecision
        {
            get { return Model.DualTolerancePrecision; }
            set
            {
                if (Model.DualTolerancePrecision != value)
                {
                    ExecutePropertyChangeCommand(nameof(DualTolerancePrecision), value);
                    OnPropertyChanged(nameof(DualTolerancePrecision));
                }
            }
        }

        public FontStyle FontStyle
        {
            get { return Model.FontStyle; }
            set
            {
                if (Model.FontStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(FontStyle), value);
                    OnPropertyChanged(nameof(FontStyle));
                }
            }
        }

        public bool UseDocumentFont
        {
            get { return Model.UseDocumentFont; }
            set
            {
                if (Model.UseDocumentFont != value)
                {
                    ExecutePropertyChangeCommand(nameof(UseDocumentFont), value);
                    OnPropertyChanged(nameof(UseDocumentFont));
                }
            }
        }

        public System.Windows.Media.Color TextColor
        {
            get { return Model.TextColor; }
            set
            {
                if (Model.TextColor != value)
                {
                    ExecutePropertyChangeCommand(nameof(TextColor), value);
                    OnPropertyChanged(nameof(TextColor));
                }
            }
        }

        public FontStyle ToleranceFontStyle
        {
            get { return Model.ToleranceFontStyle; }
            set
            {
                if (Model.ToleranceFontStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(ToleranceFontStyle), value);
                    OnPropertyChanged(nameof(ToleranceFontStyle));
                }
            }
        }

        public bool ToleranceUseDocumentFont
        {
            get { return Model.ToleranceUseDocumentFont; }
            set
            {
                if (Model.ToleranceUseDocumentFont != value)
                {
                    ExecutePropertyChangeCommand(nameof(ToleranceUseDocumentFont), value);
                    OnPropertyChanged(nameof(ToleranceUseDocumentFont));
                }
            }
        }

        public System.Windows.Media.Color ToleranceTextColor
        {
            get { return Model.ToleranceTextColor; }
            set
            {
                if (Model.ToleranceTextColor != value)
                {
                    ExecutePropertyChangeCommand(nameof(ToleranceTextColor), value);
                    OnPropertyChanged(nameof(ToleranceTextColor));
                }
            }
        }

        public LineStyle ExtensionLineStyle
        {
            get { return Model.ExtensionLineStyle; }
            set
            {
                if (Model.ExtensionLineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(ExtensionLineStyle), value);
                    OnPropertyChanged(nameof(ExtensionLineStyle));
                }
            }
        }

        public LineStyle DimensionLineStyle
        {
            get { return Model.DimensionLineStyle; }
            set
            {
                if (Model.DimensionLineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(DimensionLineStyle), value);
                    OnPropertyChanged(nameof(DimensionLineStyle));
                }
            }
        }

        public double ExtensionLinesGap
        {
            get { return Model.ExtensionLinesGap; }
            set
            {
                if (Model.ExtensionLinesGap != value)
                {
                    ExecutePropertyChangeCommand(nameof(ExtensionLinesGap), value);
                    OnPropertyChanged(nameof(ExtensionLinesGap));
                }
            }
        }

        public double ExtensionLinesOffset
        {
            get { return Model.ExtensionLinesOffset; }
            set
            {
                if (Model.ExtensionLinesOffset != value)
                {
                    ExecutePropertyChangeCommand(nameof(ExtensionLinesOffset), value);
                    OnPropertyChanged(nameof(ExtensionLinesOffset));
                }
            }
        }

        public string TextSuffix
        {
            get { return Model.TextSuffix; }
            set
            {
                if (Model.TextSuffix != value)
                {
                    ExecutePropertyChangeCommand(nameof(TextSuffix), value);
                    OnPropertyChanged(nameof(TextSuffix));
                }
            }
        }

        public string TextPrefix
        {
            get { return Model.TextPrefix; }
            set
            {
                if (Model.TextPrefix != value)
                {
                    ExecutePropertyChangeCommand(nameof(TextPrefix), value);
                    OnPropertyChanged(nameof(TextPrefix));
                }
            }
        }

        /// <summary>
        /// Page, Id and Document go through the same command path as the styling values, so the
        /// item's page, identity and owning document are each changed by one command.
        /// </summary>
        public DrawingDocumentPage Page
        {
            get { return Model.Page; }
            set
            {
                if (Model.Page != value)
                {
                    ExecutePropertyChangeCommand(nameof(Page), value);
                    OnPropertyChanged(nameof(Page));
                }
            }
        }

        public DrawingDocumentItemType ItemType
        {
            get { return Model.ItemType; }
            set
            {
                if (Model.ItemType != value)
                {
                    ExecutePropertyChangeCommand(nameof(ItemType), value);
                    OnPropertyChanged(nameof(ItemType));
                }
            }
        }

        public bool Selectable
        {
            get { return Model.Selectable; }
            set
            {
                if (Model.Selectable != value)
                {
                    ExecutePropertyChangeCommand(nameof(Selectable), value);
                    OnPropertyChanged(nameof(Selectable));
                }
            }
        }

        public bool OriginatedFromTemplate
        {
            get { return Model.OriginatedFromTemplate; }
            set
            {
                if (Model.OriginatedFromTemplate != value)
                {
                    ExecutePropertyChangeCommand(nameof(OriginatedFromTemplate), value);
                    OnPropertyChanged(nameof(OriginatedFromTemplate));
                }
            }
        }

        /// <summary>
        /// AnchorStyles is the Windows Forms flags enum, so a combination such as Top | Left is
        /// compared as one value and only a different combination runs the command.
        /// </summary>
        public AnchorStyles Anchor
        {
            get { return Model.Anchor; }
            set
            {
                if (Model.Anchor != value)
                {
                    ExecutePropertyChangeCommand(nameof(Anchor), value);
                    OnPropertyChanged(nameof(Anchor));
                }
            }
        }

        public int Id
        {
            get { return Model.Id; }
            set
            {
                if (Model.Id != value)
                {
                    ExecutePropertyChangeCommand(nameof(Id), value);
                    OnPropertyChanged(nameof(Id));
                }
            }
        }

        public DrawingDocument Document
        {
            get { return Model.Document; }
            set
            {
                if (Model.Document != value)
                {
                    ExecutePropertyChangeCommand(nameof(Document), value);
                    OnPropertyChanged(nameof(Document));
                }
            }
        }

        #endregion
    }

}

/*
 * Property-grid view model for ordinate dimension items. It exposes the item's zero-line and
 * anchor settings through property-change commands and keeps one presenter for each dimension
 * anchor, keyed by that anchor's info object. When the edited items change, the old presenters and
 * the control-point subscription are dropped before the switch and rebuilt after it. Edits in a
 * presenter go back to the model as ChangeOrdinateAnchorInfoCommand. Changes on the model side are
 * copied into the presenters inside a syncingPresenters scope, so copying them issues no new
 * command. Value and tolerance text come from the rendering helper, using the item's effective
 * units and precisions.
 */
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Dimensions;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.UI;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions.Ordinate;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.Dimensions;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using WinVector = System.Windows.Vector;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class OrdinateDimensionPropertiesViewModel : DimensionPropertiesViewModelBase<OrdinateDimensionsItem>
    {
        private static readonly IEqualityComparer<DimensionAnchorInfo> DefaultToleranceInfoComparer = new DefaultEqualityComparer<DimensionAnchorInfo>();

        public OrdinateDimensionPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        /// <summary>
        /// These three services are filled by MEF composition, not by the constructor, so the
        /// methods that use them expect composition to have run.
        /// </summary>
        [Import]
        private ISnapAnchorService snapAnchorService;
        [Import]
        private DimensionValueTextRenderingHelper helper;
        [Import]
        private IMeasurementUnitsService unitsService;

        /// <summary>
        /// Counts while presenters are refreshed from the model, so their change events issue no commands.
        /// </summary>
        private readonly Counter syncingPresenters = new Counter();

        /// <summary>
        /// Keys are the anchor info objects, compared with DefaultToleranceInfoComparer.
        /// Dictionary.Add throws if an equal key is already present.
        /// </summary>
        private Dictionary<DimensionAnchorInfo, DimensionAnchorInfoPresenter> dimensionAnchorPresenters = new Dictionary<DimensionAnchorInfo, DimensionAnchorInfoPresenter>(DefaultToleranceInfoComparer);

        /// <summary>
        /// Returns a new array on each read, ordered by the presenter's Value in ascending order.
        /// </summary>
        public IEnumerable<DimensionAnchorInfoPresenter> DimensionAnchorPresenters => dimensionAnchorPresenters.Values
            .OrderBy(presenter => presenter.Value)
            .ToArray();

        /// <summary>
        /// Runs before the items are swapped, so it unhooks the presenters and the event handler
        /// from the outgoing model and its events no longer reach this view model.
        /// </summary>
        protected override void OnItemsChanging()
        {
            base.OnItemsChanging();
            if (Model != null)
            {
                UnregisterAnchorPresenters();
                Model.ControlPointsChanged -= ModelControlPointsChanged;
            }
        }

        /// <summary>
        /// After the swap, the presenters are rebuilt for the new model. The Items notification
        /// goes through the override below, which also refreshes every presenter's Value.
        /// </summary>
        protected override void OnItemsChanged()
        {
            base.OnItemsChanged();
            if (Model != null)
            {
                RegisterAnchorPresenters();
                Model.ControlPointsChanged += ModelControlPointsChanged;
                OnPropertyValuesChanged(new PropertyChangedEventArgs(nameof(Items)));
                OnPropertyChanged(nameof(DimensionAnchorPresenters));
            }
        }

        private void RegisterAnchorPresenters()
        {
            // With no anchors, this returns before raising the collection notification.
            if (!Model.DimensionAnchors.Any())
            {
                return;
            }
            foreach (var anchor in Model.DimensionAnchors)
            {
                AddAnchorPresenter(anchor, Model.GetDimensionAnchorInfo(anchor));
            }
            OnPropertyChanged(nameof(DimensionAnchorPresenters));
        }

        private void UnregisterAnchorPresenters()
        {
            if (!dimensionAnchorPresenters.Any())
            {
                return;
            }
            // Iterates over a copy, because RemoveAnchorPresenter removes entries from the
            // dictionary.
            foreach (var anchorInfo in dimensionAnchorPresenters.Keys.ToArray())
            {
                RemoveAnchorPresenter(anchorInfo);
            }
            OnPropertyChanged(nameof(DimensionAnchorPresenters));
        }

        private void AddAnchorPresenter(SnapAnchor anchor, DimensionAnchorInfo anchorInfo)
        {
            // Both conversion providers parse through TryParseLenghtString. One formats with the
            // value precisions and the other with the tolerance precisions.
            var presenter = new DimensionAnchorInfoPresenter(Model, anchor, anchorInfo, Ui, snapAnchorService, new PropertyConversationProvider(GetValueString, TryParseLenghtString), new PropertyConversationProvider(GetToleranceString, TryParseLenghtString));
            dimensionAnchorPresenters.Add(anchorInfo, presenter);
            // Subscribes in both directions: model-side tolerance changes flow into the presenter,
            // and presenter edits flow out as commands.
            anchorInfo.PropertyChanged += AnchorInfoPropertyChanged;
            presenter.PropertyChanged += AnchorPresenterPropertyChanged;
        }

        private void RemoveAnchorPresenter(DimensionAnchorInfo anchorInfo)
        {
            DimensionAnchorInfoPresenter presenter;
            // An unknown key does nothing, so removing twice is harmless.
            if (!dimensionAnchorPresenters.TryGetValue(anchorInfo, out presenter))
            {
                return;
            }
            dimensionAnchorPresenters.Remove(anchorInfo);
            anchorInfo.PropertyChanged -= AnchorInfoPropertyChanged;
            presenter.PropertyChanged -= AnchorPresenterPropertyChanged;
        }

        /// <summary>
        /// Brings the presenters in line with the model. Example: the model has anchors A and B and
        /// presenters exist for A and C; C is removed, B is added, and one notification is raised.
        /// </summary>
        private void UpdateAnchorPresenters()
        {
            bool anyChange = false;
            // Uses a snapshot of the entries, because RemoveAnchorPresenter changes the dictionary
            // inside the loop.
            foreach (var item in dimensionAnchorPresenters.ToArray())
            {
                if (!Model.ContainsAnchor(item.Value.Anchor))
                {
                    RemoveAnchorPresenter(item.Key);
                    anyChange = true;
                }
            }
            foreach (var anchor in Model.DimensionAnchors)
            {
                var anchorInfo = Model.GetDimensionAnchorInfo(anchor);
                if (!dimensionAnchorPresenters.ContainsKey(anchorInfo))
                {
                    AddAnchorPresenter(anchor, anchorInfo);
                    anyChange = true;
                }
            }
            if (anyChange)
            {
                OnPropertyChanged(nameof(DimensionAnchorPresenters));
            }
        }

        /// <summary>
        /// Ignores its argument and recomputes each presenter's Value. Those Value changes never
        /// become commands, because AnchorPresenterPropertyChanged skips the Value property.
        /// </summary>
        private void ModelControlPointsChanged(OrdinateDimensionsItem obj)
        {
            foreach (var presenter in dimensionAnchorPresenters.Values)
            {
                presenter.Value = presenter.GetValue();
            }
        }

        /// <summary>
        /// Every property-values change refreshes the presenter values first. A unit or precision
        /// change then re-raises the presenters' text properties, a DimensionAnchors change
        /// reconciles the presenters, and the base handler runs last.
        /// </summary>
        protected override void OnPropertyValuesChanged(PropertyChangedEventArgs e)
        {
            ModelControlPointsChanged(Model);
            switch (e.PropertyName)
            {
                // nameof(Model.Units) evaluates to "Units", so these cases match plain property
                // names.
                case nameof(Model.Units):
                case nameof(ValuePrecision):
                case nameof(ShowUnitNames):
                case nameof(Model.UseDocumentUnits):
                    NotifyPresenterChanged();
                    break;
                case nameof(DimensionAnchors):
                    UpdateAnchorPresenters();
                    break;
            }
            base.OnPropertyValuesChanged(e);
        }    

        /// <summary>
        /// Re-raises Value and both tolerances so bound text is reformatted with the new units or
        /// precision. The syncing scope keeps these events from turning into commands.
        /// </summary>
        private void NotifyPresenterChanged()
        {
            using (new CounterLogic(syncingPresenters))
            {
                foreach (var presenter in dimensionAnchorPresenters.Values)
                {
                    presenter.OnPropertyChanged(nameof(presenter.Value));
                    presenter.OnPropertyChanged(nameof(presenter.PositiveTolerance));
                    presenter.OnPropertyChanged(nameof(presenter.NegativeTolerance));
                }
            }
        }

        private void AnchorInfoPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            DimensionAnchorInfo anchorInfo = sender as DimensionAnchorInfo;
            if (anchorInfo == null)
            {
                return;
            }
            DimensionAnchorInfoPresenter presenter;
            if (!dimensionAnchorPresenters.TryGetValue(anchorInfo, out presenter))
            {
                return;
            }
            // Copies a model-side tolerance change into the presenter. That raises the presenter's
            // own change event, which AnchorPresenterPropertyChanged ignores while syncing.
            using (new CounterLogic(syncingPresenters))
            {
                switch (e.PropertyName)
                {
                    case nameof(anchorInfo.ToleranceType):
                        presenter.ToleranceType = anchorInfo.ToleranceType;
                        break;
                    case nameof(anchorInfo.PositiveTolerance):
                        presenter.PositiveTolerance = anchorInfo.PositiveTolerance;
                        break;
                    case nameof(anchorInfo.NegativeTolerance):
                        presenter.NegativeTolerance = anchorInfo.NegativeTolerance;
                        break;
                }
            }
        }

        private void AnchorPresenterPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            DimensionAnchorInfoPresenter presenter = sender as DimensionAnchorInfoPresenter;
            // Events raised while the model is syncing into the presenters are dropped here.
            if (presenter == null || syncingPresenters.IsCounting)
            {
                return;
            }
            // Any tolerance-side change sends a new info built from all three presenter fields, so
            // editing one tolerance resubmits the type and both values.
            if (e.PropertyName != nameof(presenter.Value))
            {
                var newInfo = new DimensionAnchorInfo {
                    ToleranceType = presenter.ToleranceType,
                    PositiveTolerance = presenter.PositiveTolerance,
                    NegativeTolerance = presenter.NegativeTolerance
                };
                CommandsService.Execute(new ChangeOrdinateAnchorInfoCommand(Model, presenter.Anchor, newInfo));
            }
        }

        /// <summary>
        /// Returns an empty string without a model. Otherwise it formats with the effective primary
        /// and dual units, the document's decimal separator and the effective value precisions.
        /// </summary>
        private string GetValueString(double valueNumber)
        {
            if (Model == null)
            {
                return string.Empty;
            }
            return helper.GetDimensionValue(valueNumber,
                helper.GetEffectvePrimaryUnits(Model.Units, Model.UseDocumentUnits, Model.Document),
                helper.GetEffectveDualUnits(Model.DualUnits, Model.UseDocumentUnits, Model.Document),
                Model.ShowUnitNames, false, Model.Document.DocumentOptions.DecimalSeparator,
                helper.GetEffectivePrimaryUnionPrecision(Model.ValuePrecision, Model.Document),
                helper.GetEffectiveDualUnionPrecision(Model.DualValuePrecision, Model.Document));
        }

        /// <summary>
        /// Matches GetValueString except that it uses the effective tolerance and dual tolerance
        /// precisions.
        /// </summary>
        private string GetToleranceString(double valueNumber)
        {
            if (Model == null)
            {
                return string.Empty;
            }
            return helper.GetDimensionValue(valueNumber,
                helper.GetEffectvePrimaryUnits(Model.Units, Model.UseDocumentUnits, Model.Document),
                helper.GetEffectveDualUnits(Model.DualUnits, Model.UseDocumentUnits, Model.Document), 
                Model.ShowUnitNames, false, Model.Document.DocumentOptions.DecimalSeparator, 
                helper.GetEffectiveTolerancePrecision(Model.TolerancePrecision, Model.Document),
                helper.GetEffectiveDualTolerancePrecision(Model.DualTolerancePrecision, Model.Document));
        }

        /// <summary>
        /// Parses in the effective primary units only and expects Model to be set.
        /// </summary>
        private bool TryParseLenghtString(string source, out double result)
        {
            return unitsService.TryParseLength(source, helper.GetEffectvePrimaryUnits(Model.Units, Model.UseDocumentUnits, Document), out result);
        }

        /// <summary>
        /// Each setter below issues a command only when the value differs from the model's value,
        /// then raises its own notification; an equal value does nothing.
        /// </summary>
        public double ExtentionLineTextTransition
        {
            get
            {
                return Model.ExtentionLineTextTransition;
            }
            set
            {
                if (Model.ExtentionLineTextTransition != value)
                {
                    ExecutePropertyChangeCommand(nameof(ExtentionLineTextTransition), value);
                    OnPropertyChanged(nameof(ExtentionLineTextTransition));
                }
            }
        }

        public double ZeroLineLength
        {
            get
            {
                return Model.ZeroLineLength;
            }
            set
            {
                if (Model.ZeroLineLength != value)
                {
                    ExecutePropertyChangeCommand(nameof(ZeroLineLength), value);
                    OnPropertyChanged(nameof(ZeroLineLength));
                }
            }
        }

        /// <summary>
        /// The System.Windows.Vector != operator compares X and Y, so a vector with the same
        /// components issues no command.
        /// </summary>
        public WinVector ZeroLineDirection
        {
            get
            {
                return Model.ZeroLineDirection;
            }
            set
            {
                if (Model.ZeroLineDirection != value)
                {
                    ExecutePropertyChangeCommand(nameof(ZeroLineDirection), value);
                    OnPropertyChanged(nameof(ZeroLineDirection));
                }
            }
        }

        public SnapAnchor ZeroDimensionAnchor
        {
            get
            {
                return Model.ZeroDimensionAnchor;
            }
            set
            {
                if (Model.ZeroDimensionAnchor != value)
                {
                    ExecutePropertyChangeCommand(nameof(ZeroDimensionAnchor), value);
                    OnPropertyChanged(nameof(ZeroDimensionAnchor));
                }
            }
        }

        /// <summary>
        /// != on IEnumerable compares references, so a new sequence holding the same anchors still
        /// issues a command.
        /// </summary>
        public System.Collections.Generic.IEnumerable<SnapAnchor> DimensionAnchors
        {
            get
            {
                return Model.DimensionAnchors;
            }
            set
            {
                if (Model.DimensionAnchors != value)
                {
                    ExecutePropertyChangeCommand(nameof(DimensionAnchors), value);
                    OnPropertyChanged(nameof(DimensionAnchors));
                }
            }
        }
    }
}

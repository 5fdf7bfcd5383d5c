/*
 * Presents one anchor of an ordinate dimension item as a bindable set of editable properties: a
 * measured value, a tolerance type and positive and negative tolerances. The constructor stores
 * the conversion providers and services, then fills the four properties through UpdateItems, which
 * raises PropertyChanged for each one that differs from its default. Tolerances are copied from
 * the supplied info, but Value is measured from the page geometry by GetValue. Equality and
 * hashing look only at Anchor, so presenters for the same anchor count as equal even when their
 * values differ.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.Dimensions;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions.Ordinate;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class DimensionAnchorInfoPresenter : INotifyPropertyChanged, IEquatable<DimensionAnchorInfoPresenter>
    {
        /// <summary>
        /// The UI and the snap anchor service are only used by GetValue, to find the page renderer
        /// and the anchor positions on the page.
        /// </summary>
        private readonly IDrawingDocumentUI ui;
        private readonly ISnapAnchorService snapAnchorService;
        private DimensionToleranceType toleranceType;
        private double positiveTolerance;
        private double negativeTolerance;
        private double value;
        private IPropertyConversationProvider toleranceProvider;

        private IPropertyConversationProvider valueProvider;

        public static bool operator == (DimensionAnchorInfoPresenter left, DimensionAnchorInfoPresenter right) => Equals(left, right);

        public static bool operator != (DimensionAnchorInfoPresenter left, DimensionAnchorInfoPresenter right) => !Equals(left, right);

        public DimensionAnchorInfoPresenter(OrdinateDimensionsItem item,
            SnapAnchor anchor,
            DimensionAnchorInfo info,
            IDrawingDocumentUI ui, 
            ISnapAnchorService snapAnchorService,
            IPropertyConversationProvider valueProvider,
            IPropertyConversationProvider toleranceProvider)
        {
            // The providers are set first, so that their change notifications fire before any
            // value notification. UpdateItems must run last, because GetValue reads Item, Anchor,
            // ui and snapAnchorService.
            ValueProvider = valueProvider;
            ToleranceProvider = toleranceProvider;
            this.ui = ui;
            this.snapAnchorService = snapAnchorService;
            Item = item;
            Anchor = anchor;

            UpdateItems(info, nameof(Value));
            UpdateItems(info, nameof(ToleranceType));
            UpdateItems(info, nameof(PositiveTolerance));
            UpdateItems(info, nameof(NegativeTolerance));
        }

        public OrdinateDimensionsItem Item { get; }

        public SnapAnchor Anchor { get; }

        /// <summary>
        /// Each setter returns early when the stored value already equals the new one, so
        /// PropertyChanged is raised only on a real change.
        /// </summary>
        public double Value
        {
            get => value;
            set
            {
                if (this.value == value)
                {
                    return;
                }

                this.value = value;
                OnPropertyChanged(nameof(Value));
            }
        }

        public DimensionToleranceType ToleranceType
        {
            get => toleranceType;
            set
            {
                if (toleranceType == value)
                {
                    return;
                }

                toleranceType = value;
                OnPropertyChanged(nameof(ToleranceType));
            }
        }

        /// <summary>
        /// Builds a new sequence of every declared tolerance type on each read, for use as a list
        /// of choices.
        /// </summary>
        public IEnumerable<DimensionToleranceType> ToleranceTypes => typeof(DimensionToleranceType).GetEnumValues().OfType<DimensionToleranceType>();

        public double PositiveTolerance
        {
            get => positiveTolerance;
            set
            {
                if (positiveTolerance == value)
                {
                    return;
                }

                positiveTolerance = value;
                OnPropertyChanged(nameof(PositiveTolerance));
            }
        }

        public double NegativeTolerance
        {
            get => negativeTolerance;
            set
            {
                if (negativeTolerance == value)
                {
                    return;
                }

                negativeTolerance = value;
                OnPropertyChanged(nameof(NegativeTolerance));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a subclass can act on changes. It does nothing when no handler is attached.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Dispatches on a property name. Any name other than the four handled ones is ignored.
        /// </summary>
        private void UpdateItems(DimensionAnchorInfo info, string propertyName)
        {
            switch (propertyName)
            {
                case nameof(Value):
                    Value = GetValue();
                    break;
                case nameof(ToleranceType):
                    ToleranceType = info.ToleranceType;
                    break;
                case nameof(PositiveTolerance):
                    PositiveTolerance = info.PositiveTolerance;
                    break;
                case nameof(NegativeTolerance):
                    NegativeTolerance = info.NegativeTolerance;
                    break;
            }
        }

        /// <summary>
        /// Finds the zero line's end point from the first page point of the item's zero anchor,
        /// moved along ZeroLineDirection by ZeroLineLength. It then projects this anchor's first
        /// page point, measured from that end point, onto the direction perpendicular to the zero
        /// line. First throws if a service returns no points.
        /// </summary>
        public double GetValue()
        {
            var pageRenderer = ui.GetPageRenderer(Item.Page);
            var zeroPoint = snapAnchorService.GetAnchorPointsOnPageAsVector(Item.ZeroDimensionAnchor, pageRenderer).First();
            var anchorPoint = snapAnchorService.GetAnchorPointsOnPageAsVector(Anchor, pageRenderer).First();
            var zeroDirection = Item.ZeroLineDirection;
            var valueDirection = zeroDirection.Perpendicular();
            var endPoint = zeroPoint + zeroDirection * Item.ZeroLineLength;

            var value = (anchorPoint - endPoint) * valueDirection;
            // The sign is taken before any unit conversion and is the opposite of the projection's
            // sign. For example, a projection of 5 gives -5 and a projection of -3 gives 3, so the
            // conversion below can only change the magnitude.
            var sign = value >= 0 ? -1 : 1;
            var renderer = snapAnchorService.GetAnchorTargetRenderer(pageRenderer, Item.ZeroDimensionAnchor);
            // Without a target renderer, the value stays in page distance units.
            if (renderer != null)
            {
                value = renderer.DistanceOnPageToItemContent(value);
            }

            return sign * Math.Abs(value);
        }

        /// <summary>
        /// Uses reference comparison, so a different provider instance that is otherwise equal
        /// still replaces the current one and raises a notification.
        /// </summary>
        public IPropertyConversationProvider ValueProvider
        {
            get => valueProvider;
            set
            {
                if (ReferenceEquals(valueProvider, value))
                {
                    return;
                }

                valueProvider = value;
                OnPropertyChanged(nameof(ValueProvider));
            }
        }

        public IPropertyConversationProvider ToleranceProvider
        {
            get => toleranceProvider;
            set
            {
                if (ReferenceEquals(toleranceProvider, value))
                {
                    return;
                }

                toleranceProvider = value;
                OnPropertyChanged(nameof(ToleranceProvider));
            }
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as DimensionAnchorInfoPresenter);
        }

        /// <summary>
        /// The null check goes through operator ==, which calls the static object.Equals. That
        /// returns false for a null argument without calling back into this method.
        /// </summary>
        public bool Equals(DimensionAnchorInfoPresenter other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }
            
            return Equals(Anchor, other.Anchor);
        }

        public override int GetHashCode()
        {
            // A presenter with no anchor hashes to 0, which agrees with Equals treating two null
            // anchors as equal.
            return Anchor?.GetHashCode() ?? 0;
        }
    }
}

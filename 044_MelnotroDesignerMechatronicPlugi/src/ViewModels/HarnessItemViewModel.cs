/*
 * Presents a cable, wire or bundle segment that carries a length as an editable harness row.
 * Labels come from the object's runtime type. Lengths pass through the document service's AdToMcad
 * conversion for display and McadToAd for edits, so the row shows and edits values in one unit
 * while the object stores them in the other. An edit to the user length refreshes the warning and
 * the tooltip, and both rely on the same ExportUtils comparison of calculated and user length.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Design.Harness;
using Melnotro.Designer.Mechatronic.UI2;
using System;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public class HarnessItemViewModel : ViewModelBase
    {
        private IDocumentService documentService;
        private Cable parentCable;
        private bool isselected;

        public HarnessItemViewModel(IWithLength withLength, IDocumentService documentService, Cable parentCable = null)
        {
            ObjectWithLength = withLength;
            this.documentService = documentService;
            this.parentCable = parentCable;
        }
        public IWithLength ObjectWithLength { get; }
        /// <summary>
        /// Twisted pairs are told apart from plain cables by CableType, and any other object type
        /// yields an empty label.
        /// </summary>
        public string Type
        {
            get
            {
                if (ObjectWithLength is Cable)
                {
                    if (((Cable)ObjectWithLength).Type == CableType.Twist) return "Twisted Pair";
                    else return "Cable";
                }
                if (ObjectWithLength is Wire) return "Wire";
                if (ObjectWithLength is BundleSegment) return "Segment";
                return "";
            }
        }
        public string Name
        {
            get
            {
                if (ObjectWithLength is Cable) return ((Cable)ObjectWithLength).Designator;
                if (ObjectWithLength is Wire) return ((Wire)ObjectWithLength).Designator;
                // Segments are named by their connection point IDs; for example, start 3 and end 7
                // give "3-7".
                if (ObjectWithLength is BundleSegment)
                {
                    var bs = (BundleSegment)ObjectWithLength;
                    return bs.StartCPId + "-" + bs.EndCPId;
                }
                return "";
            }
        }
        private bool IsTwist
        {
            get =>
                ObjectWithLength is Cable cable && cable.Type == CableType.Twist;
        }
        public string CalculatedLength
        {
            get
            {
                // An unset length, or a conversion that returns Double.MinValue, shows as empty
                // text; otherwise three decimals are shown, so 12.3456 becomes 12.346.
                if (!ObjectWithLength.CalculatedLength.HasValue) return "";
                var val = documentService.AdToMcad(ObjectWithLength.CalculatedLength.Value);
                if (val == Double.MinValue) return "";
                return val.ToString("F3");
            }
        }
        public double? UserLength
        {
            get
            {
                if (ObjectWithLength.UserLength.HasValue)
                {
                    // Double.MinValue from the conversion is treated the same as no user length.
                    var val = documentService.AdToMcad(ObjectWithLength.UserLength.Value);
                    if (val == Double.MinValue) return null;
                    return val;
                }
                return null;
            }
            set
            {
                if (value.HasValue)
                {
                    // A converted value below zero is dropped and the stored length is kept, yet
                    // the notifications below still fire, so the view reads back the unchanged
                    // value.
                    var val = documentService.McadToAd(value.Value);
                    if (val >= 0) ObjectWithLength.UserLength = val;
                }
                else
                    ObjectWithLength.UserLength = null;
                OnPropertyChanged(nameof(UserLength));
                OnPropertyChanged(nameof(HasWarnings));
                OnPropertyChanged(nameof(Tooltip));
            }
        }

        public bool IsReadonly
        {
            get => false;
        }
        public bool Enabled
        {
            get => true;
        }
        /// <summary>
        /// Twisted-pair cables report that their length cannot be changed; every other object type
        /// can.
        /// </summary>
        public bool CanChangeLength => !IsTwist;
        public bool IsSelected {
            get => isselected;
            set 
            { 
                if (isselected != value)
                {
                    isselected = value;
                    OnPropertyChanged(nameof(IsSelected));
                }
            }
        }
        
        public string Tooltip
        {
            get
            {
                string tooltip = Type + ": " + Name;
                // The extra text is added only when ExportUtils reports the difference between
                // calculated and user length over its limit, the same test HasWarnings uses.
                if (ExportUtils.IsCalculatedLengthDifferenceOverLimit(ObjectWithLength.CalculatedLength, ObjectWithLength.UserLength))
                {
                    tooltip += " The corrected length differs from the calculated one for more than 5%";
                }
                return tooltip;
            }
        }
        public bool HasWarnings { get => ExportUtils.IsCalculatedLengthDifferenceOverLimit(ObjectWithLength.CalculatedLength, ObjectWithLength.UserLength); }
    }
}

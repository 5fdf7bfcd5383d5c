using Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Dimensions;
using System.Windows.Annotations;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// An abstract representation of a drawing documents element that can adhere to a specific number of units
    /// </summary>
    public abstract class DrawingDocumentUnitsItem : DrawingDocumentItem, ICommandUnitsProperties
    {
        /// <summary>
        /// -1 means "follow the document"; EffectiveValuePrecision resolves it to the primary
        /// nominal precision.
        /// </summary>
        private int valuePrecision = -1;
        private MeasurementSystem units;
        /// <summary>
        /// Starts true, so a new item follows the document units until this is cleared.
        /// </summary>
        private bool useDocumentUnits = true;
        private bool showUnitNames = true;
        /// <summary>
        /// Also -1 by default, but nothing here resolves it against the document; callers must
        /// handle -1 themselves.
        /// </summary>
        private int dualValuePrecision = -1;
        private bool showDualUnits;
        private MeasurementSystem dualUnits;
        private bool useDocumentDualUnits = true;

        protected DrawingDocumentUnitsItem(DrawingDocument document) : base(document) { }

        protected DrawingDocumentUnitsItem(int id) : base(id) { }


        /// <summary>
        /// The amount of decimal digits to be showed in the document element values
        /// </summary>
        public int ValuePrecision
        {
            get => this.valuePrecision;
            set
            {
                // Setters raise PropertyChanged only on a real change, so assigning the same value
                // fires no notification.
                if (this.valuePrecision != value)
                {
                    this.valuePrecision = value;
                    OnPropertyChanged("ValuePrecision");
                }
            }
        }

        /// <summary>
        /// Gets the actual decimal digits amount. When ValuePrecision is -1 it points on the document ValuePrecision otherwise on the ValuePrecision of the document element
        /// </summary>
        public int EffectiveValuePrecision
        {
            get
            {
                // Any value other than -1, including 0 and other negatives, is returned as the
                // item's own precision.
                if (ValuePrecision != -1)
                {
                    return ValuePrecision;
                }
                // Always the primary nominal precision of the document, even when the item shows
                // dual units.
                return Document.DocumentOptions.PrimaryNominalPrecision;
            }
        }

        /// <summary>
        /// The measurement units of this document element
        /// </summary>
        public virtual MeasurementSystem Units
        {
            get => this.units;
            set
            {
                if (this.units != value)
                {
                    this.units = value;
                    OnPropertyChanged("Units");
                }
            }
        }

        /// <summary>
        /// Gets the actual measurement units adhered by this document element. When UseDocumentUnits is false it points on the Units of the document element otherwise on the MeasurementSystem of the document.
        /// </summary>
        public MeasurementSystem EffectiveUnits
        {
            get
            {
                // When true the stored Units value is ignored but kept, so clearing the flag
                // restores it.
                if (UseDocumentUnits)
                {
                    return Document.MeasurementSystem;
                }
                return Units;
            }
        }

        /// <summary>
        /// When is true the units of this document element is set to the MeasurementSystem of the document otherwise it points on the Units of this document element
        /// </summary>
        public bool UseDocumentUnits
        {
            get => this.useDocumentUnits;
            set
            {
                if (this.useDocumentUnits != value)
                {
                    this.useDocumentUnits = value;
                    OnPropertyChanged("UseDocumentUnits");
                }
            }
        }

        /// <summary>
        /// The unit names is showed or not in this document element
        /// </summary>
        public bool ShowUnitNames
        {
            get => this.showUnitNames;
            set
            {
                if (value != this.showUnitNames)
                {
                    this.showUnitNames = value;
                    OnPropertyChanged("ShowUnitNames");
                }
            }
        }

        /// <summary>
        /// The dual decimal digits amount showed in the document element values
        /// </summary>
        public int DualValuePrecision
        {
            get => this.dualValuePrecision;
            set
            {
                if (this.dualValuePrecision != value)
                {
                    this.dualValuePrecision = value;
                    OnPropertyChanged("DualValuePrecision");
                }
            }
        }

        /// <summary>
        /// The dual unit is showed or not in this document element
        /// </summary>
        public bool ShowDualUnits
        {
            get => this.showDualUnits;
            set
            {
                if (this.showDualUnits != value)
                {
                    this.showDualUnits = value;
                    OnPropertyChanged("ShowDualUnits");
                }
            }
        }

        /// <summary>
        /// The dual measurement units of this document element
        /// </summary>
        public MeasurementSystem DualUnits
        {
            get => this.dualUnits;
            set
            {
                if (this.dualUnits != value)
                {
                    this.dualUnits = value;
                    OnPropertyChanged("DualUnits");
                }
            }
        }

        /// <summary>
        /// When is true the DualUnits of this document element is set to the document DualMeasurementSystem otherwise it points on the DualUnits of this document element
        /// </summary>
        public bool UseDocumentDualUnits
        {
            // Only stored here; no effective dual units getter resolves this flag against the
            // document.
            get => this.useDocumentDualUnits;
            set
            {
                if (useDocumentDualUnits != value)
                {
                    this.useDocumentDualUnits = value;
                    OnPropertyChanged("UseDocumentDualUnits");
                }
            }
        }
    }
}

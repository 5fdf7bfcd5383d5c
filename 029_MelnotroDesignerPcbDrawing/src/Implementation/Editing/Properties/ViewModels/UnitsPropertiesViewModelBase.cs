/*
 * Maps the unit settings of the first selected item to list choices, and writes each choice back
 * to all selected items. A unit choice is a presenter pairing a measurement system with a
 * use-the-document flag. The choice lists offer a document entry first, then one entry per fixed
 * system. Precision, unit name and dual unit settings are read only from items that also implement
 * IUnitsProperties; for other items they read as null, 0 or false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Properties view model of items shown in units: primary and dual units (each a fixed system
    /// or the document's), and, for items with value texts, precisions, unit names and dual units.
    /// Every change goes through the item property change commands.
    /// </summary>
    public class UnitsPropertiesViewModelBase<T> : PropertiesViewModelBase<T>, IUnitsPropertiesViewModel
        where T : DrawingDocumentUnitsItem
    {
        public UnitsPropertiesViewModelBase()
        {
        }

        public UnitsPropertiesViewModelBase(IMeasurementUnitConversionsProvider unitsConversionsProvider,
            IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui,
            PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        private IUnitsProperties UnitsModel => Model as IUnitsProperties;

        public MeasurementSystemPresenter PrimaryUnit
        {
            // A new presenter is built on every read, and the setter compares against it with the
            // presenter's == operator.
            get => Model == null ? null : new MeasurementSystemPresenter(Model.Units, Model.UseDocumentUnits);
            set
            {
                if (value == null || value == PrimaryUnit) return;
                // Each call opens and commits its own transaction, so this can take two undo
                // steps. Example: picking fixed Mils on an item that follows the document sets
                // UseDocumentUnits to false, then Units to Mils. Picking the document entry leaves
                // the stored Units untouched.
                ExecutePropertyChangeCommand(nameof(DrawingDocumentUnitsItem.UseDocumentUnits), value.UseDocument);
                if (!value.UseDocument)
                {
                    ExecutePropertyChangeCommand(nameof(DrawingDocumentUnitsItem.Units), value.MeasurementSystem);
                }

                // The caller member name raises PrimaryUnit.
                OnPropertyChanged();
            }
        }

        public MeasurementSystemPresenter DualUnit
        {
            get => Model == null ? null : new MeasurementSystemPresenter(Model.DualUnits, Model.UseDocumentDualUnits);
            set
            {
                if (value == null || value == DualUnit) return;
                // Same two-step write as PrimaryUnit, for the dual flag and the dual system.
                ExecutePropertyChangeCommand(nameof(DrawingDocumentUnitsItem.UseDocumentDualUnits), value.UseDocument);
                if (!value.UseDocument)
                {
                    ExecutePropertyChangeCommand(nameof(DrawingDocumentUnitsItem.DualUnits), value.MeasurementSystem);
                }

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Without a document, the document entry shows millimeters.
        /// </summary>
        public IEnumerable<MeasurementSystemPresenter> PrimaryUnitItems => GetUnitItems(Document?.MeasurementSystem ?? MeasurementSystem.Millimeters);

        /// <summary>
        /// Reads the dual system from the document options, falling back to mils when there is no
        /// document or no options.
        /// </summary>
        public IEnumerable<MeasurementSystemPresenter> DualUnitItems => GetUnitItems(Document?.DocumentOptions?.DualUnits ?? MeasurementSystem.Mils);

        public IEnumerable<NumberPrecision> PrimaryNominalItems => PrecisionProvider.GetSupportedDocumentNumberPrecisions(Document, DocumentPrecisionType.PrimaryNominal);

        public IEnumerable<NumberPrecision> DualNominalItems => PrecisionProvider.GetSupportedDocumentNumberPrecisions(Document, DocumentPrecisionType.DualNominal);

        public NumberPrecision NumberValuePrecision
        {
            // The stored precision is matched against the standard precisions, not the supported
            // ones that PrimaryNominalItems lists, so a stored value missing from the standard
            // list reads as null.
            get => UnitsModel == null ? null : PrecisionProvider.GetStandardDocumentNumberPrecisions(Document, DocumentPrecisionType.PrimaryNominal).FirstOrDefault(x => x.Value == UnitsModel.ValuePrecision);
            set
            {
                if (value == null) return;
                // Goes through ValuePrecision, which writes the item property of that same name on
                // every item.
                ValuePrecision = value.Value;
                OnPropertyChanged();
            }
        }

        public NumberPrecision NumberDualValuePrecision
        {
            get => UnitsModel == null ? null : PrecisionProvider.GetStandardDocumentNumberPrecisions(Document, DocumentPrecisionType.DualNominal).FirstOrDefault(x => x.Value == UnitsModel.DualValuePrecision);
            set
            {
                if (value == null) return;
                DualValuePrecision = value.Value;
                OnPropertyChanged();
            }
        }

        public int ValuePrecision
        {
            get => UnitsModel?.ValuePrecision ?? 0;
            // The view model property's name is used as the item property name, so both must keep
            // the same name.
            set => ExecutePropertyChangeCommand(nameof(ValuePrecision), value);
        }

        public int DualValuePrecision
        {
            get => UnitsModel?.DualValuePrecision ?? 0;
            set => ExecutePropertyChangeCommand(nameof(DualValuePrecision), value);
        }

        public bool ShowUnitNames
        {
            get => UnitsModel?.ShowUnitNames ?? false;
            set => ExecutePropertyChangeCommand(nameof(ShowUnitNames), value);
        }

        public bool ShowDualUnits
        {
            get => UnitsModel?.ShowDualUnits ?? false;
            set => ExecutePropertyChangeCommand(nameof(ShowDualUnits), value);
        }

        /// <summary>
        /// "Document" (showing the document's system) first, then every fixed system.
        /// </summary>
        private static IEnumerable<MeasurementSystemPresenter> GetUnitItems(MeasurementSystem documentSystem)
        {
            // The first entry has UseDocument true. On a document in mils, for example, it shows
            // mils and is followed by a fixed mils entry, so that system appears twice.
            yield return new MeasurementSystemPresenter(documentSystem, true);
            foreach (MeasurementSystem system in Enum.GetValues(typeof(MeasurementSystem)))
            {
                yield return new MeasurementSystemPresenter(system, false);
            }
        }
    }
}

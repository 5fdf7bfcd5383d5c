/*
 * Keeps default primitives per item type and applies engineering or user defaults to primitives
 * and documents. It also saves the defaults, copies options from a default document, applies drill
 * table defaults and supplies drill symbol sizes. Defaults can also pass through a draft document,
 * in a chosen unit system.
 */
using Melnotro.Designer.PcbDrawing.Implementation.DrawingServices;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IPrimitiveDefaultsService
    {
        void Initialize();
        DrawingDocumentItem GetDefaultPrimitiveByType(DrawingDocumentItemType itemType);

        void SetEngineeringDefaultsToPrimitive(DrawingDocumentItem primitive);
        void SetUserDefaultsToPrimitive(DrawingDocumentItem primitive);
        void SavePrimitiveDefaults();

        void ApplyEngineeringDefaultsToDraftDocument(DrawingDocument document);
        void ApplyEngineeringDefaultsTgalbeVio(DrawingDocument document);

        void CopyDocumentOptionsFromDefaultDocument(DrawingDocument document);
        void ApplyDrillTableLogicDefaults(DrawingDocument destDocument);

        double GetDefaultDrillSymbolTableSize();
        double GetDefaultDrillSymbolViewSize();

        DrawingDocument GetDraftDocument();
        void ImportFromDraftDocument(DrawingDocument draftDocument);
        MeasurementSystem PrimitiveDefaultsUnitSystem { get; set; }

        LineStyleSettings GetEngineeringDefaultsLineStyleSettings();

        bool EditingDefaults { get; set; }
    }
}

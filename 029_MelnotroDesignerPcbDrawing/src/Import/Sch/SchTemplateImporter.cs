/*
 * Loads a schematic file and builds a DrawingDocument from it. The public ImportDocument checks
 * that the file exists, gets the schematic server, starting it if it is absent, and loads the
 * document. The private overload then creates an empty document, resets its current page, and
 * fills in the measurement system, sheet properties, supported sheet primitives and first-level
 * parameters, in that order. Primitive and parameter importers are created lazily and get their
 * MEF imports from componentCompositionService on first use, so this object's own imports must be
 * satisfied before any import runs.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using Melnotro.Designer.PcbDrawing.Contracts;
using DXP;
using SCH;

namespace Melnotro.Designer.PcbDrawing.Import.Sch {
	public class SchTemplateImporter {
		[Import]
		private IComponentCompositionService componentCompositionService;
		[Import]
		private IPrimitiveDefaultsService primitiveDefaultsService;
		[Import]
		private IDrawingDocumentFactory drawingDocumentFactory;
		/// <summary>
		/// Maps schematic object kinds to their importers; sheet objects of any kind not listed
		/// here are skipped. Wires and polylines both use the polyline importer.
		/// </summary>
		private Dictionary<TObjectId, SchPrimitiveImporter> primitiveImporters;
		private SchParameterImporter parameterImporter;

		private Dictionary<TObjectId, SchPrimitiveImporter> PrimitiveImporters {
			get {
				if (primitiveImporters == null) {
					primitiveImporters = new Dictionary<TObjectId, SchPrimitiveImporter> {
						{ TObjectId.eWire, new SchPolylineImporter() },
						{ TObjectId.ePolyline, new SchPolylineImporter() },
						{ TObjectId.eArc, new SchArcImporter() },
						{ TObjectId.eRectangle, new SchRectangleImporter() },
						{ TObjectId.ePolygon, new SchPolygonImporter() },
						{ TObjectId.eLabel, new SchLabelImporter() },
						{ TObjectId.eTextFrame, new SchTextFrameImporter() },
						{ TObjectId.eImage, new SchImageImporter() },
					};

					// The dictionary is built only on first access, and each importer gets its
					// [Import] members filled once, right after construction.
					foreach (SchPrimitiveImporter primitiveImporter in primitiveImporters.Values) {
						componentCompositionService.SatisfyImportsOnce(primitiveImporter);
					}
				}
				return primitiveImporters;
			}
		}

		private SchParameterImporter ParameterImporter {
			get {
				if (parameterImporter == null) {
					parameterImporter = new SchParameterImporter();
					componentCompositionService.SatisfyImportsOnce(parameterImporter);
				}
				return parameterImporter;
			}
		}

		private ISch_ServerInterface GetSchServer() {
			var schServer = SCH.GlobalVars.SchServer;
			// When no schematic server is running, the client is asked to start one and the global
			// is read again. The result can still be null, which ImportDocument treats as a failed
			// load.
			if (schServer == null) {
				DXP.GlobalVars.Client?.StartServer("SCH");
				schServer = SCH.GlobalVars.SchServer;
			}
			return schServer;
		}

		/// <summary>
		/// Returns null when the file is missing, no server is available, or loading yields no
		/// document.
		/// </summary>
		public DrawingDocument ImportDocument(string documentFileName) {
			if (!File.Exists(documentFileName)) {
				return null;
			}
			var schServer = GetSchServer();
			var schDocument = schServer?.LoadSchDocumentByPath(documentFileName);
			if (schDocument == null) {
				return null;
			}
			return ImportDocument(schDocument);
		}

		private void ImportMeasurementSystem(DrawingDocument document, ISch_Document schDocument) {
			TUnit unit = schDocument.GetState_Unit();
			// Falls back to the default primitive unit system when the converter has no mapping
			// for this unit.
			document.MeasurementSystem = SchMeasurementSystemConverter.ToInternal(unit) ?? primitiveDefaultsService.PrimitiveDefaultsUnitSystem;
		}

		private void ImportSheetProperties(DrawingDocument document, ISch_Document schDocument) {
			SheetProperties sheetProperties = document.CurrentPage.SheetProperties;
			sheetProperties.TemplateFileName = schDocument.GetState_DocumentName();
			sheetProperties.ShowZones = schDocument.GetState_ReferenceZonesOn();
			// The standard size name is the document name without its directory and extension,
			// e.g. "A4.SchDot" gives "A4".
			sheetProperties.StandardSizeName = Path.GetFileNameWithoutExtension(schDocument.GetState_DocumentName());
			bool useCustomSheet = schDocument.GetState_UseCustomSheet();
			// Custom sheets take their size, zone counts and margin from the custom settings;
			// otherwise the standard sheet values are used. All lengths are converted from
			// schematic coordinates.
			int x = useCustomSheet ? schDocument.GetState_CustomX() : schDocument.GetState_SheetSizeX();
			int y = useCustomSheet ? schDocument.GetState_CustomY() : schDocument.GetState_SheetSizeY();
			sheetProperties.Size = new System.Windows.Size(SchCoordsConverter.ToInternal(x), SchCoordsConverter.ToInternal(y));
			sheetProperties.HorizontalZoneCount = useCustomSheet ? schDocument.GetState_CustomXZones() : schDocument.GetState_SheetZonesX();
			sheetProperties.VerticalZoneCount = useCustomSheet ? schDocument.GetState_CustomYZones() : schDocument.GetState_SheetZonesY();
			double margin = SchCoordsConverter.ToInternal(useCustomSheet ? schDocument.GetState_CustomMarginWidth() : schDocument.GetState_SheetMarginWidth());
			// The single margin width is applied to all four sides.
			sheetProperties.Margin = new Margin(margin, margin, margin, margin);
			sheetProperties.ShowZones = schDocument.GetState_ReferenceZonesOn();
		}

		private void ImportSheetPrimitives(DrawingDocument document, ISch_Document schDocument) {
			foreach (ISch_GraphicalObject sheetPrimitive in schDocument.GetSheetPrimitives()) {
				TObjectId id = sheetPrimitive.GetState_ObjectId();
				if (PrimitiveImporters.TryGetValue(id, out SchPrimitiveImporter primitiveImporter)) {
					primitiveImporter.Import(document, sheetPrimitive);
				}
			}
		}

		private void ImportSheetParameters(DrawingDocument document, ISch_Document schDocument) {
			foreach (ISch_Parameter parameter in schDocument.GetParameters()) {
				ParameterImporter.Import(document, parameter);
			}
		}

		private DrawingDocument ImportDocument(ISch_Document schDocument) {
			DrawingDocument document = drawingDocumentFactory.CreateEmptyDocument();
			// The reset comes before the import steps because they write into
			// document.CurrentPage.
			document.ResetCurrentPage();

			ImportMeasurementSystem(document, schDocument);
			ImportSheetProperties(document, schDocument);
			ImportSheetPrimitives(document, schDocument);
			ImportSheetParameters(document, schDocument);

			return document;
		}
	}
}

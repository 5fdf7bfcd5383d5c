/*
 * Turns one schematic label into a TextDocumentItem on the current page, carrying its position,
 * text, color, rotation, alignment, font and bounding rectangle.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Import.Sch;

public class SchLabelImporter : SchPrimitiveImporter
{
    /// <summary>
    /// Each label importer holds its own font importer and reuses it for every label it imports.
    /// </summary>
    private readonly SchFontImporter fontImporter = new SchFontImporter();

	public override void Import(DrawingDocument document, SCH.ISch_GraphicalObject schObject)
	{
		if (!(schObject is SCH.ISch_Label schLabel)) return;
        // The combined justification is split first because the object initializer cannot take out
        // arguments.
        SchAlignmentConverter.ToAlignments(SCH.ISch_LabelHelper.GetState_Justification(schLabel), out var verticalAlignment, out var horizontalAlignment);
		// Rotation passes through two steps: the quarter-turn value becomes an OrthogonalRotation,
		// then RotationHelper turns that into the view's rotation value.
		var label = new TextDocumentItem(document)
        {
            Location = SchCoordsConverter.ToInternal(SCH.ISch_GraphicalObjectHelper.GetState_Location(schLabel)),
            Text = schLabel.GetState_Text(),
            Color = SchColorConverter.ToInternal(SCH.ISch_GraphicalObjectHelper.GetState_Color(schLabel)),
            Rotation = RotationHelper.GetViewRotationValue(SchRotationConverter.ToInternal(SCH.ISch_LabelHelper.GetState_Orientation(schLabel))),
            VerticalAlignment = verticalAlignment,
            HorizontalAlignment = horizontalAlignment,
            Font = fontImporter.ImportFontById(schLabel.GetState_FontId()),
            Rect = SchCoordsConverter.ToInternal(SCH.ISch_GraphicalObjectHelper.BoundingRectangle(schLabel)),
        };
        document.CurrentPage.Items.Add(label);
    }
}

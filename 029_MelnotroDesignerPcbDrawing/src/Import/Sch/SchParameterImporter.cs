/*
 * Copies one schematic parameter's name and text into a new DrawingDocumentParameter appended to
 * the document's parameter list.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using SCH;

namespace Melnotro.Designer.PcbDrawing.Import.Sch {
	public class SchParameterImporter {
		public void Import(DrawingDocument document, ISch_Parameter schParameter) {
			DrawingDocumentParameter parameter = new DrawingDocumentParameter {
				Name = schParameter.GetState_Name(),
				Value = schParameter.GetState_Text()
			};
			document.Parameters.Add(parameter);
		}
	}
}

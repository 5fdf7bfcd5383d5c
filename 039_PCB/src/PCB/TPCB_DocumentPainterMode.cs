/*
 * Three painter modes numbered 0 to 2, defaulting to eDocumentPainterMode_Selectable.
 */
namespace PCB
{
	public enum TPCB_DocumentPainterMode
	{
		 eDocumentPainterMode_Selectable,
		 eDocumentPainterMode_2D,
		 eDocumentPainterMode_3D
	}
}

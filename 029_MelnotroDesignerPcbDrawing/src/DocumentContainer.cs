/*
 * Wraps a DXP document so that its display text is the result of DM_FileName, or "[Empty]" when no
 * document is set.
 */
namespace Melnotro.Designer.PcbDrawing
{
    public class DocumentContainer
    {
        private const string EmptyDocumentCaption = "[Empty]";
        public DXP.IDXPDocument Document { get; set; }

        public override string ToString()
        {
            if (Document == null)
            {
                return EmptyDocumentCaption;
            }

            return Document.DM_FileName();
        }
    }
}

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// A note line with the number it has in the document (numbers run on across notes and pages).
    /// </summary>
    public class NumberedNoteElement
    {
        public NoteElementItem Element { get; set; }
        public string Number { get; set; }

        public override string ToString()
        {
            return Number;
        }
    }
}

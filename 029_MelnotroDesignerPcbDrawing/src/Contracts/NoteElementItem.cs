using System;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// One numbered line of a note: its text, the border drawn around its number, the text after
    /// the number (".") and the indent of its first line. Id keeps references to the line (e.g. from
    /// callouts) valid; a clone gets a new Id.
    /// </summary>
    public class NoteElementItem
    {
        public NoteElementItem()
        {
            Id = Guid.NewGuid().ToString();
            Postfix = ".";
        }

        public string Id { get; set; }
        public string Text { get; set; }
        public ReferenceBorderStyle BorderStyle { get; set; }
        public string Postfix { get; set; }
        public double FirstLineIndent { get; set; }

        public NoteElementItem Clone()
        {
            var clone = (NoteElementItem)MemberwiseClone();
            clone.Id = Guid.NewGuid().ToString();
            return clone;
        }
    }
}

using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Adds a line to a note (after the selected line, or at the end) or, with Add false, removes one;
    /// the added line, or the line now at the removed one's place, becomes the selected line. Rollback
    /// puts the same line instance back where it was.
    /// </summary>
    public class NoteAddElementCommand : CommandBase
    {
        private int index;
        private NoteElementItem previousSelection;

        public bool Add { get; set; }

        public NoteDocumentItem Note { get; set; }

        public NoteElementItem Element { get; set; }

        public override void Execute()
        {
            previousSelection = Note.SelectedElement;
            if (Add)
            {
                int selectedIndex = previousSelection == null ? -1 : Note.Elements.IndexOf(previousSelection);
                index = selectedIndex < 0 ? Note.Elements.Count : selectedIndex + 1;
                Note.Elements.Insert(index, Element);
                Select(Element);
            }
            else
            {
                index = Note.Elements.IndexOf(Element);
                if (index < 0)
                {
                    return;
                }

                Note.Elements.RemoveAt(index);
                Select(Note.Elements.Count == 0 ? null : Note.Elements[System.Math.Min(index, Note.Elements.Count - 1)]);
            }
        }

        public override void Rollback()
        {
            if (Add)
            {
                Note.Elements.Remove(Element);
            }
            else if (index >= 0)
            {
                Note.Elements.Insert(index, Element);
            }

            Select(Add ? previousSelection : Element);
        }

        /// <summary>
        /// Selecting again even the same line tells the note's views that its lines changed.
        /// </summary>
        private void Select(NoteElementItem element)
        {
            Note.SelectedElement = null;
            Note.SelectedElement = element;
        }
    }

    /// <summary>
    /// Moves a note line one place up or (Down) down; nothing happens at the end it would leave.
    /// </summary>
    public class NoteMoveElementCommand : CommandBase
    {
        private int fromIndex = -1;
        private int toIndex = -1;

        public bool Down { get; set; }

        public NoteDocumentItem Note { get; set; }

        public NoteElementItem Element { get; set; }

        public override void Execute()
        {
            fromIndex = Note.Elements.IndexOf(Element);
            toIndex = fromIndex + (Down ? 1 : -1);
            if (fromIndex < 0 || toIndex < 0 || toIndex >= Note.Elements.Count)
            {
                fromIndex = toIndex = -1;
                return;
            }

            Swap(fromIndex, toIndex);
        }

        public override void Rollback()
        {
            if (fromIndex >= 0)
            {
                Swap(toIndex, fromIndex);
            }
        }

        private void Swap(int from, int to)
        {
            var element = Note.Elements[from];
            Note.Elements.RemoveAt(from);
            Note.Elements.Insert(to, element);
            Note.SelectedElement = null;
            Note.SelectedElement = element;
        }
    }
}

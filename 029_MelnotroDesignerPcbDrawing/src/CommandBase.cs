/*
 * Base for undoable commands: subclasses apply a change to the attached DrawingDocument in Execute
 * and undo it in Rollback, and the document may be set after construction.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    public abstract class CommandBase : ICommand
    {
        protected CommandBase(DrawingDocument document)
        {
            Document = document;
        }

        protected CommandBase()
        {
        }

        public DrawingDocument Document
        {
            get;
            set;
        }

        public abstract void Execute();

        public abstract void Rollback();
    }
}

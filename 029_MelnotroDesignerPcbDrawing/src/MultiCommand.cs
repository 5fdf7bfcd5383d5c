using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// The commands of one transaction as one undo step. Execute runs them in order; Rollback
    /// undoes them last first, or in their own order when ReverseRollbackOrder is set. With
    /// NeedUpdate and a UI, the document is drawn once after the whole group instead of after
    /// each command.
    /// </summary>
    internal class MultiCommand : CommandBase
    {
        [Import(AllowDefault = true)]
        private IComponentCompositionService componentCompositionService = null;

        private bool composed;

        public ICommand[] Commands { get; set; } = new ICommand[0];

        public bool ReverseRollbackOrder { get; set; }

        public bool NeedUpdate { get; set; }

        public IDrawingDocumentUI DrawingDocumentUI { get; set; }

        public override void Execute()
        {
            // The grouped commands were queued without composition; they get their imports once,
            // before their first run.
            if (!composed && componentCompositionService != null)
            {
                foreach (var command in Commands)
                {
                    componentCompositionService.SatisfyImportsOnce(command);
                }
            }
            composed = true;

            RunWithUpdate(() =>
            {
                foreach (var command in Commands)
                {
                    command.Execute();
                }
            });
        }

        public override void Rollback()
        {
            var order = ReverseRollbackOrder ? Commands : Commands.Reverse().ToArray();
            RunWithUpdate(() =>
            {
                foreach (var command in order)
                {
                    command.Rollback();
                }
            });
        }

        private void RunWithUpdate(System.Action action)
        {
            var ui = NeedUpdate ? DrawingDocumentUI : null;
            ui?.SuspendDocumentRendering();
            try
            {
                action();
            }
            finally
            {
                ui?.ResumeDocumentRendering();
            }
        }
    }
}

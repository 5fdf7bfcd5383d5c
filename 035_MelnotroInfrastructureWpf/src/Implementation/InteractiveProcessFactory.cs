using System;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Interactivity;
using Melnotro.Infrastructure.Interactivity.Choice;
using Melnotro.Infrastructure.Interactivity.Confirmation;
using Melnotro.Infrastructure.Interactivity.FileDialogs;
using Melnotro.Infrastructure.Wpf.Interactivity.Choice;
using Melnotro.Infrastructure.Wpf.Interactivity.Confirmation;
using Melnotro.Infrastructure.Wpf.Interactivity.FileDialogs;

namespace Melnotro.Infrastructure.Wpf.Implementation
{
    /// <summary>
    /// Gives the WPF process for each kind of interactive context. The processes resolve their UI
    /// service from the container given here, so their dialogs are owned by that container's window.
    /// </summary>
    public class InteractiveProcessFactory : IInteractiveProcessFactory
    {
        public InteractiveProcessFactory(IDIContainer container)
        {
            Container = container;
        }

        private IDIContainer Container { get; }

        public IInteractiveProcess<TContext> CreateFor<TContext>(TContext context) where TContext : IInteractiveProcessContext
        {
            object process;
            switch ((object)context)
            {
                case FileOpenContext fileOpenContext:
                    process = new FileOpenProcess(fileOpenContext, Container);
                    break;
                case FileSaveContext fileSaveContext:
                    process = new FileSaveProcess(fileSaveContext, Container);
                    break;
                case ChoiceContext choiceContext:
                    process = new ChoiceProcess(choiceContext, Container);
                    break;
                case ConfirmationProcessContext confirmationContext:
                    process = new ConfirmationProcess(confirmationContext, Container);
                    break;
                default:
                    process = null;
                    break;
            }

            // The process is typed by its own context class, so TContext must be that class.
            return process as IInteractiveProcess<TContext>
                ?? throw new NotSupportedException($"No interactive process for context type '{typeof(TContext).FullName}'.");
        }
    }
}

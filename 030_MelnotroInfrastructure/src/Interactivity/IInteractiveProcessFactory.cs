/*
 * Creates the interactive process matching a given context, typed by that context.
 */
namespace Melnotro.Infrastructure.Interactivity
{
    public interface IInteractiveProcessFactory
    {
        IInteractiveProcess<TContext> CreateFor<TContext>(TContext context) where TContext : IInteractiveProcessContext;
    }
}

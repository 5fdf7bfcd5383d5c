/*
 * A runnable interactive process bound to a context of type TContext.
 */
namespace Melnotro.Infrastructure.Interactivity
{
    public interface IInteractiveProcess<TContext> where TContext : IInteractiveProcessContext
    {
        TContext Context { get; }

        void Run();
    }
}

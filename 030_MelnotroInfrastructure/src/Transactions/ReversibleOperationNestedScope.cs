/*
 * A nested scope with a one-way completion flag, read at exit to decide whether to complete.
 */
namespace Melnotro.Infrastructure.Transactions
{
    public class ReversibleOperationNestedScope : NestedScope
    {
        public void Complete()
        {
            this.IsCompleted = true;
        }

        public bool IsCompleted { get; private set; }
        
    }
}

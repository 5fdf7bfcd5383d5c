/*
 * Declares an async counterpart to IQueryProvider.Execute that runs a LINQ expression tree and
 * honours a cancellation token.
 */
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Linq
{
    public interface IAsyncQueryProvider
    {
        Task<TResult> ExecuteAsync<TResult>(Expression expression, System.Threading.CancellationToken cancellationToken);
    }
}

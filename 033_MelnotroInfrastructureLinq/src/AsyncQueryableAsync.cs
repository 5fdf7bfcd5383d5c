namespace Melnotro.Infrastructure.Linq
{
    /// <summary>
    /// Home of async operators over async-enumerable queries. QueryableAsyncHelper.ExecuteAsync
    /// rebuilds a call to an operator declared here over the target provider's own query, as it
    /// does for <see cref="QueryableAsync"/>. No part declares such an operator yet.
    /// </summary>
    public static class AsyncQueryableAsync
    {
    }
}

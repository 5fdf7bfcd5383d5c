/*
 * Checks that a Where query built on the manager is evaluated inside the access callback that the
 * manager was constructed with.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Melnotro.Infrastructure.Linq.Tests
{
    public class QueryableSourceAccessManagerTests
    {
        [Fact]
        public void FilteredQueryOverAPlainSourceIsReadWhileTheSourceIsOpen()
        {
            var open = false;
            // Each item throws unless open is true, so enumerating outside the callback's try
            // block fails instead of yielding 2 and 3.
            var items = new[] { 1, 2, 3 }.Select(x => open ? x : throw new System.InvalidOperationException("source closed"));
            var manager = new QueryableSourceAccessManager<int>(async run =>
            {
                open = true;
                try { await run(items.AsQueryable()); }
                finally { open = false; }
            });

            Assert.Equal(new[] { 2, 3 }, manager.Where(x => x > 1).ToList());
        }
    }
}

/*
 * Checks that IncludeHierarchy.FromLambda turns b => b.Top.Part into the paths "Top" and
 * "Top.Part", keeping the intermediate level as well as the full path. Board and Layer exist only
 * to give the lambda a two-step member path.
 */
using System;
using System.Linq.Expressions;
using Xunit;

namespace Melnotro.Infrastructure.Data.Repositories.Tests
{
    public class IncludeHierarchyTests
    {
        public class Board
        {
            public Layer Top { get; set; }
        }

        public class Layer
        {
            public PartData Part { get; set; }
        }

        [Fact]
        public void ALambdaIncludeTwoPropertiesDeepKeepsItsWholePath()
        {
            var includes = new Expression<Func<Board, object>>[] { b => b.Top.Part };

            Assert.Equal(new[] { "Top", "Top.Part" }, IncludeHierarchy.FromLambda(includes).AsStrings());
        }
    }
}

/*
 * Collects small checks on separate utilities, each setting up one object and asserting one
 * behaviour. They cover HashedList key bookkeeping on replace and on duplicate add, and color
 * string parsing. They also cover ListTypeAdapter's result for the generic flag, covariant
 * dictionary and collection views, and property-path lambdas. The last checks cancellation of a
 * queued reader in ReaderWriterLockAsync.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data.Implementation;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Threading;
using Xunit;

namespace Melnotro.Infrastructure.Tests
{
    public class RegressionTests
    {
        private class Base { public string Key; }

        private class Derived : Base { }

        private class Named { public string Name { get; set; } }

        private class Holder { public Named Item { get; set; } }

        [Fact]
        public void HashedListIndexerDropsTheReplacedKey()
        {
            // Keys come from the selector x.Key, so replacing the item at index 0 must move the
            // key from "a" to "b".
            var list = new HashedList<string, Base>(x => x.Key);
            list.Add(new Base { Key = "a" });

            list[0] = new Base { Key = "b" };

            Assert.False(list.ContainsKey("a"));
        }

        [Fact]
        public void HashedListAddOfADuplicateKeyLeavesTheListAsItWas()
        {
            var list = new HashedList<string, Base>(x => x.Key);
            list.Add(new Base { Key = "a" });

            // The duplicate add throws ArgumentException, and the list must still have Count 1
            // afterwards.
            Assert.Throws<ArgumentException>(() => list.Add(new Base { Key = "a" }));
            Assert.Equal(1, list.Count);
        }

        [Fact]
        public void ColorStringWithNonHexDigitsIsRefused()
        {
            // "g" is not a hex digit, so the whole string is refused.
            Assert.False(ColorConverter.TryConvertFromString("#12345g", out _));
        }

        [Fact]
        public void ArgbStringOfSixDigitsKeepsItsChannels()
        {
            // With six digits, the three pairs become the first three arguments of Color8 in
            // order, and the fourth is 0xff.
            Assert.True(ColorConverter.TryConvertFromARGBString("#112233", out var color));
            Assert.Equal(new Color8(0x11, 0x22, 0x33, 0xff), color);
        }

        [Fact]
        public void ListTypeAdapterHonoursTheGenericPreferenceAfterANonGenericCall()
        {
            // The first call passes no flag and its result is discarded. The second call, with
            // true, must still report IList<Holder>.
            ListTypeAdapter.TryCreateForType(typeof(List<Holder>));

            Assert.Equal(typeof(IList<Holder>), ListTypeAdapter.TryCreateForType(typeof(List<Holder>), true).ListType);
        }

        [Fact]
        public void DerivedDictionaryYieldsDerivedPairsThroughIEnumerable()
        {
            IDictionary<string, Base> source = new Dictionary<string, Base> { ["a"] = new Derived { Key = "a" } };
            // The Base-valued dictionary is viewed as holding Derived. Enumerating it through the
            // non-generic IEnumerable must still yield KeyValuePair<string, Derived>.
            IEnumerable view = source.AsDerivedDictionary<string, Base, Derived>();

            var enumerator = view.GetEnumerator();

            Assert.True(enumerator.MoveNext());
            Assert.IsType<KeyValuePair<string, Derived>>(enumerator.Current);
        }

        [Fact]
        public void GeneralizedCollectionDoesNotContainABaseValue()
        {
            ICollection<Derived> source = new List<Derived> { new Derived() };

            // The new Base instance is not in the list, and Contains on the generalized view
            // returns false for it.
            Assert.False(source.AsGeneralizedCollection<Derived, Base>().Contains(new Base()));
        }

        [Fact]
        public void PathAfterABracketedPlainPropertyIsResolvedOnThatProperty()
        {
            // The segment "Item[x]" names a plain property with a bracketed part. Name is then
            // read from the Item value, so the compiled lambda returns "n".
            var lambda = typeof(Holder).PathToLambda("Item[x].Name");

            Assert.Equal("n", lambda.Compile().DynamicInvoke(new Holder { Item = new Named { Name = "n" } }));
        }

        [Fact]
        public async Task AReaderCancelledWhileQueuedDoesNotKeepTheLock()
        {
            var rwLock = new ReaderWriterLockAsync();
            var writer = await rwLock.EnterWriteLockAsync();
            var cts = new CancellationTokenSource();
            // The reader is queued behind the writer and cancelled before the writer leaves. It
            // must fail with a cancellation exception and keep no hold, so a new write request
            // completes at once.
            var reader = rwLock.EnterReadLockAsync(cancellationToken: cts.Token);
            cts.Cancel();

            writer.Dispose();
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => reader);

            Assert.True(rwLock.EnterWriteLockAsync().IsCompleted);
        }
    }
}

/*
 * Checks the read-only dictionary adapters, ObservableHashedList and ObservableDictionary. Base
 * and Derived give the adapters a value type and its subtype to convert between.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Extensions;
using Xunit;

namespace Melnotro.Infrastructure.Tests
{
    public class CollectionTests
    {
        private class Base { public string Key; }

        private class Derived : Base { }

        [Fact]
        public void DictionaryAdaptersViewTheSameDataAsOtherTypes()
        {
            var source = new Dictionary<string, Derived> { ["a"] = new Derived { Key = "a" } };

            var readOnly = source.AsReadOnly();
            var general = readOnly.AsGeneralizedReadOnlyDictionary<string, Derived, Base>();
            // This entry is added after the adapters are made yet is seen through them, so they
            // read the source rather than a copy.
            source["b"] = new Derived { Key = "b" };

            Assert.Equal(2, general.Count);
            Assert.Same(source["b"], general["b"]);
            Assert.True(general.TryGetValue("a", out var a) && a.Key == "a");

            // Converts the Base view back to Derived values.
            var back = general.AsDerivedReadOnlyDictionary<string, Base, Derived>();
            Assert.Equal(new[] { "a", "b" }, back.Values.Select(x => x.Key).OrderBy(x => x));
        }

        [Fact]
        public void HashedListKeepsOrderAndKeysAndReportsChanges()
        {
            var list = new ObservableHashedList<string, Base>(x => x.Key);
            var events = new List<string>();
            list.CollectionChanged += (s, e) => events.Add(e.Action.ToString());
            list.Add(new Base { Key = "x" });
            list.Add(new Base { Key = "y" });

            // The key x is already present, so AddOrReplace reports true and raises Replace rather
            // than a third Add.
            Assert.True(list.AddOrReplace(new Base { Key = "x" }));
            // y keeps index 1, so replacing x did not move it.
            Assert.Equal(1, list.IndexByKey("y"));
            Assert.True(list.RemoveByKey("x"));
            Assert.Equal(new[] { "Add", "Add", "Replace", "Remove" }, events);

            IReadOnlyHashedList<string, Base> view = list;
            var derivedView = view.AsGeneralizedReadOnlyHashedList<string, Base, object>();
            // With x removed, y has moved to index 0.
            Assert.Same(list[0], derivedView.GetByKey("y"));
        }

        [Fact]
        public void ObservableDictionaryRaisesIndexerNameOnReplace()
        {
            // The initializer runs before the handler is attached, so its change is not recorded.
            var dictionary = new ObservableDictionary<string, int> { ["k"] = 1 };
            var changed = new List<string>();
            dictionary.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            // Setting the same value 1 raises nothing, while changing it to 2 raises "[k]".
            dictionary["k"] = 1;
            dictionary["k"] = 2;

            Assert.Equal(new[] { "[k]" }, changed);
            // PropertyIsIndexer reads the key back out of the bracketed name.
            Assert.True("[k]".PropertyIsIndexer(out var key) && key == "k");
        }
    }
}

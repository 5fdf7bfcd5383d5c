/*
 * Keeps component references keyed by their Id in an observable hashed list, and compares sets by
 * their ids alone. Cloning puts the same reference objects into a new set.
 */
using System;
using System.Collections.Generic;
using Melnotro.Infrastructure.Collections;
using System.Linq;
using Guid = System.Guid;

namespace Melnotro.Infrastructure.Components
{
    public class ComponentSet : ObservableHashedList<ComponentId, ComponentReference>, ICloneable
    {
        #region Constructor(s)

        public ComponentSet()
            : base(cr => cr.Id)
        {
        }

        #endregion


        #region Methods

        public ComponentSet Clone()
        {
            var clonedComponentSet = new ComponentSet();

            foreach (var componentReference in this)  
                clonedComponentSet.Add(componentReference);        

            return clonedComponentSet;
        }

        public bool ContainsCompatibleComponent(ComponentId componentId)
        {
            // True when any held id compares greater than or equal to the requested one under
            // ComponentId's >= operator.
            return this.Any(cr => cr.Id >= componentId);
        }

        #endregion


        #region Interface Implementations

        public override bool Equals(object obj)
        {
            var other = obj as ComponentSet;
            if (other == null) return false;

            // SequenceEqual is order-sensitive, so two sets are equal only if both dictionaries
            // enumerate the same keys in the same order.
            return Dictionary.Keys.SequenceEqual(other.Dictionary.Keys);
        }

        public override int GetHashCode()
        {
            // XOR of the key hashes ignores order, so sets that are equal under Equals get equal
            // hashes.
            return Dictionary.Keys.Aggregate(0, (hc, cid) => hc ^ cid.GetHashCode());
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}

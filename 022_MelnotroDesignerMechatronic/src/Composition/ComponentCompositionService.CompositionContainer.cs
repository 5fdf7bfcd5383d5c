/*
 * Exposes an imported MEF CompositionContainer through IComponentCompositionService, so callers
 * resolve, create and register parts through one exported service. Resolve throws when no export
 * matches the contract. TryResolve returns default when none matches. Both throw when more than
 * one matches. The registration methods build a CompositionBatch and compose it while holding a
 * lock on the container itself, so concurrent registrations run one at a time. Resolve calls do
 * not take that lock.
 */
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Composition
{
    [Export(typeof(IComponentCompositionService))]
    public sealed class ComponentCompositionService : IComponentCompositionService
    {
        /// <summary>
        /// Filled by MEF when this service is composed. It is null until then, so every member here
        /// needs this service to have been composed first.
        /// </summary>
        [Import] private CompositionContainer compositionContainer;

        #region IComponentCompositionService implementation

        [DebuggerNonUserCode]
        public T Resolve<T>()
        {
            return compositionContainer.GetExportedValue<T>();
        }

        [DebuggerNonUserCode]
        public T Resolve<T>(string contractName)
        {
            return compositionContainer.GetExportedValue<T>(contractName);
        }

        public T TryResolve<T>()
        {
            return compositionContainer.GetExportedValueOrDefault<T>();
        }

        public T TryResolve<T>(String contractName)
        {
            return compositionContainer.GetExportedValueOrDefault<T>(contractName);
        }

        public IComponentScope<T> Create<T>() where T : class
        {
            // GetExport returns a lazy export, so the part is not created until its Value is read.
            // GetExport throws unless exactly one export matches T.
            return new ComponentScope<T>(compositionContainer.GetExport<T>(), compositionContainer);
        }
        
        public void ComposeParts(object component)
        {
            lock (compositionContainer)
            {
                CompositionBatch batch = new CompositionBatch();
                // Adding the object as a part satisfies its imports and publishes its exports, and
                // both stay in the container for later resolves.
                batch.AddPart(component);
                compositionContainer.Compose(batch);
            }
        }

        public void SatisfyImportsOnce(object component)
        {
            // Fills the component's imports once without adding it to the container, so none of
            // its exports become resolvable.
            compositionContainer.SatisfyImportsOnce(component);
        }

        public T[] ResolveAll<T>()
        {
            // ToArray reads every export at once, creating an instance of each matching part that
            // does not exist yet.
            return compositionContainer.GetExportedValues<T>().ToArray();
        }

        [DebuggerNonUserCode]
        public void RegisterComponent<T>(T instance)
        {
            lock (compositionContainer)
            {
                CompositionBatch batch = new CompositionBatch();
                // The value is published under the contract derived from the static type T, not
                // from the instance's runtime type.
                batch.AddExportedValue(instance);
                compositionContainer.Compose(batch);
            }
        }

        private void RegisterComponent(Type type)
        {
            // Builds an attributed part definition from the type's MEF attributes. The container
            // creates the actual instance when something imports it.
            var definition = AttributedModelServices.CreatePartDefinition(type, null);

            CompositionBatch batch = new CompositionBatch();
            batch.AddPart(definition.CreatePart());

            // Only Compose is serialized; the batch is built before the lock is taken.
            lock (compositionContainer)
            {
                compositionContainer.Compose(batch);
            }
        }

        public void RegisterComponent<T>()
        {
            RegisterComponent(typeof(T));
        }

        #endregion
    }
}

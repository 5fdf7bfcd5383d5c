// The module's MEF container wrapper: its catalog holds only this assembly, so the export stands here; same as 019's (LayerStackManager) one, in this module's namespaces.
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.Linq;

using Melnotro.Designer.EdmdCollaboration.Interfaces.Composition;

namespace Melnotro.Designer.EdmdCollaboration.Composition
{
    /// <summary>
    /// Exported to MEF as the module's IComponentCompositionService. The container it wraps arrives
    /// through the field import below, so the container has to be available as an export itself for
    /// this part to compose.
    /// </summary>
    [Export(typeof(IComponentCompositionService))]
    internal sealed class ComponentCompositionService : IComponentCompositionService
    #pragma warning disable 649
    {
        [Import]
        private CompositionContainer compositionContainer;
    #pragma warning restore 649

        [DebuggerNonUserCode]
        public T Resolve<T>()
        {
            // GetExportedValue throws when no export, or more than one, matches the contract. The
            // TryResolve overloads below return default(T) when none match, but still throw on
            // more than one.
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

        public T TryResolve<T>(string contractName)
        {
            return compositionContainer.GetExportedValueOrDefault<T>(contractName);
        }

        public IComponentScope<T> Create<T>() where T : class
        {
            // GetExport returns a Lazy, so the part is created only on the first read of the
            // scope's Value. Disposing the scope hands the export back through ReleaseExport.
            var export = compositionContainer.GetExport<T>();
            return new ComponentScope<T>(export, compositionContainer);
        }

        public void ComposeParts(object component)
        {
            // The lock serialises the calls that add parts or values to the container with each
            // other. The resolve calls do not take it.
            lock (compositionContainer)
            {
                compositionContainer.ComposeParts(component);
            }
        }

        public void SatisfyImportsOnce(object component)
        {
            // SatisfyImportsOnce fills the component's imports without adding the component to the
            // container. ComposeParts, by contrast, also registers it and its exports.
            compositionContainer.SatisfyImportsOnce(component);
        }

        public T[] ResolveAll<T>()
        {
            return compositionContainer.GetExportedValues<T>().ToArray();
        }

        [DebuggerNonUserCode]
        public void RegisterComponent<T>(T instance)
        {
            lock (compositionContainer)
            {
                compositionContainer.ComposeExportedValue(instance);
            }
        }

        private void RegisterComponent(Type type)
        {
            var batch = new CompositionBatch();
            // The part definition is read from the type's own attributes, so its Export and Import
            // attributes decide the contracts it joins. The container creates the instance when
            // the batch is composed.
            var definition = AttributedModelServices.CreatePartDefinition(type, null);
            batch.AddPart(definition.CreatePart());

            lock (compositionContainer)
            {
                compositionContainer.Compose(batch);
            }
        }

        public void RegisterComponent<T>()
        {
            RegisterComponent(typeof(T));
        }
    }
}

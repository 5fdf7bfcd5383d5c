using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing;

/// <summary>
/// The module's composition service over the container DrawingServerModule.Compose builds (which
/// exports itself as CompositionContainer): parts resolve, create and register components without
/// depending on MEF types. Resolve(Type) serves the XAML IoCResolver markup extension.
/// </summary>
[Export(typeof(IComponentCompositionService))]
internal sealed class ComponentCompositionService : IComponentCompositionService
{
#pragma warning disable 649
    [Import]
    private CompositionContainer compositionContainer;
#pragma warning restore 649

    [DebuggerNonUserCode]
    public T Resolve<T>()
    {
        // Throws unless exactly one export matches; the TryResolve methods return the default
        // value instead.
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

    [DebuggerNonUserCode]
    public object Resolve(Type typeObject)
    {
        return Resolve(typeObject, AttributedModelServices.GetContractName(typeObject));
    }

    /// <summary>
    /// Exactly one export of the contract must match, as for Resolve&lt;T&gt;.
    /// </summary>
    [DebuggerNonUserCode]
    public object Resolve(Type typeObject, string contractName)
    {
        return compositionContainer.GetExports(typeObject, null, contractName).Single().Value;
    }

    public T[] ResolveAll<T>()
    {
        return compositionContainer.GetExportedValues<T>().ToArray();
    }

    public IComponentScope<T> Create<T>() where T : class
    {
        return new ComponentScope<T>(compositionContainer.GetExport<T>(), compositionContainer);
    }

    public void ComposeParts(object component)
    {
        // Changes to the container are made under its lock; resolves do not take it.
        lock (compositionContainer)
        {
            compositionContainer.ComposeParts(component);
        }
    }

    public void SatisfyImportsOnce(object component)
    {
        compositionContainer.SatisfyImportsOnce(component);
    }

    [DebuggerNonUserCode]
    public void RegisterComponent<T>(T instance)
    {
        lock (compositionContainer)
        {
            compositionContainer.ComposeExportedValue(instance);
        }
    }

    public void RegisterComponent<T>()
    {
        // A part built from the type's attributes is added to the container at run time.
        var batch = new CompositionBatch();
        batch.AddPart(AttributedModelServices.CreatePartDefinition(typeof(T), null).CreatePart());
        lock (compositionContainer)
        {
            compositionContainer.Compose(batch);
        }
    }

    /// <summary>
    /// Ties one export's lifetime to a using block: disposing releases the export, which disposes a
    /// non-shared part made for it.
    /// </summary>
    private sealed class ComponentScope<T> : IComponentScope<T> where T : class
    {
        private readonly Lazy<T> export;
        private readonly CompositionContainer container;

        public ComponentScope(Lazy<T> export, CompositionContainer container)
        {
            this.export = export;
            this.container = container;
        }

        public T Value => export.Value;

        public void Dispose()
        {
            container.ReleaseExport(export);
        }
    }
}

using System;
using System.ComponentModel.Composition.Hosting;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;

namespace Melnotro.Designer.Mechatronic.Composition
{
    /// <summary>
    /// Ties one export's lifetime to a using block: the part is created on first access to Value
    /// and released from the container on Dispose.
    /// </summary>
    internal sealed class ComponentScope<T> : IComponentScope<T>
        where T : class
    {
        private readonly Lazy<T> export;
        private readonly CompositionContainer container;

        public ComponentScope(Lazy<T> export, CompositionContainer container)
        {
            this.export = export;
            this.container = container;
        }

        public T Value
        {
            get { return export.Value; }
        }

        public void Dispose()
        {
            container.ReleaseExport(export);
        }
    }
}

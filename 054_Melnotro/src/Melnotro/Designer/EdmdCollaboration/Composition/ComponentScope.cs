// The module's MEF container wrapper: its catalog holds only this assembly, so the export stands here; same as 019's (LayerStackManager) one, in this module's namespaces.
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;

using Melnotro.Designer.EdmdCollaboration.Interfaces.Composition;

namespace Melnotro.Designer.EdmdCollaboration.Composition
{
    /// <summary>
    /// Ties one export's lifetime to a using block.
    /// </summary>
    internal sealed class ComponentScope<T> : IComponentScope<T>
        where T : class
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Lazy<T> export;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CompositionContainer container;

        public ComponentScope(Lazy<T> export, CompositionContainer container)
        {
            this.export = export;
            this.container = container;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public T Value
        {
            // The part is created lazily, on first access to Value.
            get { return export.Value; }
        }

        public void Dispose()
        {
            // Releasing an export that was never read does nothing harmful.
            container.ReleaseExport(export);
        }
    }
}

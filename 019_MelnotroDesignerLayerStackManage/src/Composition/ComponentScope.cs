/*
 * Pairs a lazily created export with the container that supplied it: the part is created on first
 * read of Value and released by Dispose.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;

using Melnotro.Designer.LayerStackManager.Interfaces.Composition;

namespace Melnotro.Designer.LayerStackManager.Composition
{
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
            get { return export.Value; }
        }

        /// <summary>
        /// ReleaseExport lets the container dispose a non-shared part and its non-shared
        /// dependencies, so the object from Value may be unusable afterwards.
        /// </summary>
        public void Dispose()
        {
            container.ReleaseExport(export);
        }
    }
}

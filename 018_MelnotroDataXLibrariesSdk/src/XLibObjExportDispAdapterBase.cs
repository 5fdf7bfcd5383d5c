using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataTypes;
using Melnotro.Infrastructure.Adapters;

namespace Melnotro.Data.XLibraries.Sdk
{
    /// <summary>
    /// The IDE0060 suppression keeps constructor parameters in the shape the adapter factory
    /// expects, even where a derived adapter ignores some of them.
    /// </summary>
    [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Specification")]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ComVisible(true)]
    public abstract class XLibObjExportDispAdapterBase : ExportDispAdapterBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="XLibObjExportDispAdapterBase"/> class.
        /// </summary>
        /// <param name="sourceObject">The source object.</param>
        /// <param name="sourceType">Type of the source.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="adapterFactory">The adapter factory.</param>
        /// <param name="resolutionContext">The resolution context.</param>
        protected XLibObjExportDispAdapterBase(object sourceObject, Type sourceType, Type targetType, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(sourceObject, sourceType, targetType, adapterFactory, resolutionContext)
        { }
    }
}

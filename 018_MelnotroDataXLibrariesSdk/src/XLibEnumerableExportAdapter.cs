/*
 * Exposes any IEnumerable to COM late-bound callers as an indexed read-only list. Nothing is
 * buffered: count and item lookups enumerate the wrapped sequence again on every call, so a
 * sequence that yields differently per pass can give a count and items that disagree.
 */
using System;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;

using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataTypes;
using Melnotro.Infrastructure.Adapters;

using EDP;

namespace Melnotro.Data.XLibraries.Sdk
{
    [Adapter(typeof(IEnumerable), typeof(IXLibReadOnlyList), AdapterKind.ExportDispatch)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ComVisible(true)]
    public class XLibEnumerableExportAdapter : XLibObjExportDispAdapterBase, IXLibReadOnlyList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="XLibEnumerableExportAdapter"/> class.
        /// </summary>
        /// <param name="source">Instance to be adapted.</param>
        public XLibEnumerableExportAdapter(IEnumerable source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, typeof(IEnumerable), typeof(IXLibReadOnlyList), adapterFactory, resolutionContext) { }

        /// <summary>
        /// Gets the target object.
        /// </summary>
        /// <value>The target object.</value>
        protected override object TargetObjectImpl => this;

        protected IEnumerable SourceObject => (IEnumerable)base.SourceObject;

        [DispId(0x0007FABF)]
        public int GetCount()
        {
            // Counts by walking the whole sequence; for example, three items means three steps on
            // each call.
            return SourceObject.Cast<object>().Count();
        }

        [DispId(0x0007FAC0)]
        public object Internal_GetItem(int argIndex)
        {
            // Skip(argIndex).FirstOrDefault(): index 1 of [a, b, c] gives b, an index past the end
            // gives null, and a negative index skips nothing and gives a. The item is then
            // exported as an IXLibValue.
            return (IXLibObject)base.AdapterFactory.ExportObject(
                SourceObject.Cast<object>().Skip(argIndex).FirstOrDefault(),
                typeof(object),
                typeof(IXLibValue),
                ResolutionContext);
        }
    }
}

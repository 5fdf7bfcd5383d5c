/*
 * Lets COM late-bound clients read an LString, a set of per-culture strings, through
 * EDP.IXLibLString. Clients walk it by index: GetCount gives the number of cultures, GetCulture(i)
 * for i from 0 to Count-1 gives each culture key, and GetValue or ContainsCulture look up by that
 * key.
 */
using System.Linq;
using System.Runtime.InteropServices;

using Melnotro.Infrastructure.Adapters;

namespace Melnotro.Data.XLibraries.Sdk
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [Adapter(typeof(Infrastructure.Globalization.LString), typeof(EDP.IXLibLString), AdapterKind.ExportDispatch)]
    public class XLibLStringExportAdapter :
        XLibObjExportDispAdapterBase,
        EDP.IXLibLString
    {
        public XLibLStringExportAdapter (
            Infrastructure.Globalization.LString source,
            IAdapterFactory adapterFactory,
            object resolutionContext = null)
            : base(source, typeof(Infrastructure.Globalization.LString), typeof(EDP.IXLibLString), adapterFactory, resolutionContext)
        {
        }

        protected override object TargetObjectImpl => this;

        protected Infrastructure.Globalization.LString SourceObject => (Infrastructure.Globalization.LString)base.SourceObject;

        #region IXLibLString Members

        [DispId(522973)]
        public int GetCount()
        {
            return SourceObject.Count;
        }

        [DispId(522974)]
        public string GetCulture(int argIndex)
        {
            // Each call re-enumerates Keys from the start, so the index follows the key
            // enumeration order. An index at or past Count yields null, and a negative index skips
            // nothing and returns the first key.
            return SourceObject.Keys.Skip(argIndex).FirstOrDefault();
        }

        [DispId(522975)]
        public string GetValue(string argCulture)
        {
            return SourceObject[argCulture];
        }

        [DispId(522976)]
        public bool ContainsCulture(string argCulture)
        {
            return SourceObject.ContainsKey(argCulture);
        }

        [DispId(523009)]
        public string ToDisplayString()
        {
            return SourceObject.ToString();
        }

        #endregion
    }
}

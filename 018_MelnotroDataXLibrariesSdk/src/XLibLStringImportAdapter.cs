/*
 * Converts a COM localized string into an LString by copying each culture and its text into a
 * dictionary. The copy happens once, on first access to the target, and that snapshot is returned
 * afterwards, so later changes on the COM side are not seen.
 */
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Adapters;
using Melnotro.Infrastructure.Globalization;
using System;
using System.Collections.Generic;

using SourceObject = EDP.IXLibLString;
using TargetObject = Melnotro.Infrastructure.Globalization.LString;

namespace Melnotro.Data.XLibraries.Sdk
{
    [Adapter(typeof(SourceObject), typeof(TargetObject), AdapterKind.Import)]
    internal class XLibLStringImportAdapter : ImportAdapterBase<SourceObject, TargetObject>
    {
        #region Constructor
        public XLibLStringImportAdapter(SourceObject source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, adapterFactory, resolutionContext)
        {
            // Lazy<T> built from only a factory is thread-safe by default, so concurrent first
            // reads run the import once; an exception thrown by the import is cached and rethrown
            // on later reads.
            targetObject = new Lazy<LString>(ImportTargetObject);
        }
        #endregion

        #region Fields.Private
        private readonly Lazy<LString> targetObject;
        #endregion

        #region Overrides
        protected override TargetObject TargetObjectImpl => targetObject.Value;
        #endregion

        #region Helpers
        private LString ImportTargetObject()
        {
            var dict = new Dictionary<string, string>();

            var count = SourceObject.GetCount();

            for (int i = 0; i < count; ++i)
            {
                var culture = SourceObject.GetCulture(i);
                var value = SourceObject.GetValue(culture);
                // Indexer assignment rather than Add, so if two indices report the same culture
                // the later text wins instead of throwing; a count of zero yields an LString built
                // from an empty dictionary.
                dict[culture] = value;
            }

            return new Infrastructure.Globalization.LString(dict);
        }
        #endregion
    }
}

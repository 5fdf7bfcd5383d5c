/*
 * Rebuilds a .NET value from an XLib value object. The constructor copies the source state into a
 * ValueDto and deserializes it with the default value serializer. The result is fixed for the
 * adapter's lifetime, so later changes to the source are not seen.
 */
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Adapters;
using System;
using EDP;

namespace Melnotro.Data.XLibraries.Sdk
{
    [Adapter(typeof(IXLibValue), typeof(object), AdapterKind.Import)]
    public class XLibValueImportAdapter : ImportAdapterBase<IXLibValue, object>
    {
        public XLibValueImportAdapter(IXLibValue source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, adapterFactory, resolutionContext)
        {
            // Empty, null or "Conversion" in any case maps to a null method. Any other name is
            // parsed ignoring case as an XLibSerializationMethod, and an unknown name throws from
            // Enum.Parse.
            Func<string, XLibSerializationMethod?> convertSerMethod = s => string.IsNullOrEmpty(s) || string.Compare(s, "Conversion", true) == 0 ? null : (XLibSerializationMethod?)Enum.Parse(typeof(XLibSerializationMethod), s, true);
            var dto = new ValueDto
            {
                Type = SourceObject.GetState_TypeName(),
                SerMethod = convertSerMethod(SourceObject.GetState_SerMethod()),
                StrVal = SourceObject.GetState_StrVal(),
                Dimension = SourceObject.GetState_Dimension().ImportDimensionOrNull(),
                DimStdValue = SourceObject.GetState_DimStdValue()
            };
            // Deserialization runs here once, so a bad or unreadable value makes construction
            // itself fail rather than a later read.
            TargetObjectImpl = XLibSerializationHelper.DefaultValueSerializer.Deserialize(dto);
        }

        protected override object TargetObjectImpl { get; }
    }
}

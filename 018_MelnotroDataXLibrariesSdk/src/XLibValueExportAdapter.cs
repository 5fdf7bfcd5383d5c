/*
 * Turns any value into EDP.IXLibValue for COM late-bound clients; the Adapter attribute registers
 * it for object. The constructor serializes the source once with the default value serializer, and
 * the string getters read that ValueDto. The client sees the value's type name, serialization
 * method, string form and any dimension. Lists and entity references are exposed as further
 * adapters through the adapter factory.
 */
using System.Collections;
using System.Runtime.InteropServices;

using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Adapters;

namespace Melnotro.Data.XLibraries.Sdk
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [Adapter(typeof(object), typeof(EDP.IXLibValue), AdapterKind.ExportDispatch)]
    public class XLibValueExportAdapter :
        XLibObjExportDispAdapterBase,
        EDP.IXLibValue
    {
        public XLibValueExportAdapter(
            object source,
            IAdapterFactory adapterFactory,
            object resolutionContext = null)
            : base(source, typeof(object), typeof(EDP.IXLibValue), adapterFactory, resolutionContext)
        {
            // A null source gets an empty ValueDto instead of a serializer call, so the getters
            // read that DTO's defaults.
            ValueDto = SourceObject != null
                ? XLibSerializationHelper.DefaultValueSerializer.Serialize(SourceObject)
                : new ValueDto();
        }

        private ValueDto ValueDto { get; }

        protected override object TargetObjectImpl => this;

        #region IXLibValue Members

        [DispId(522864)]
        public string GetState_TypeName()
        {
            return ValueDto.Type;
        }

        [DispId(522865)]
        public string GetState_SerMethod()
        {
            return ValueDto.SerMethod.ToString();
        }

        [DispId(522866)]
        public string GetState_StrVal()
        {
            return ValueDto.StrVal;
        }

        [DispId(522867)]
        public string GetState_Dimension()
        {
            return ValueDto.Dimension?.ToString();
        }

        [DispId(522868)]
        public double GetState_DimStdValue()
        {
           // A missing standard value is reported as 0.
           return ValueDto.DimStdValue ?? 0;
        }

        #region Internal

        [DispId(522910)]
        public object Internal_GetState_List()
        {
            // Strings are enumerable as characters, so they are excluded and passed as null, like
            // any source that is not enumerable.
            var list = SourceObject as IEnumerable;
            return AdapterFactory.ExportObject<IEnumerable, EDP.IXLibReadOnlyList>(
                list != null && !(SourceObject is string) ? list : null,
                ResolutionContext);
        }

        [DispId(523139)]
        public object Internal_GetState_EntityReference()
        {
            // The as-cast gives null for any source that is not an EntityReference.
            return AdapterFactory.ExportObject<EntityReference, EDP.IXLibEntityReference>(
                SourceObject as EntityReference,
                ResolutionContext);
        }
        #endregion

        #endregion
    }
}

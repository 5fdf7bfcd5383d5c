/*
 * Turns OData entity-set queries into strongly typed requests against the manufacturing service.
 * ByKey overloads narrow a set query to one entity, and the other extension methods hang bound
 * functions and actions off set or single-entity queries. Each method only composes a request. It
 * takes the DataServiceContext and request URI from the query it extends and returns a new query
 * object, and nothing is sent until the caller executes that object. A typical chain runs from a
 * set query, through ByKey, to a single-entity query, and then to a function (parameters in the
 * URI, typed result read back) or an action (parameters in the request body). Every bound
 * operation first checks that its source can still be extended.
 */
namespace Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing
{
    using System;
    using System.Collections.Generic;
    using Microsoft.OData.Client;

    /// <summary>
    /// Holds only static extension methods, so callers can write chains such as a set query
    /// followed by ByKey and then an operation. Operation names are passed as namespace-qualified
    /// strings and appended to the URI as they stand. Nothing in this class checks them against the
    /// service model, so a misspelt name only shows up when the request is executed.
    /// </summary>
    internal static class ExtensionMethods
    {
        /// <summary>
        /// Accepts an arbitrary key dictionary, which covers key names or shapes the typed overload
        /// below does not supply. Serializer.GetKeyString formats the dictionary using the
        /// context's settings, and GetKeyPath appends that key segment to the set's request URI.
        /// The result is then wrapped in the single-entity query type.
        /// </summary>
        public static global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerInfoDtoSingle ByKey(this DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerInfoDto> _source, IDictionary<string, object> _keys)
        {
            // The same context object the set query carries is handed on, so requests built from
            // the returned query go through that context.
            return new global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerInfoDtoSingle(_source.Context, _source.GetKeyPath(Serializer.GetKeyString(_source.Context, _keys)));
        }

        /// <summary>
        /// Typed overload for the common case where the manufacturer-info key is one Guid named Id.
        /// For example, set.ByKey(g) and set.ByKey(new Dictionary&lt;string, object&gt; { { "Id", g
        /// } }) reach identical code and therefore produce the same URI.
        /// </summary>
        public static global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerInfoDtoSingle ByKey(this DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerInfoDto> _source, global::System.Guid id)
        {
            // A one-entry dictionary lets this overload reuse the same formatting path as the
            // dictionary overload. The Guid is boxed into the object-valued entry.
            IDictionary<string, object> _keys = new Dictionary<string, object>
            {
                { "Id", id }
            };
            // Same construction as the dictionary overload, so any change to how keys are turned
            // into paths should be made in both places.
            return new global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerInfoDtoSingle(_source.Context, _source.GetKeyPath(Serializer.GetKeyString(_source.Context, _keys)));
        }

        /// <summary>
        /// Dictionary-key lookup for manufacturers, built exactly like the manufacturer-info
        /// version. Its result is the source type that GetLogo, the avatar and QR-code functions,
        /// and the Set actions further down extend.
        /// </summary>
        public static global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerDtoSingle ByKey(this DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerDto> _source, IDictionary<string, object> _keys)
        {
            return new global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerDtoSingle(_source.Context, _source.GetKeyPath(Serializer.GetKeyString(_source.Context, _keys)));
        }

        /// <summary>
        /// Manufacturers are also keyed by a single Guid named Id.
        /// </summary>
        public static global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerDtoSingle ByKey(this DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerDto> _source, global::System.Guid id)
        {
            IDictionary<string, object> _keys = new Dictionary<string, object>
            {
                { "Id", id }
            };
            return new global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerDtoSingle(_source.Context, _source.GetKeyPath(Serializer.GetKeyString(_source.Context, _keys)));
        }

        /// <summary>
        /// Dictionary-key lookup for orders. The single-order query it returns is the source for
        /// most of the bound functions and actions in this class.
        /// </summary>
        public static global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDtoSingle ByKey(this DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, IDictionary<string, object> _keys)
        {
            return new global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDtoSingle(_source.Context, _source.GetKeyPath(Serializer.GetKeyString(_source.Context, _keys)));
        }

        /// <summary>
        /// Orders use a single Guid key named Id, so this is the usual way to reach one order
        /// before calling a bound operation on it.
        /// </summary>
        public static global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDtoSingle ByKey(this DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::System.Guid id)
        {
            IDictionary<string, object> _keys = new Dictionary<string, object>
            {
                { "Id", id }
            };
            return new global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDtoSingle(_source.Context, _source.GetKeyPath(Serializer.GetKeyString(_source.Context, _keys)));
        }

        /// <summary>
        /// Dictionary-key lookup for invoices. None of the bound operations in this class extend
        /// the resulting single query.
        /// </summary>
        public static global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfInvoiceDtoSingle ByKey(this DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfInvoiceDto> _source, IDictionary<string, object> _keys)
        {
            return new global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfInvoiceDtoSingle(_source.Context, _source.GetKeyPath(Serializer.GetKeyString(_source.Context, _keys)));
        }

        /// <summary>
        /// Invoices are keyed by a single Guid named Id.
        /// </summary>
        public static global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfInvoiceDtoSingle ByKey(this DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfInvoiceDto> _source, global::System.Guid id)
        {
            IDictionary<string, object> _keys = new Dictionary<string, object>
            {
                { "Id", id }
            };
            return new global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfInvoiceDtoSingle(_source.Context, _source.GetKeyPath(Serializer.GetKeyString(_source.Context, _keys)));
        }

        /// <summary>
        /// Dictionary-key lookup for saved delivery addresses. Unlike the Guid-keyed sets above,
        /// their key value is numeric.
        /// </summary>
        public static global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfSavedDeliveryAddressDtoSingle ByKey(this DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfSavedDeliveryAddressDto> _source, IDictionary<string, object> _keys)
        {
            return new global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfSavedDeliveryAddressDtoSingle(_source.Context, _source.GetKeyPath(Serializer.GetKeyString(_source.Context, _keys)));
        }

        /// <summary>
        /// Takes an int because saved delivery addresses use an integer Id. The boxed int goes
        /// through the same GetKeyString call, which formats it as a number, not as a Guid.
        /// </summary>
        public static global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfSavedDeliveryAddressDtoSingle ByKey(this DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfSavedDeliveryAddressDto> _source, int id)
        {
            IDictionary<string, object> _keys = new Dictionary<string, object>
            {
                { "Id", id }
            };
            return new global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfSavedDeliveryAddressDtoSingle(_source.Context, _source.GetKeyPath(Serializer.GetKeyString(_source.Context, _keys)));
        }

        /// <summary>
        /// Dictionary-key lookup for saved company details, whose key is numeric like that of the
        /// saved delivery addresses.
        /// </summary>
        public static global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfSavedCompanyDetailsDtoSingle ByKey(this DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfSavedCompanyDetailsDto> _source, IDictionary<string, object> _keys)
        {
            return new global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfSavedCompanyDetailsDtoSingle(_source.Context, _source.GetKeyPath(Serializer.GetKeyString(_source.Context, _keys)));
        }

        /// <summary>
        /// The int overload mirrors the saved-delivery-address one. Passing a Guid here would not
        /// compile, because no Guid overload exists for this set.
        /// </summary>
        public static global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfSavedCompanyDetailsDtoSingle ByKey(this DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfSavedCompanyDetailsDto> _source, int id)
        {
            IDictionary<string, object> _keys = new Dictionary<string, object>
            {
                { "Id", id }
            };
            return new global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfSavedCompanyDetailsDtoSingle(_source.Context, _source.GetKeyPath(Serializer.GetKeyString(_source.Context, _keys)));
        }

        /// <summary>
        /// Dictionary-key lookup for attachments. New attachments come from RegisterStorageUpload
        /// at the end of this class, while this overload addresses existing ones.
        /// </summary>
        public static global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfAttachmentDtoSingle ByKey(this DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfAttachmentDto> _source, IDictionary<string, object> _keys)
        {
            return new global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfAttachmentDtoSingle(_source.Context, _source.GetKeyPath(Serializer.GetKeyString(_source.Context, _keys)));
        }

        /// <summary>
        /// Attachments are keyed by a single Guid named Id.
        /// </summary>
        public static global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfAttachmentDtoSingle ByKey(this DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfAttachmentDto> _source, global::System.Guid id)
        {
            IDictionary<string, object> _keys = new Dictionary<string, object>
            {
                { "Id", id }
            };
            return new global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfAttachmentDtoSingle(_source.Context, _source.GetKeyPath(Serializer.GetKeyString(_source.Context, _keys)));
        }

        /// <summary>
        /// Dictionary-key lookup for task states. The resulting single query is what the second
        /// Cancel overload extends.
        /// </summary>
        public static global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfTaskStateDtoSingle ByKey(this DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfTaskStateDto> _source, IDictionary<string, object> _keys)
        {
            return new global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfTaskStateDtoSingle(_source.Context, _source.GetKeyPath(Serializer.GetKeyString(_source.Context, _keys)));
        }

        /// <summary>
        /// Task states are keyed by a Guid named TaskId, not Id.
        /// </summary>
        public static global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfTaskStateDtoSingle ByKey(this DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfTaskStateDto> _source, global::System.Guid taskId)
        {
            // This entry name differs from the Id that every other typed ByKey overload in this
            // class uses, so it must stay TaskId when the code is edited.
            IDictionary<string, object> _keys = new Dictionary<string, object>
            {
                { "TaskId", taskId }
            };
            return new global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfTaskStateDtoSingle(_source.Context, _source.GetKeyPath(Serializer.GetKeyString(_source.Context, _keys)));
        }

        /// <summary>
        /// Bound function on one manufacturer-info entity that reads back a single package-info
        /// object. Both platform and version go into the function call in the URI.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfClientSideAdapterPackageInfoDto> GetClientSideAdapterPackageInfo(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerInfoDto> _source, string platform, string version)
        {
            // A source that is itself the result of a non-composable function cannot be extended
            // further. The guard stops the method before it builds a URI past such a call.
            if (!_source.IsComposable)
            {
                // Raised before anything is built, so the source query is left as it was and no
                // request exists yet.
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // The false argument marks the new query as non-composable in turn. Chaining another
            // bound operation onto it would therefore fail this same kind of guard. The (object)
            // casts only box the values for UriOperationParameter.
            return _source.CreateFunctionQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfClientSideAdapterPackageInfoDto>("Melnotro.ActiveManufacturing.GetClientSideAdapterPackageInfo", false, new UriOperationParameter("platform", (object)platform), new UriOperationParameter("version", (object)version));
        }

        /// <summary>
        /// Parameterless function that reads one AmfLogoDto for a manufacturer. SetLogo below sends
        /// the same DTO type as an action body.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfLogoDto> GetLogo(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerDto> _source)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // With no parameters, the function call is just the operation name appended to the
            // manufacturer's URI.
            return _source.CreateFunctionQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfLogoDto>("Melnotro.ActiveManufacturing.GetLogo", false);
        }

        /// <summary>
        /// Reads one employee's avatar as AmfMediaContentDto. This is the same type
        /// SetEmployeeAvatar accepts, so a fetched value can be sent back unchanged.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfMediaContentDto> GetEmployeeAvatar(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerDto> _source, global::System.Guid employeeId)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // employeeId is a URI parameter here, whereas the matching Set action carries it in
            // the body.
            return _source.CreateFunctionQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfMediaContentDto>("Melnotro.ActiveManufacturing.GetEmployeeAvatar", false, new UriOperationParameter("employeeId", (object)employeeId));
        }

        /// <summary>
        /// Same shape as GetEmployeeAvatar, but it calls the QR-code function for the given
        /// employee.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfMediaContentDto> GetEmployeeQrCode(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerDto> _source, global::System.Guid employeeId)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return _source.CreateFunctionQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfMediaContentDto>("Melnotro.ActiveManufacturing.GetEmployeeQrCode", false, new UriOperationParameter("employeeId", (object)employeeId));
        }

        /// <summary>
        /// Reads one revision of an order. revision is a required int, and includes is a string
        /// collection passed to the function, so the caller chooses which parts come back.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.Revision_1OfAmfOrderDataDto> GetRevision(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::System.Int32 revision, global::System.Collections.Generic.ICollection<global::System.String> includes)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // CreateFunctionQuerySingle yields a query for one result. Contrast GetHistory below,
            // which builds a collection query for the same result type.
            return _source.CreateFunctionQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.Revision_1OfAmfOrderDataDto>("Melnotro.ActiveManufacturing.GetRevision", false, new UriOperationParameter("revision", (object)revision), new UriOperationParameter("includes", (object)includes));
        }

        /// <summary>
        /// Returns a collection query, so executing it enumerates many revisions instead of one.
        /// sinceRevision is nullable, and its value, null included, is passed to the parameter as
        /// given.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.Revision_1OfAmfOrderDataDto> GetHistory(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::System.Nullable<global::System.Int32> sinceRevision, global::System.Collections.Generic.ICollection<global::System.String> includes)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // CreateFunctionQuery, not the Single variant, is what makes the result enumerable.
            return _source.CreateFunctionQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.Revision_1OfAmfOrderDataDto>("Melnotro.ActiveManufacturing.GetHistory", false, new UriOperationParameter("sinceRevision", (object)sinceRevision), new UriOperationParameter("includes", (object)includes));
        }

        /// <summary>
        /// Date-based counterpart of GetHistory. sinceDate is a nullable DateTimeOffset and is
        /// handed on as given.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.Revision_1OfAmfOrderDataDto> GetHistoryByDate(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::System.Nullable<global::System.DateTimeOffset> sinceDate, global::System.Collections.Generic.ICollection<global::System.String> includes)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Only the parameter name and type differ from GetHistory. The includes collection is
            // passed the same way.
            return _source.CreateFunctionQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.Revision_1OfAmfOrderDataDto>("Melnotro.ActiveManufacturing.GetHistoryByDate", false, new UriOperationParameter("sinceDate", (object)sinceDate), new UriOperationParameter("includes", (object)includes));
        }

        /// <summary>
        /// Collection function listing AmfOrderOperationDto entries for one order. The operation
        /// name string must stay spelled exactly as the method name, because it is sent as it
        /// stands.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderOperationDto> GetAllowedOprations(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return _source.CreateFunctionQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderOperationDto>("Melnotro.ActiveManufacturing.GetAllowedOprations", false);
        }

        /// <summary>
        /// Collection function returning progress details for the whole order. The per-item variant
        /// below adds an orderItemId.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfProgressDetailsDto> GetOrderProgressDetails(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return _source.CreateFunctionQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfProgressDetailsDto>("Melnotro.ActiveManufacturing.GetOrderProgressDetails", false);
        }

        /// <summary>
        /// Narrows the progress query to one item of the order, identified by orderItemId.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfProgressDetailsDto> GetOrderItemProgressDetails(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::System.Guid orderItemId)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // orderItemId goes in the URI, unlike the Add and Update progress actions, which put
            // it in the body.
            return _source.CreateFunctionQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfProgressDetailsDto>("Melnotro.ActiveManufacturing.GetOrderItemProgressDetails", false, new UriOperationParameter("orderItemId", (object)orderItemId));
        }

        /// <summary>
        /// Actions are built directly as DataServiceActionQuery objects. The URI is the source's
        /// URI plus the operation name, added via AppendRequestUri. Parameters are
        /// BodyOperationParameter values, so they are serialized into the request body instead of
        /// the URI.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery SetLogo(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerDto> _source, global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfLogoDto logo)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // The untyped DataServiceActionQuery declares no result type, so callers execute it
            // for its effect only.
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.SetLogo"), new BodyOperationParameter("logo", (object)logo));
        }

        /// <summary>
        /// Sends two body parameters, employeeId and media. The service matches body values by
        /// these names, so the name strings must stay in step with its model.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery SetEmployeeAvatar(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerDto> _source, global::System.Guid employeeId, global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfMediaContentDto media)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // The parameters are listed in the same order as the method arguments.
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.SetEmployeeAvatar"), new BodyOperationParameter("employeeId", (object)employeeId), new BodyOperationParameter("media", (object)media));
        }

        /// <summary>
        /// Same construction as SetEmployeeAvatar, but it targets the QR-code action.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery SetEmployeeQrCode(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerDto> _source, global::System.Guid employeeId, global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfMediaContentDto media)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.SetEmployeeQrCode"), new BodyOperationParameter("employeeId", (object)employeeId), new BodyOperationParameter("media", (object)media));
        }

        /// <summary>
        /// Bound to the order set (a DataServiceQuery, not a Single), so it is called on the set
        /// query without ByKey. It returns one typed AmfDefaultOptionsResponseDto.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfDefaultOptionsResponseDto> RequestDefaultManufacturingOptions(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfDefaultOptionsRequestDto request)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // DataServiceActionQuerySingle fixes the response type to one object, so executing it
            // yields a single value rather than a sequence.
            return new DataServiceActionQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfDefaultOptionsResponseDto>(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.RequestDefaultManufacturingOptions"), new BodyOperationParameter("request", (object)request));
        }

        /// <summary>
        /// Set-bound like the previous action. It sends a validation request and reads back one
        /// AmfValidateOptionsResponseDto.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfValidateOptionsResponseDto> ValidateManufacturingOptions(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfValidateOptionsRequestDto request)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfValidateOptionsResponseDto>(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.ValidateManufacturingOptions"), new BodyOperationParameter("request", (object)request));
        }

        /// <summary>
        /// Set-bound action whose result type is AmfOrderDataDto. That is the type CreateOrder,
        /// UpdateQuote, UpdateOrder and UpdateManufacturingOptions take as their payload.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDataDto> RequestQuote(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfQuoteRequestDto quoteRequest)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // The quoteRequest body parameter carries the whole request DTO as one value.
            return new DataServiceActionQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDataDto>(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.RequestQuote"), new BodyOperationParameter("quoteRequest", (object)quoteRequest));
        }

        /// <summary>
        /// Set-bound action that sends a quote plus a collection of EntityDto creation options.
        /// Because it is untyped, nothing is read back from executing it.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery CreateOrder(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDataDto quote, global::System.Collections.Generic.ICollection<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.EntityDto> creationOptions)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Both values go in the body under the names quote and creationOptions.
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.CreateOrder"), new BodyOperationParameter("quote", (object)quote), new BodyOperationParameter("creationOptions", (object)creationOptions));
        }

        /// <summary>
        /// Bound to one order rather than the set. It sends a replacement quote for that order.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery UpdateQuote(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDataDto quote)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.UpdateQuote"), new BodyOperationParameter("quote", (object)quote));
        }

        /// <summary>
        /// Sends two booleans in the body and reads back a single Guid value.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuerySingle<global::System.Guid> BeginSendOrder(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::System.Boolean includeSrc, global::System.Boolean includeFab)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // The Guid result type means the response is read as one primitive value, not an
            // entity.
            return new DataServiceActionQuerySingle<global::System.Guid>(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.BeginSendOrder"), new BodyOperationParameter("includeSrc", (object)includeSrc), new BodyOperationParameter("includeFab", (object)includeFab));
        }

        /// <summary>
        /// Item-level counterpart of BeginSendOrder. It takes one itemId and also reads back a
        /// Guid.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuerySingle<global::System.Guid> BeginSendBomItem(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::System.Guid itemId)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuerySingle<global::System.Guid>(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.BeginSendBomItem"), new BodyOperationParameter("itemId", (object)itemId));
        }

        /// <summary>
        /// Sends itemId for one item of the order and expects no result.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery RequestItemReview(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::System.Guid itemId)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.RequestItemReview"), new BodyOperationParameter("itemId", (object)itemId));
        }

        /// <summary>
        /// Same shape as RequestItemReview, with a different action name.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery AcceptItemReview(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::System.Guid itemId)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.AcceptItemReview"), new BodyOperationParameter("itemId", (object)itemId));
        }

        /// <summary>
        /// Same shape again, for the reject action.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery RejectItemReview(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::System.Guid itemId)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.RejectItemReview"), new BodyOperationParameter("itemId", (object)itemId));
        }

        /// <summary>
        /// Sends a full AmfOrderDataDto under the body name order, not quote.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery UpdateOrder(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDataDto order)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.UpdateOrder"), new BodyOperationParameter("order", (object)order));
        }

        /// <summary>
        /// Adds order-level progress details from one AmfProgressDetailsDto.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery AddOrderProgressDetails(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfProgressDetailsDto progressDetails)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.AddOrderProgressDetails"), new BodyOperationParameter("progressDetails", (object)progressDetails));
        }

        /// <summary>
        /// Item-level variant that adds orderItemId to the body alongside the progress details.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery AddOrderItemProgressDetails(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::System.Guid orderItemId, global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfProgressDetailsDto progressDetails)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.AddOrderItemProgressDetails"), new BodyOperationParameter("orderItemId", (object)orderItemId), new BodyOperationParameter("progressDetails", (object)progressDetails));
        }

        /// <summary>
        /// Takes a state string and a collection of progress details. The state value is sent as it
        /// stands, with no checking here.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery UpdateOrderProgressDetails(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::System.String state, global::System.Collections.Generic.ICollection<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfProgressDetailsDto> progressDetails)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.UpdateOrderProgressDetails"), new BodyOperationParameter("state", (object)state), new BodyOperationParameter("progressDetails", (object)progressDetails));
        }

        /// <summary>
        /// Item-level variant with three body parameters: orderItemId, state and progressDetails.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery UpdateOrderItemProgressDetails(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::System.Guid orderItemId, global::System.String state, global::System.Collections.Generic.ICollection<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfProgressDetailsDto> progressDetails)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.UpdateOrderItemProgressDetails"), new BodyOperationParameter("orderItemId", (object)orderItemId), new BodyOperationParameter("state", (object)state), new BodyOperationParameter("progressDetails", (object)progressDetails));
        }

        /// <summary>
        /// Sends one AmfDeliveryAddressDto for the bound order.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery SetDeliveryAddress(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfDeliveryAddressDto deliveryAddress)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.SetDeliveryAddress"), new BodyOperationParameter("deliveryAddress", (object)deliveryAddress));
        }

        /// <summary>
        /// Sends one AmfCompanyDetailsDto for the bound order.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery SetCompanyDetails(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfCompanyDetailsDto companyDetails)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.SetCompanyDetails"), new BodyOperationParameter("companyDetails", (object)companyDetails));
        }

        /// <summary>
        /// Sends only a Guid choosing the delivery option.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery SetDeliveryOption(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::System.Guid deliveryOptionId)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.SetDeliveryOption"), new BodyOperationParameter("deliveryOptionId", (object)deliveryOptionId));
        }

        /// <summary>
        /// Takes the same two parameters as CreateOrder but is bound to a single existing order
        /// instead of the set.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery UpdateManufacturingOptions(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source, global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDataDto quote, global::System.Collections.Generic.ICollection<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.EntityDto> creationOptions)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.UpdateManufacturingOptions"), new BodyOperationParameter("quote", (object)quote), new BodyOperationParameter("creationOptions", (object)creationOptions));
        }

        /// <summary>
        /// Passes no BodyOperationParameter, so the request names only the bound order in its URI.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery UpdateOrderShippingDetails(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.UpdateOrderShippingDetails"));
        }

        /// <summary>
        /// One of two Cancel overloads that share the operation name. C# picks between them by the
        /// source type, and the bound URI (an order here) tells the service which entity is meant.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery Cancel(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.Cancel"));
        }

        /// <summary>
        /// Task-state Cancel. It is reached through ByKey with a TaskId and has the same action
        /// name and construction as the order version.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery Cancel(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfTaskStateDto> _source)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.Cancel"));
        }

        /// <summary>
        /// Parameterless action on one order.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery Complete(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.Complete"));
        }

        /// <summary>
        /// Parameterless action on one order.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery Archive(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.Archive"));
        }

        /// <summary>
        /// A bound action named Delete, sent on the order's URI. It does not use the context's
        /// DeleteObject call.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuery Delete(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfOrderDto> _source)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.Delete"));
        }

        /// <summary>
        /// Bound to the attachment set and returns the resulting AmfAttachmentDto. It takes an
        /// attachment kind and storage path plus four nullable ids, one each for manufacturer,
        /// invoice, order and order item.
        /// </summary>
        public static global::Microsoft.OData.Client.DataServiceActionQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfAttachmentDto> RegisterStorageUpload(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfAttachmentDto> _source, global::System.String attachmentKind, global::System.String storagePath, global::System.Nullable<global::System.Guid> manufacturerId, global::System.Nullable<global::System.Guid> invoiceId, global::System.Nullable<global::System.Guid> orderId, global::System.Nullable<global::System.Guid> orderItemId)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Each of the six parameters is passed to the constructor whether or not it is null,
            // so which ids to fill in is left to the caller.
            return new DataServiceActionQuerySingle<global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfAttachmentDto>(_source.Context, _source.AppendRequestUri("Melnotro.ActiveManufacturing.RegisterStorageUpload"), new BodyOperationParameter("attachmentKind", (object)attachmentKind), new BodyOperationParameter("storagePath", (object)storagePath), new BodyOperationParameter("manufacturerId", (object)manufacturerId), new BodyOperationParameter("invoiceId", (object)invoiceId), new BodyOperationParameter("orderId", (object)orderId), new BodyOperationParameter("orderItemId", (object)orderItemId));
        }
    }
}

namespace Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing
{
    /// <summary>
    /// Class representing containing query operations for single  entities.
    /// </summary>
    internal class AmfOrderDtoSingle : Microsoft.OData.Client.DataServiceQuerySingle<AmfOrderDto>
    {
        /// <summary>
        /// Initializes a new AmfOrderDtoSingle object.
        /// </summary>
        public AmfOrderDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path)
            : 
                base(context, path)
        {
        }
        /// <summary>
        /// Initializes a new AmfOrderDtoSingle object.
        /// </summary>
        public AmfOrderDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable)
            : 
                base(context, path, isComposable)
        {
        }
        /// <summary>
        /// Initializes a new AmfOrderDtoSingle object.
        /// </summary>
        public AmfOrderDtoSingle(Microsoft.OData.Client.DataServiceQuerySingle<AmfOrderDto> query)
            : 
                base(query)
        {
        }
    }
}

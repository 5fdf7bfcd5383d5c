using System;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// Order item operations which cannot be discriminated by the item state.
    /// </summary>
    public static class AmfOrderItemOperation
    {
        /// <summary>
        /// Update package operation.
        /// </summary>
        public const String UpdateItemPackage = "UpdateItemPackage";

        /// <summary>
        /// Send to manufacturer operation.
        /// </summary>
        public const String SendItemToManufacturer = "SendItemToManufacturer";

        /// <summary>
        /// Set manufacturer ID operation.
        /// </summary>
        public const String SetManufacturerItemId = "SetManufacturerItemId";

        /// <summary>
        /// Set item price operation.
        /// </summary>
        public const String SetItemPrice = "SetItemPrice";

        /// <summary>
        /// Accept order item.
        /// </summary>
        public const String AcceptItem = "AcceptItem";

        /// <summary>
        /// Reject order item.
        /// </summary>
        public const String RejectItem = "RejectItem";

        /// <summary>
        /// Start item fabrication.
        /// </summary>
        public const String StartItemFabrication = "StartItemFabrication";

        /// <summary>
        /// Request item review.
        /// </summary>
        public const String RequestItemReview = "RequestItemReview";

        /// <summary>
        /// Accept item review.
        /// </summary>
        public const String AcceptItemReview = "AcceptItemReview";

        /// <summary>
        /// Reject item review.
        /// </summary>
        public const String RejectItemReview = "RejectItemReview";

        /// <summary>
        /// Finish item fabrication.
        /// </summary>
        public const String FinishItemFabrication = "FinishItemFabrication";

        /// <summary>
        /// Set item progress details.
        /// </summary>
        public const String SetItemProgressDetails = "SetItemProgressDetails";

        /// <summary>
        /// Update item shipping details.
        /// </summary>
        public const String UpdateItemShippingDetails = "UpdateItemShippingDetails";

        /// <summary>
        /// Download item package.
        /// </summary>
        public const String DownloadItemPackage = "DownloadItemPackage";

        /// <summary>
        /// Ship item.
        /// </summary>
        public const String ShipItem = "ShipItem";

        /// <summary>
        /// Complete item.
        /// </summary>
        public const String CompleteItem = "CompleteItem";
    }
}

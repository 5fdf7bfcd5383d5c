using System;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// Valid well known order item states.
    /// </summary>
    public static class AmfOrderItemState
    {
        /// <summary>
        /// Initial item state while package is sent to manufacturer.
        /// Choosing this state immediately sets its state to QUOTE_PENDING until sending is successful.
        /// </summary>
        public const String Init = "Init";

        /// <summary>
        /// Quote Pending - waiting to be sent to manufacturer for a quote.
        /// Note that an item can enter this state even though a quote was sent before, but package was updated before it is accepted by the customer.
        /// </summary>
        public const String QuotePending = "QuotePending";

        /// <summary>
        /// Quote state (continuous waiting for customer to accept).
        /// </summary>
        public const String Quote = "Quote";

        /// <summary>
        /// Created state (the newest package is sent to manufacturer).
        /// It can only reach this state only from '#QUOTE' or '#REVIEW_REJECTED'.
        /// </summary>
        public const String Created = "Created";

        /// <summary>
        /// Sent to manufacturer state (continuous waiting for manufacturer's answer).
        /// </summary>
        public const String Sent = "Sent";

        /// <summary>
        /// State, where manufacturer accepts item (if item price was set before, it's locked now).
        /// </summary>
        public const String Accepted = "Accepted";

        /// <summary>
        /// Ready for fabrication state.
        /// </summary>
        public const String ReadyForFabrication = "ReadyForFabrication";

        /// <summary>
        /// Fabrication review being requested state item gets this state, when customer has a
        /// CAM file available in package and fabrication confirmation is requested.
        /// </summary>
        public const String ReviewRequested = "ReviewRequested";

        /// <summary>
        /// Fabrication review being accepted state.
        /// </summary>
        public const String ReviewAccepted = "ReviewAccepted";

        /// <summary>
        /// Fabrication review rejected state.
        /// </summary>
        public const String ReviewRejected = "ReviewRejected";

        /// <summary>
        /// Fabrication state.
        /// </summary>
        public const String Fabrication = "Fabrication";

        /// <summary>
        /// Ready for shipping state (package is finished and can be picked up).
        /// </summary>
        public const String ReadyForShipping = "ReadyForShipping";

        /// <summary>
        /// Shipping state (package was picked up by logistics and is in transit to customer).
        /// </summary>
        public const String Shipping = "Shipping";

        /// <summary>
        /// Item has been delivered and no further issues were reported in the time window.
        /// </summary>
        public const String Completed = "Completed";

        /// <summary>
        /// Something wrong is reported with this item.
        /// </summary>
        public const String Exception = "Exception";

        /// <summary>
        /// Something wrong is reported with the payment.
        /// </summary>
        public const String ExceptionPayment = "ExceptionPayment";

        /// <summary>
        /// Problem is encountered during the refund.
        /// </summary>
        public const String ExceptionRefund = "ExceptionRefund";

        /// <summary>
        /// An item was cancelled. Note that only incomplete items can be cancelled.
        /// </summary>
        public const String Cancelled = "Cancelled";

        /// <summary>
        /// Manufacturer has rejected an item.
        /// </summary>
        public const String Rejected = "Rejected";
    }
}

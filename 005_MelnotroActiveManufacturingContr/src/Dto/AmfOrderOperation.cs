using System;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// Valid well known order operations.
    /// </summary>
    public static class AmfOrderOperation
    {
        /// <summary>
        /// Request quote operation.
        /// </summary>
        public const String RequestQuote = "RequestQuote";

        /// <summary>
        /// Update quote operation.
        /// </summary>
        public const String UpdateQuote = "UpdateQuote";

        /// <summary>
        /// Create order operation.
        /// </summary>
        public const String CreateOrder = "CreateOrder";

        /// <summary>
        /// Set delivery address operation.
        /// </summary>
        public const String SetDeliveryAddress = "SetDeliveryAddress";

        /// <summary>
        /// Set delivery option operation.
        /// </summary>
        public const String SetDeliveryOption = "SetDeliveryOption";

        /// <summary>
        /// Set company details operation.
        /// </summary>
        public const String SetCompanyDetails = "SetCompanyDetails";

        /// <summary>
        /// Update manufacturing options operation.
        /// </summary>
        public const String UpdateManufacturingOptions = "UpdateManufacturingOptions";

        /// <summary>
        /// Send to manufacturer operation.
        /// </summary>
        public const String SendToManufacturer = "SendToManufacturer";

        /// <summary>
        /// Set order price operation.
        /// </summary>
        public const String SetPrice = "SetPrice";

        /// <summary>
        /// Reject order operation.
        /// </summary>
        public const String Reject = "Reject";

        /// <summary>
        /// Cancel order operation.
        /// </summary>
        public const String Cancel = "Cancel";

        /// <summary>
        /// Pay order operation.
        /// </summary>
        public const String Pay = "Pay";

        /// <summary>
        /// Indicate that payment is in progress.
        /// </summary>
        public const String PaymentInProgress = "PaymentInProgress";

        /// <summary>
        /// Acknowledge that payment was completed.
        /// </summary>
        public const String PaymentAcknowledge = "PaymentAcknowledge";

        /// <summary>
        /// Indicate that exception happened during payment.
        /// </summary>
        public const String PaymentException = "PaymentException";

        /// <summary>
        /// Complete order operation.
        /// </summary>
        public const String Complete = "Complete";

        /// <summary>
        /// Set progress details operation.
        /// </summary>
        public const String SetProgressDetails = "SetProgressDetails";

        /// <summary>
        /// Update shipping details operation.
        /// </summary>
        public const String UpdateShippingDetails = "UpdateShippingDetails";

        /// <summary>
        /// Refund order operation.
        /// </summary>
        public const String Refund = "Refund";

        /// <summary>
        /// Archive order operation.
        /// </summary>
        public const String Archive = "Archive";

        /// <summary>
        /// Delete order operation.
        /// </summary>
        public const String Delete = "Delete";
    }
}

using System;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// Valid well known order states.
    /// </summary>
    public static class AmfOrderState
    {
        /// <summary>
        /// Order state is not known, probably this is the first time that the order is sent.
        /// </summary>
        public const String None = "None";

        /// <summary>
        /// Initial order state, while package is sent to manufacturer. Choosing this
        /// state immediately sets order state to QUOTE_PENDING until sending is successful. Not in use.
        /// </summary>
        public const String Init = "Init";

        /// <summary>
        /// Quote Pending - waiting to be sent to manufacturer for a quote. Note that
        /// an order can enter this state even though a quote was sent before, but package was updated before it is accepted by or completed for customer.
        /// </summary>
        public const String QuotePending = "QuotePending";

        /// <summary>
        /// Quote block (waiting for customer to accept order).
        /// </summary>
        public const String Quote = "Quote";

        /// <summary>
        /// SAN is being sent to manufacturer(s).
        /// It can only reach this state from '#QUOTE'.
        /// </summary>
        public const String Created = "Created";

        /// <summary>
        /// Sent to manufacturer block (waiting for manufacturer's answer).
        /// </summary>
        public const String Sent = "Sent";

        /// <summary>
        /// State, where manufacturer accepts order (if order price still he'd to be entered,
        /// it will be locked now).
        /// </summary>
        public const String Accepted = "Accepted";

        /// <summary>
        /// State, where action was taken (CC) and payment process can be initiated.
        /// </summary>
        public const String PaymentInProgress = "PaymentInProgress";

        /// <summary>
        /// Ready for manufacturing state (company has authorized payment; e.g. enough money is in the account
        /// and at least one active manufacturer engaged to run for manufacturing the order is waiting).
        /// </summary>
        public const String ReadyForManufacturing = "ReadyForManufacturing";

        /// <summary>
        /// Manufacturing state. 
        /// </summary>
        public const String Manufacturing = "Manufacturing";

        /// <summary>
        /// Ready for shipping state (all items are finished and can be picked up).
        /// </summary>
        [Obsolete]
        public const String ReadyForShipping = "ReadyForShipping";

        /// <summary>
        /// Shipping state (all items are at least being picked up)
        /// </summary>
        [Obsolete]
        public const String Shipping = "Shipping";

        /// <summary>
        /// Order has been delivered and no further issues were reported in the time window.
        /// </summary>
        public const String Completed = "Completed";

        /// <summary>
        /// Something wrong with the items are reported.
        /// </summary>
        public const String Exception = "Exception";

        /// <summary>
        /// Something wrong with the payment is reported.
        /// </summary>
        public const String ExceptionPayment = "ExceptionPayment";

        /// <summary>
        /// Problem is encountered during the refund.
        /// </summary>
        public const String ExceptionRefund = "ExceptionRefund";

        /// <summary>
        /// An order was cancelled. Note that only incomplete orders can be cancelled.
        /// </summary>
        public const String Cancelled = "Cancelled";

        /// <summary>
        /// Manufacturer has rejected the order.
        /// </summary>
        public const String Rejected = "Rejected";
    }
}

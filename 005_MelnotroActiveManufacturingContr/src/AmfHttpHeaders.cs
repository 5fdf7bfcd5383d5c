using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Melnotro.Infrastructure.Operations;

namespace Melnotro.ActiveManufacturing.Contracts
{
    /// <summary>
    /// Custom HTTP headers used by AMF.
    /// </summary>
    public static class AmfHttpHeaders
    {        
        /// <summary>
        /// Custom HTTP header for transferring AMF external transaction information.
        /// </summary>
        public const string TransactionIdHttpHeader = "X-Amf-Transaction";

        /// <summary>
        /// Custom HTTP header for transferring AMF external unit of work information.
        /// </summary>
        public const string UnitOfWorkIdHttpHeader = "X-Amf-UnitOfWork";

        /// <summary>
        /// Serializes AMF external transaction information into an HTTP header value.
        /// </summary>
        public static string SerializeTransactionHeader(
            AmfExternalTransactionInfo transactionInfo)
        {
            // An empty id is rejected because the parser treats a leading semicolon as a missing
            // header and would return null for it.
            if (string.IsNullOrEmpty(transactionInfo.TransactionId))
            {
                throw new ArgumentException("TransactionId can not be empty", nameof(transactionInfo));
            }

            // The format is "id;timeout", e.g. "t1;00:05:00". A null Timeout still leaves the
            // trailing semicolon, "t1;", which the parser needs to find the id.
            return transactionInfo.TransactionId + ";" +
                transactionInfo.Timeout?.ToString("c", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Deserializes AMF external transaction information from an HTTP header value.
        /// </summary>
        public static AmfExternalTransactionInfo DeserializeTransactionHeader(string s)
        {
            // A null value is handled like an empty one and yields null below.
            s = s ?? string.Empty;

            // The string is split at the last semicolon, so an id that itself contains semicolons
            // is kept whole.
            var semicolon = s.LastIndexOf(';');
            // No separator (-1) or an empty id (0) yields null rather than an exception.
            if (semicolon <= 0)
            {
                return null;
            }

            var result = new AmfExternalTransactionInfo()
            {
                TransactionId = s.Remove(semicolon)
            };
            var possibleTimeout = s.Substring(semicolon + 1);
            TimeSpan timeout;
            // An empty or malformed timeout leaves Timeout null instead of failing the whole
            // header.
            if (!string.IsNullOrEmpty(possibleTimeout) &&
                TimeSpan.TryParseExact(possibleTimeout, "c",
                    CultureInfo.InvariantCulture, out timeout))
            {
                result.Timeout = timeout;
            }

            return result;
        }

        /// <summary>
        /// Serializes AMF external unit of work information into an HTTP header value.
        /// </summary>
        public static string SerializeUnitOfWorkHeader(
            UnitOfWorkInfo unitOfWorkInfo)
        {
            // An empty identifier is rejected before anything is written.
            if (unitOfWorkInfo.UnitOfWorkId == Guid.Empty)
            {
                throw new ArgumentException("UnitOfWorkId can not be empty", nameof(unitOfWorkInfo));
            }

            // Produces e.g. "<guid>;True", because a bool formats as "True" or "False".
            return $"{unitOfWorkInfo.UnitOfWorkId};{unitOfWorkInfo.IsReadOnly.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Deserializes AMF external unit of work information from an HTTP header value.
        /// </summary>
        public static UnitOfWorkInfo DeserializeUnitOfWorkHeader(string s)
        {
            s = s ?? string.Empty;

            var semicolon = s.LastIndexOf(';');
            Guid unitOfWorkId;
            // A missing separator, an empty id or an id that is not a Guid yields null.
            if (semicolon <= 0 || !Guid.TryParse(s.Remove(semicolon), out unitOfWorkId))
            {
                return null;
            }

            // A missing or non-boolean suffix makes the unit of work not read-only.
            var result = new UnitOfWorkInfo()
            {
                UnitOfWorkId = unitOfWorkId,
                IsReadOnly = Boolean.TryParse(s.Substring(semicolon + 1), out var isReadOnly) ? isReadOnly : false
            };
            
            return result;
        }
    }
}

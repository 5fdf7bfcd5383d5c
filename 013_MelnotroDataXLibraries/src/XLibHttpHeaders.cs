/*
 * Names the custom HTTP headers of the XLib protocol and converts transaction and unit-of-work
 * info to and from header text. Both formats are "value;suffix" strings. Serialization writes the
 * suffix after a semicolon, and deserialization splits at the last semicolon, returning null when
 * there is no non-empty prefix.
 */
#region Usings

using System;
using System.Globalization;

#endregion

namespace Melnotro.Data.XLibraries
{
    /// <summary>
    /// Minimalistic type defining names of all XLon server protocol related HTTP request headers.
    /// </summary>
    public static class XLibHttpHeaders
    {
        public const string LibraryIdHttpHeader = "X-Lib-Library";

        public const string WorkspaceIdHttpHeader = "X-Lib-Workspace";

        public const string TransactionIdHttpHeader = "X-Lib-Transaction";

        public const string UnitOfWorkIdHttpHeader = "X-Lib-UnitOfWork";


        public static string SerializeTransactionHeader(ExternalTransactionInfo transactionInfo)
        {
            if (string.IsNullOrEmpty(transactionInfo.TransactionId))
            {
                throw new ArgumentException("TransactionId can not be empty", nameof(transactionInfo));
            }

            // The timeout uses the invariant "c" format, e.g. five minutes gives "id;00:05:00".
            // With no timeout the ?. yields null and the text ends in a bare ';', which
            // deserialization still accepts.
            return transactionInfo.TransactionId + ';' + transactionInfo.Timeout?.ToString("c", CultureInfo.InvariantCulture);
        }

        public static ExternalTransactionInfo DeserializeTransactionHeader(string s)
        {
            s = s ?? string.Empty;

            // A result of -1 (no separator) or 0 (empty id) both lead to null below.
            var pos = s.LastIndexOf(';');

            if (pos <= 0)
            {
                return null;
            }

            var info = new ExternalTransactionInfo
            {
                TransactionId = s.Remove(pos)
            };

            var t = s.Substring(pos + 1);
            // An empty or unparsable timeout leaves Timeout null rather than failing the whole
            // header.
            if (!string.IsNullOrEmpty(t))
            {
                TimeSpan timeout;
                if (TimeSpan.TryParseExact(t, "c", CultureInfo.InvariantCulture, out timeout))
                {
                    info.Timeout = timeout;
                }
            }

            return info;
        }

        public static string SerializeUnitOfWorkHeader(UnitOfWorkInfo unitOfWorkInfo)
        {
            if (unitOfWorkInfo.UnitOfWorkId == Guid.Empty)
            {
                throw new ArgumentException("UnitOfWorkId can not be empty", nameof(unitOfWorkInfo));
            }

            // bool.ToString gives "True" or "False", which bool.TryParse below reads back without
            // regard to case.
            return string.Format("{0};{1}", unitOfWorkInfo.UnitOfWorkId, unitOfWorkInfo.IsReadOnly.ToString(CultureInfo.InvariantCulture));
        }

        public static UnitOfWorkInfo DeserializeUnitOfWorkHeader(string s)
        {
            s = s ?? string.Empty;

            var pos = s.LastIndexOf(';');

            if (pos <= 0)
            {
                return null;
            }

            Guid id;
            // A prefix that is not a valid Guid makes the whole header unusable.
            if (!Guid.TryParse(s.Remove(pos), out id))
            {
                return null;
            }

            bool isReadOnly;

            // An unparsable read-only suffix falls back to false.
            return new UnitOfWorkInfo
            {
                UnitOfWorkId = id, 
                IsReadOnly = bool.TryParse(s.Substring(pos + 1), out isReadOnly) ? isReadOnly : false
            };
        }
    }


    /// <summary>
    /// Transaction info defining the transaction xlib should participate in.
    /// </summary>
    public class ExternalTransactionInfo
    {
        public string TransactionId { get; set; }

        public TimeSpan? Timeout { get; set; }
    }
}

/*
 * Converts Money to and from a plain-text form of amount and currency name separated by a space,
 * with the invariant culture used for the number.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization;

using Melnotro.Infrastructure.Serialization;

namespace Melnotro.Infrastructure.Globalization
{
    public class MoneyPlainTextSerializer : IPlainTextSerializer
    {
        #region Implementation of ISerializer

        public string Serialize(object data)
        {
            if (data == null)
            {
                return null;
            }
            Money money = data as Money;
            if (money == null)
            {
                throw new SerializationException("Invalid object type");
            }
            // Invariant formatting always writes a decimal point whatever the current culture,
            // which matches the invariant parse in Deserialize.
            return string.Format("{0} {1}", money.Amount.ToString(CultureInfo.InvariantCulture), money.Currency);
        }

        public object Deserialize(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            // Runs of spaces and surrounding whitespace are tolerated. An amount alone, or one
            // using a space as a group separator, fails the two-word check below.
            var words = text.Split(' ')
                .Select(x => x.Trim())
                .Where(x => !string.IsNullOrEmpty(x))
                .ToList();
            
            if (words.Count != 2)
            {
                throw new SerializationException("Invalid money format");
            }

            // A malformed number surfaces as the FormatException from decimal.Parse, not as the
            // SerializationException used for the other format errors.
            decimal value = decimal.Parse(words[0], NumberStyles.Any, CultureInfo.InvariantCulture);
            Currency currency;
            if (!Enum.TryParse(words[1], out currency))
            {
                throw new SerializationException("Invalid currency");
            }

            return new Money(value, currency);
        }

        #endregion
    }
}

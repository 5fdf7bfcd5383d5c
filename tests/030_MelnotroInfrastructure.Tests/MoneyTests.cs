/*
 * Tests that Money parses an amount followed by a currency code and rejects text with no currency.
 * It also checks that MoneyPlainTextSerializer writes and reads invariant-culture text.
 */
using System;
using Melnotro.Infrastructure.Globalization;
using Xunit;

namespace Melnotro.Infrastructure.Tests
{
    public class MoneyTests
    {
        /// <summary>
        /// A comma is read as the decimal separator in "12,50" but as a group separator in
        /// "1,234.50", and a lowercase code with no space is accepted.
        /// </summary>
        [Theory]
        [InlineData("12,50 EUR", 12.50, Currency.EUR)]
        [InlineData("1,234.50 USD", 1234.50, Currency.USD)]
        [InlineData("7usd", 7, Currency.USD)]
        public void ParsesAmountAndCurrency(string text, double amount, Currency currency)
        {
            var money = new Money(text);

            Assert.Equal((decimal)amount, money.Amount);
            Assert.Equal(currency, money.Currency);
        }

        [Fact]
        public void TextWithoutCurrencyIsAFormatErrorThatNamesTheInput()
        {
            var e = Assert.Throws<FormatException>(() => new Money("12.50"));
            // The exception message contains the rejected text.
            Assert.Contains("12.50", e.Message);
        }

        [Fact]
        public void PlainTextSerializerRoundTripsInInvariantCulture()
        {
            var serializer = new MoneyPlainTextSerializer();

            var text = serializer.Serialize(new Money(1234.5m, Currency.EUR));

            Assert.Equal("1234.5 EUR", text);
            Assert.Equal(new Money(1234.5m, Currency.EUR), serializer.Deserialize(text));
            // Empty text deserializes to null instead of throwing.
            Assert.Null(serializer.Deserialize(""));
        }
    }
}

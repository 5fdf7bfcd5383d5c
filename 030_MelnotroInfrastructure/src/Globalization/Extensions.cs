/*
 * Money conversion helpers: without a converter the amount goes through
 * Money.DefaultCurrencyConverter; otherwise the given converter's Convert does the work.
 */
using System;

namespace Melnotro.Infrastructure.Globalization
{
    public static class Extensions
    {
        public static Money ConvertTo(this Money amount, Currency currency)
        {
            return amount.ConvertTo(currency, Money.DefaultCurrencyConverter);
        }

        public static Money ConvertTo(this Money amount, Currency currency, ICurrencyConverter converter)
        {
            return converter.Convert(amount, currency);
        }
    }
}

/*
 * Converts a Money amount into the requested target Currency.
 */
namespace Melnotro.Infrastructure.Globalization
{
    public interface ICurrencyConverter
    {
        Money Convert(Money amount, Currency toCurrency);
    }
}

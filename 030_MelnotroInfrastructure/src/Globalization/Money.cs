using System;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Globalization;
using Melnotro.Infrastructure.Serialization;

namespace Melnotro.Infrastructure.Globalization
{
    /// <summary>
    /// Представляет собой деньги определённой валюты с точностью до копеек.
    /// </summary>
    [DataContract(Namespace = "http://melnotro.example/ns/Infrastructure/Globalization")]
    [PlainTextSerializer(typeof(MoneyPlainTextSerializer))]
    public class Money : IFormattable, IComparable, IComparable<Money>, IEquatable<Money>
    {
        /// <summary>
        /// Валюта по умолчанию.
        /// </summary>
        public static Currency DefaultCurrency { get; set; } = Currency.USD;

        /// <summary>
        /// Текущий валютный конвертер.
        /// </summary>
        public static ICurrencyConverter DefaultCurrencyConverter { get; set; } = null;

        /// <summary>
        /// Представляет нулевые деньги.
        /// </summary>
        public static readonly Money Empty = new Money(0, default(Currency));

        #region Operators

        /// <summary>
        /// Складывает две суммы денег.
        /// </summary>
        /// <param name="x">X.</param>
        /// <param name="y">Y.</param>
        public static Money operator +(Money x, Money y)
        {
            // The result keeps the left operand's currency. The right operand is passed through
            // ConvertTo with that currency and the sum is tried again. A null operand throws
            // NullReferenceException.
            if (x.Currency == y.Currency)
                return new Money(x.Amount + y.Amount, x.Currency);
            else
                return x + y.ConvertTo(x.Currency);
        }

        /// <summary>
        /// Вычисляет разницу между двумя суммами денег.
        /// </summary>
        /// <param name="x">X.</param>
        /// <param name="y">Y.</param>
        public static Money operator -(Money x, Money y)
        {
            if (x.Currency == y.Currency)
                return new Money(x.Amount - y.Amount, x.Currency);
            else
                return x - y.ConvertTo(x.Currency);
        }

        /// <summary>
        /// Изменяет знак суммы на противоположный.
        /// </summary>
        /// <param name="x">X.</param>
        public static Money operator -(Money x)
        {
            return new Money(-x.Amount, x.Currency);
        }

        public static Money operator +(Money x)
        {
            // The same instance is returned, not a copy.
            return x;
        }

        /// <summary>
        /// Умножает сумму денег на данное число.
        /// </summary>
        /// <param name="x">Исходная сумма.</param>
        /// <param name="y">Множитель.</param>
        public static Money operator *(Money x, decimal y)
        {
            // The product is rounded to cents: 10.00 * 0.333 = 3.33.
            return new Money(decimal.Round(x.Amount * y, 2), x.Currency);
        }

        /// <summary>
        /// Умножает сумму денег на данное число.
        /// </summary>
        /// <param name="x">Исходная сумма.</param>
        /// <param name="y">Множитель.</param>
        public static Money operator *(Money x, int y)
        {
            return new Money(x.Amount * y, x.Currency);
        }

        /// <summary>
        /// Делит сумму денег на данное число.
        /// </summary>
        /// <param name="x">Исходная сумма.</param>
        /// <param name="y">Делитель.</param>
        public static Money operator /(Money x, decimal y)
        {
            return new Money(decimal.Round(x.Amount / y, 2), x.Currency);
        }

        /// <summary>
        /// Делит сумму денег на данное число.
        /// </summary>
        /// <param name="x">Исходная сумма.</param>
        /// <param name="y">Делитель.</param>
        public static Money operator /(Money x, int y)
        {
            // The constructor rounds the quotient: 10.00 / 3 gives 3.33. A divisor of zero throws
            // DivideByZeroException.
            return new Money(x.Amount / y, x.Currency);
        }

        /// <summary>
        /// Меньше чем.
        /// </summary>
        /// <param name="x">Первый аргумент.</param>
        /// <param name="y">Второй аргумент.</param>
        public static bool operator <(Money x, Money y)
        {
            // Only the right operand is converted, so x < y and y > x may be decided by different
            // conversions.
            if (x.Currency == y.Currency)
                return x.Amount < y.Amount;
            else
                return x < y.ConvertTo(x.Currency);
        }

        /// <summary>
        /// Меньше или равно.
        /// </summary>
        /// <param name="x">Первый аргумент.</param>
        /// <param name="y">Второй аргумент.</param>
        public static bool operator <=(Money x, Money y)
        {
            if (x.Currency == y.Currency)
                return x.Amount <= y.Amount;
            else
                return x <= y.ConvertTo(x.Currency);
        }

        /// <summary>
        /// Больше чем.
        /// </summary>
        /// <param name="x">Первый аргумент.</param>
        /// <param name="y">Второй аргумент.</param>
        public static bool operator >(Money x, Money y)
        {
            if (x.Currency == y.Currency)
                return x.Amount > y.Amount;
            else
                return x > y.ConvertTo(x.Currency);
        }

        /// <summary>
        /// Больше или равно.
        /// </summary>
        /// <param name="x">Первый аргумент.</param>
        /// <param name="y">Второй аргумент.</param>
        public static bool operator >=(Money x, Money y)
        {
            if (x.Currency == y.Currency)
                return x.Amount >= y.Amount;
            else
                return x >= y.ConvertTo(x.Currency);
        }

        /// <summary>
        /// Равно.
        /// </summary>
        /// <param name="x">Первый аргумент.</param>
        /// <param name="y">Второй аргумент.</param>
        public static bool operator ==(Money x, Money y)
        {
            // No conversion is done here, so equal value in two currencies is unequal, even when
            // <= and >= both return true. Decimal equality ignores scale, so 1.0 equals 1.00.
            if (object.ReferenceEquals(x, y))
                return true;
            else if (object.ReferenceEquals(x, null) || object.ReferenceEquals(y, null))
                return false;
            else
                return (x.Amount == y.Amount) && (x.Currency == y.Currency);
        }

        /// <summary>
        /// Не равно.
        /// </summary>
        /// <param name="x">Первый аргумент.</param>
        /// <param name="y">Второй аргумент.</param>
        public static bool operator !=(Money x, Money y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Преобразует сумму в строчку.
        /// </summary>
        /// <param name="m">Сумма.</param>
        public static explicit operator string(Money m)
        {
            // This uses the current culture's "C" format. The result carries no currency code, so
            // the string constructor may fail to read it back.
            return m.ToString();
        }

        /// <summary>
        /// Преобразует строчку в сумму.
        /// </summary>
        /// <param name="s">Строка.</param>
        public static explicit operator Money(string s)
        {
            return new Money(s);
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Создает сумму с нулевым значением.
        /// </summary>
        public Money()
        {
            Amount = decimal.Zero;
            // DefaultCurrency is read at construction time, so later changes to it do not affect
            // existing instances. DataContract deserialization does not run this constructor.
            Currency = Money.DefaultCurrency;
        }

        /// <summary>
        /// Создает сумму на основе данных.
        /// </summary>
        /// <param name="amount">Количество.</param>
        /// <param name="currency">Валюта.</param>
        public Money(decimal amount, Currency currency)
        {
            // decimal.Round uses banker's rounding to two places, so 2.345 becomes 2.34 and 2.355
            // becomes 2.36.
            this.Amount = decimal.Round(amount, 2);
            this.Currency = currency;
        }

        /// <summary>
        /// Создает сумму на основе данных.
        /// </summary>
        /// <param name="amount">Количество.</param>
        /// <param name="currency">Валюта.</param>
        public Money(decimal amount, string currency)
        {
            this.Amount = decimal.Round(amount, 2);
            // Unlike the string constructor, this parse is case-sensitive. Enum.Parse also accepts
            // numeric strings and throws ArgumentException for unknown names.
            this.Currency = (Currency)Enum.Parse(typeof(Currency), currency);
        }

        /// <summary>
        /// Возвращает клон объекта.
        /// </summary>
        public Money Clone()
        {
            return new Money(this.Amount, this.Currency);
        }

        /// <summary>
        /// Only the first matching span is used, because the pattern is not anchored. The amount1
        /// branch is tried first and takes a single "." or "," as the decimal mark. When that
        /// branch cannot reach a currency code, the amount2 branch takes comma-grouped thousands:
        /// "1,234.50 USD" fails amount1 and matches amount2.
        /// </summary>
        static Regex moneyRegex = new Regex(@"((?<amount1>\d+((\.|\,)\d+)?)|(?<amount2>\d{1,3}(\,\d{3})*(\.\d+)?))\s*(?<currency>[a-z]{3})", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        /// <summary>
        /// Создает сумму на основе строки.
        /// </summary>
        /// <param name="s">Строка.</param>
        public Money(string s)
        {
            var match = moneyRegex.Match(s);

            if (!match.Success)
                throw new FormatException(string.Format(Properties.Resources.CantConvertToMoney, s));

            var amount1 = match.Groups["amount1"].Value;
            var amount2 = match.Groups["amount2"].Value;
            // The code is matched ignoring case. An unknown three-letter code makes Enum.Parse
            // throw ArgumentException here, which is outside the try and so is not turned into
            // FormatException.
            var c = (Currency)Enum.Parse(typeof(Currency), match.Groups["currency"].Value, true);

            decimal a = 0.00m;
            
            try
            {
                // если в amount1 что-либо есть, то пытаемся из него создать decimal
                if (!string.IsNullOrEmpty(amount1))
                {
                    // In amount1 a comma is the decimal mark, so "12,50 EUR" gives 12.50.
                    a = Convert.ToDecimal(amount1.Replace(",", "."), CultureInfo.InvariantCulture);
                }
                // если же в amount1 ничего нет, но есть в amount2
                else if (!string.IsNullOrEmpty(amount2))
                {
                    // In amount2 commas only group thousands and are removed, so "1,234.50" gives
                    // 1234.50.
                    a = Convert.ToDecimal(amount2.Replace(",", ""), CultureInfo.InvariantCulture);
                }
                // иначе подсунули что-то совершенно невнятное
                else
                    throw new Exception();
            }
            catch
            {
                throw new FormatException(string.Format(Properties.Resources.CantConvertToMoney, s));
            }

            this.Amount = a;
            this.Currency = c;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Количество денег.
        /// </summary>
        [DataMember]
        public decimal Amount { get; private set; }

        /// <summary>
        /// Валюта, в которой выражены деньги.
        /// </summary>
        [DataMember]
        public Currency Currency { get; private set; }

        /// <summary>
        /// Является ли представляемая сумма отсутствием суммы - нулевой суммой денег.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // Only a zero amount in default(Currency) counts as empty. A zero in any other
                // currency is IsZero but not IsEmpty.
                return this == Money.Empty;
            }
        }

        /// <summary>
        /// Является ли представляемая сумма нулевой.
        /// </summary>
        public bool IsZero
        {
            get
            {
                return this.Amount == decimal.Zero;
            }
        }

        #endregion

        #region Members

        /// <summary>
        /// Указывает, равен ли текущий объект другому объекту того же типа.
        /// </summary>
        /// <param name="obj">Объект для сравнения с текущим объектом.</param>
        public override bool Equals(object obj)
        {
            var m = obj as Money;

            return !object.ReferenceEquals(m, null) && this == m;
        }

        /// <summary>
        /// Возвращает хэш объекта.
        /// </summary>
        public override int GetHashCode()
        {
            // Decimal hashes do not depend on scale, so this stays consistent with ==.
            return this.Amount.GetHashCode() ^ this.Currency.GetHashCode();
        }

        /// <summary>
        /// Возвращает строковое представление объекта.
        /// </summary>
        public override string ToString()
        {
            return ToString("C", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Возвращает строковое представление объекта.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            return ToString(String.Empty, provider);
        }

        /// <summary>
        /// Возвращает строковое представление объекта.
        /// </summary>
        public string ToString(string format, IFormatProvider provider)
        {
            // A null or invariant provider ignores format and yields "12.50 USD", which the string
            // constructor reads back. Any other provider formats only the amount, so with "C" the
            // symbol comes from the provider, not from Currency.
            if (provider == null || provider == CultureInfo.InvariantCulture)
                return string.Format("{0} {1}", this.Amount.ToString(CultureInfo.InvariantCulture), this.Currency.ToString());
            else
                return this.Amount.ToString(format, provider);
        }

        /// <summary>
        /// Сравнивает текущий объект с другим объектом того же типа и возвращает целочисленное значение, которое указывает, 
        /// находится ли текущий объект перед, после или на той же позиции в порядке сортировки, что и другой объект.
        /// </summary>
        /// <param name="other">Объект для сравнения.</param>
        public int CompareTo(object other)
        {
            // A null argument or one that is not Money becomes null and makes CompareTo(Money)
            // throw ArgumentNullException.
            return CompareTo(other as Money);
        }

        #endregion

        #region IComparable<Money> Members

        public int CompareTo(Money other)
        {
            // The overloaded == handles null through ReferenceEquals, so this check does not
            // recurse.
            if (other == null)
                throw new ArgumentNullException("other");

            // Zero is returned when neither < nor > holds after conversion, even if == would be
            // false.
            if (this < other)
                return -1;
            else if (this > other)
                return 1;
            else
                return 0;
        }

        #endregion

        #region IEquatable<Money> Members

        public bool Equals(Money other)
        {
            return other == this;
        }

        #endregion
    }
}

/*
 * Round-trips values through UniversalSerializer: a DataContract class, a Money value, an int and
 * null. For Money, the test also checks the plain text form exposed in SValue.
 */
using System.Runtime.Serialization;
using Melnotro.Infrastructure.Globalization;
using Melnotro.Infrastructure.Serialization;
using Xunit;

namespace Melnotro.Infrastructure.Tests
{
    public class SerializationTests
    {
        /// <summary>
        /// DataMember marks Name and Count as the members carried through serialization.
        /// </summary>
        [DataContract]
        public class Part
        {
            [DataMember] public string Name { get; set; }
            [DataMember] public int Count { get; set; }
        }

        [Fact]
        public void DataContractObjectRoundTrips()
        {
            var dto = UniversalSerializer.Serialize(new Part { Name = "R1", Count = 3 });

            var back = (Part)UniversalSerializer.Deserialize(dto);

            Assert.Equal("R1", back.Name);
            Assert.Equal(3, back.Count);
        }

        [Fact]
        public void PlainTextTypesAndPrimitivesRoundTrip()
        {
            var money = UniversalSerializer.Serialize(new Money(10m, Currency.USD));
            // The serialized object holds Money's plain text form in SValue, the same form
            // MoneyPlainTextSerializer writes.
            Assert.Equal("10 USD", money.SValue);
            Assert.Equal(new Money(10m, Currency.USD), UniversalSerializer.Deserialize(money));

            // The deserialized boxed int compares equal to 42.
            Assert.Equal(42, UniversalSerializer.Deserialize(UniversalSerializer.Serialize(42)));
            // A null value survives the round trip as null.
            Assert.Null(UniversalSerializer.Deserialize(UniversalSerializer.Serialize(null)));
        }
    }
}

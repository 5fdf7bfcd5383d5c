/*
 * The test serializes a subject representation with DataContractJsonSerializer. The JSON should
 * carry Availability as the enum member's name and read back to the same member. The test then
 * writes the backing _Availability text directly to show that text not exactly matching a member
 * name reads as Undefined.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using SharingService.Contracts.DTO;
using Xunit;

namespace SharingService.Contracts.Tests
{
    public class SubjectRepresentationTests
    {
        [Fact]
        public void AvailabilityTravelsAsTextAndUnknownTextReadsAsUndefined()
        {
            var serializer = new DataContractJsonSerializer(typeof(DTOSubjectRepresentation));
            var sent = new DTOSubjectRepresentation { Availability = DTOSubjectRepresentationAvailability.Available };
            var stream = new MemoryStream();
            serializer.WriteObject(stream, sent);
            string json = Encoding.UTF8.GetString(stream.ToArray());
            Assert.Contains("\"Availability\":\"Available\"", json);

            var received = (DTOSubjectRepresentation)serializer.ReadObject(new MemoryStream(stream.ToArray()));
            Assert.Equal(DTOSubjectRepresentationAvailability.Available, received.Availability);

            // "available" differs from "Available" only in case, so matching the name is expected
            // to be case-sensitive.
            received._Availability = "available";
            Assert.Equal(DTOSubjectRepresentationAvailability.Undefined, received.Availability);
            // Whitespace-only text also falls back to Undefined.
            received._Availability = " ";
            Assert.Equal(DTOSubjectRepresentationAvailability.Undefined, received.Availability);
        }
    }
}

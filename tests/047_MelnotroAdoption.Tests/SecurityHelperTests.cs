/*
 * Signs a payload with SecurityHelper and checks that the signature verifies those bytes but not
 * the same bytes with one bit changed.
 */
using System.Text;
using Melnotro.Adoption.Security;
using Xunit;

namespace Melnotro.Adoption.Tests
{
    public class SecurityHelperTests
    {
        [Fact]
        public void A_payload_signed_with_the_embedded_certificate_verifies_and_a_changed_payload_does_not()
        {
            var payload = Encoding.UTF8.GetBytes("{\"event\":\"ScenarioCompleted\",\"scenario\":42}");

            var signature = SecurityHelper.SignData(payload);

            Assert.True(SecurityHelper.VerifySignature(payload, signature));
            // The second-to-last byte is the 2 of 42; flipping its low bit makes it 43.
            payload[payload.Length - 2] ^= 1;
            Assert.False(SecurityHelper.VerifySignature(payload, signature));
        }
    }
}

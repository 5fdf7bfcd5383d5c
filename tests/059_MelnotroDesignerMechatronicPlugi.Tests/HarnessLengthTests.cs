using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Plugin.ViewModels;
using Moq;
using Xunit;

namespace Melnotro.Designer.Mechatronic.Plugin.Tests
{
    /// <summary>
    /// A harness row whose length the user may correct (HarnessItemViewModel): lengths are shown in MCAD units
    /// through the document service, a correction is stored back in ECAD units, and one more than 5% away from the
    /// calculated length is flagged.
    /// </summary>
    public class HarnessLengthTests
    {
        private readonly Mock<IDocumentService> document = new Mock<IDocumentService>();

        public HarnessLengthTests()
        {
            // 1 MCAD unit (mm) = 10 000 ECAD units.
            document.Setup(d => d.AdToMcad(It.IsAny<long>())).Returns<long>(v => v / 10000.0);
            document.Setup(d => d.McadToAd(It.IsAny<double>())).Returns<double>(v => (long)(v * 10000));
        }

        [Fact]
        public void A_correction_is_stored_in_ecad_units_and_flagged_only_beyond_five_percent()
        {
            var wire = new Wire { Designator = "W1", CalculatedLength = 1000000 };
            var row = new HarnessItemViewModel(wire, document.Object);

            Assert.Equal("Wire", row.Type);
            Assert.Equal(100.0.ToString("F3"), row.CalculatedLength);
            row.UserLength = 104;
            Assert.Equal(1040000, wire.UserLength);
            Assert.False(row.HasWarnings);

            row.UserLength = 106;
            Assert.True(row.HasWarnings);
            Assert.Contains("5%", row.Tooltip);
        }

        [Fact]
        public void A_negative_correction_is_ignored_and_null_clears_it()
        {
            var cable = new Cable { Designator = "CB1", CalculatedLength = 500000, UserLength = 510000 };
            var row = new HarnessItemViewModel(cable, document.Object);

            row.UserLength = -3;
            Assert.Equal(510000, cable.UserLength);
            row.UserLength = null;
            Assert.Null(cable.UserLength);
        }
    }
}

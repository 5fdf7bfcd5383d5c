/*
 * Checks that a negative span formatted as signed keeps its minus sign and counts whole days, with
 * "day" singular for one.
 */
using System;
using Melnotro.ActiveManufacturing.Converters;
using Xunit;

namespace Melnotro.ActiveManufacturing.Tests
{
    public class TextFormatterTests
    {
        [Fact]
        public void A_signed_time_shows_its_sign_and_whole_days()
        {
            Assert.Equal("-3 days", TextFormatter.FormatTime(TimeSpan.FromDays(-3), true));
            Assert.Equal("-1 day", TextFormatter.FormatTime(TimeSpan.FromDays(-1), true));
        }
    }
}

/*
 * Deleting a feature through the applicator only queues it while the part edit is open. The shared
 * timeline keeps both features until FinishPartEdit removes the queued one and marks it deleted.
 */
using System.Collections.Generic;
using Fusion.StandIn;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using Xunit;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib.Tests
{
    public class SketchChangesApplicatorTests
    {
        [Fact]
        public void DeletedFeaturesLeaveTheTimelineOnlyWhenThePartEditFinishes()
        {
            var timeline = new List<Feature>();
            // Each Feature adds itself to the list it is given, so the timeline starts with two
            // entries.
            var fillet = new Feature("Fillet1", timeline);
            var board = new Feature("BoardOutline", timeline);
            // Built with nulls, so this test reaches only the queueing, not any host objects.
            var applicator = new SketchChangesApplicator(null, null);

            Assert.True(applicator.PrepareToEditSketchPart(null));
            Assert.True(applicator.DeleteFeature(new an(fillet)));
            Assert.Equal(2, timeline.Count);

            Assert.True(applicator.FinishPartEdit(null));
            Assert.Equal(new[] { board }, timeline);
            Assert.True(fillet.IsDeleted);
            // A second finish has nothing queued.
            Assert.True(applicator.FinishPartEdit(null));
        }
    }
}

/*
 * Covers the converter that turns the host's geometry operation list into a
 * GeometryOperationGroup, and two internal board data retrieval types reached by reflection from
 * the converter's assembly. Convert wraps the given operations in a mocked list and converts them
 * with a unit service that returns coordinates unchanged, so converted values equal the ones the
 * mocks report. Operation and Clip build those mocks. The cycle finder is closed over string node
 * names, and the projection task is driven step by step through StartNext and its finish event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataRetrieval.Harness;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;
using Moq;
using SCH;
using Xunit;

namespace Melnotro.Designer.PcbDrawing.Tests
{
    /// <summary>
    /// A harness drawing's geometry as converted from the host's geometry export, and the board views' projections
    /// and section contours.
    /// </summary>
    public class HarnessGeometryAndProjectionTests
    {
        [Fact]
        public void A_clip_pushed_after_a_transform_is_popped_is_placed_as_before_the_transform_was_pushed()
        {
            var push = Operation<IGeometryOperationPushTransform>(TGeometryOperationType.gotPushTransform);
            push.Setup(t => t.GetM11()).Returns(1);
            push.Setup(t => t.GetM22()).Returns(1);
            // Scale 1 on both axes with M31 = 100, which the assertion below shows as an x shift
            // of 100.
            push.Setup(t => t.GetM31()).Returns(100);

            var drawing = Convert(push.Object, Clip(), Operation<IGeometryOperation>(TGeometryOperationType.gotPopTransform).Object, Clip());

            // The first clip's left edge 0 becomes 100 under the transform; the clip after the pop
            // keeps 0.
            Assert.Equal(new[] { 100.0, 0.0 }, drawing.Operations.OfType<GeometryOperationPushClip>().Select(c => c.Rect.Left));
        }

        [Fact]
        public void Two_section_loops_meeting_at_a_corner_are_each_found_once()
        {
            var finderType = typeof(GeometryOperationsConverter).Assembly
                .GetType("Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival.GraphCycleFinder`1").MakeGenericType(typeof(string));
            // Each two-letter string is an edge between its two letters, giving triangles ABC and
            // CDE that share only C.
            var edges = new[] { "AB", "BC", "CA", "CD", "DE", "EC" }.Select(e => new List<string> { e.Substring(0, 1), e.Substring(1) }).ToList();

            var cycles = (List<List<string>>)finderType.GetMethod("FindCyclesInGraph")
                .Invoke(Activator.CreateInstance(finderType), new object[] { edges, null });

            // Each cycle's nodes are sorted and joined, so it does not matter where a loop starts
            // or which way it runs.
            Assert.Equal(new[] { "ABC", "CDE" }, cycles.Select(c => string.Concat(c.OrderBy(n => n))).OrderBy(c => c));
        }

        [Fact]
        public void A_projection_that_fails_does_not_stop_the_next_one()
        {
            bool topProjected = false;
            var taskType = typeof(GeometryOperationsConverter).Assembly.GetType("Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival.ProjectionTask");
            Action full = () => throw new InvalidOperationException("no shape"), top = () => topProjected = true;
            var task = Activator.CreateInstance(taskType, new AutoResetEvent(false), full, top, null, null, null, null, 1L);
            var finished = new AutoResetEvent(false);
            taskType.GetProperty("FinishEvent").SetValue(task, finished);

            // The first step runs the throwing projection, and the finish event must still be
            // signalled within five seconds.
            taskType.GetMethod("StartNext").Invoke(task, null);
            Assert.True(finished.WaitOne(5000));
            // The second step runs the top projection, which sets the flag.
            taskType.GetMethod("StartNext").Invoke(task, null);

            Assert.True(finished.WaitOne(5000));
            Assert.True(topProjected);
        }

        private static GeometryOperationGroup Convert(params IGeometryOperation[] operations)
        {
            var units = new Mock<IMeasurementUnitsService>();
            units.Setup(u => u.CoordsToPoints(It.IsAny<double>())).Returns<double>(v => v);
            var list = new Mock<IGeometryOperationList>();
            list.Setup(l => l.GetCount()).Returns(operations.Length);
            list.Setup(l => l.Internal_GetItem(It.IsAny<int>())).Returns<int>(i => operations[i]);
            return new GeometryOperationsConverter(units.Object, new Dictionary<string, string>()).ConvertGeometryList(list.Object);
        }

        private static Mock<T> Operation<T>(TGeometryOperationType type) where T : class, IGeometryOperation
        {
            var operation = new Mock<T>();
            operation.Setup(o => o.Internal_GetOperationType()).Returns((int)type);
            return operation;
        }

        /// <summary>A clip from (0, 0) to (10, 10).</summary>
        private static IGeometryOperation Clip()
        {
            var clip = Operation<IGeometryOperationPushClip>(TGeometryOperationType.gotPushClip);
            clip.Setup(c => c.GetX2()).Returns(10);
            // X1 and Y1 are not set up, so the loose mock gives 0 for them.
            clip.Setup(c => c.GetY2()).Returns(10);
            return clip.Object;
        }
    }
}

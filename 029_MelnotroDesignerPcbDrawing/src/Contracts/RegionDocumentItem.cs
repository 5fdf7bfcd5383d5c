/*
 * Models a closed polygon region as an ordered list of segments, one per node, with line and fill
 * styles and a selected segment. The index helpers wrap around the ends, so the last node is
 * followed by the first. Each change made through the list methods, and each property change on up
 * to two segments registered through SubscribeOnSegments, raises notifications for both Segments
 * and SelectedSegment. Views bound to either property therefore refresh.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class RegionDocumentItem : DrawingDocumentItem
    {
        public const int MinNodesCount = 3;

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.Region;

        /// <summary>
        /// Exposes the live list without copying it. Only changes made through AddSegment,
        /// InsertAfter and RemoveSegment raise notifications.
        /// </summary>
        public IEnumerable<DrawingPolySegment> Segments => this.segments;
        public int NodesCount => this.segments.Count;
        public DrawingPolySegment LastSegment => this.segments.LastOrDefault();

        public LineStyle LineStyle
        {
            get => this.lineStyle;
            set => Set(ref this.lineStyle, value);
        }

        public FillStyle FillStyle
        {
            get => this.fillStyle;
            set => Set(ref this.fillStyle, value);
        }

        public DrawingPolySegment SelectedSegment
        {
            get => this.selectedVertexSegment;
            set => Set(ref this.selectedVertexSegment, value);
        }

        private readonly List<DrawingPolySegment> segments = new List<DrawingPolySegment>();
        /// <summary>
        /// These are the two segments currently watched for property changes. SubscribeOnSegments
        /// replaces them.
        /// </summary>
        private DrawingPolySegment observableSegment1;
        private DrawingPolySegment observableSegment2;
        private LineStyle lineStyle;
        private FillStyle fillStyle;
        /// <summary>
        /// A segment of a selected vertex.
        /// </summary>
        private DrawingPolySegment selectedVertexSegment;

        public RegionDocumentItem(DrawingDocument document)
            : base(document)
        { }

        public RegionDocumentItem(int id)
            : base(id)
        { }

        public void AddSegment(DrawingPolySegment segment)
        {
            segments.Add(segment);

            NotifySegmentsChanged();
        }

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            var result = new RegionDocumentItem(document);
            CopyTo(result);
            return result;
        }

        /// <summary>
        /// Style objects are shared with the target, while each segment is cloned. Fields are set
        /// directly, so no notifications are raised. Segments are appended after any the target
        /// already holds, and the selection and subscriptions are not carried over.
        /// </summary>
        public void CopyTo(RegionDocumentItem target)
        {
            target.lineStyle = this.lineStyle;
            target.fillStyle = this.fillStyle;
            target.segments.AddRange(this.segments.Select(s => (DrawingPolySegment) s.Clone()));
        }

        /// <summary>
        /// The new segment goes right after previousSegment, or after the last segment when
        /// previousSegment is null. For example, with A, B, C and previousSegment B, the index is 1
        /// + 1 = 2 and the order becomes A, B, new, C.
        /// </summary>
        public void InsertAfter(DrawingPolySegment segmentToInsert, DrawingPolySegment previousSegment)
        {
            var index = GetIndexBySegment(previousSegment ?? this.segments[this.NodesCount - 1]) + 1;
            if (index >= 0)
            {
                this.segments.Insert(index, segmentToInsert);

                NotifySegmentsChanged();
            }
        }

        /// <summary>
        /// List.Remove leaves the list unchanged for a segment that is not present, but
        /// notifications are still raised.
        /// </summary>
        public void RemoveSegment(DrawingPolySegment segment)
        {
            segments.Remove(segment);

            NotifySegmentsChanged();
        }

        /// <summary>
        /// Each slot is rewired only when its segment changes, and the old handler is detached
        /// before the new one is attached. This keeps one slot from subscribing the same segment
        /// twice. Passing null stops watching that slot, and calling with a single argument clears
        /// the second slot.
        /// </summary>
        public void SubscribeOnSegments(DrawingPolySegment segment1, DrawingPolySegment segment2 = null)
        {
            if (this.observableSegment1 != segment1)
            {
                if (this.observableSegment1 != null)
                {
                    this.observableSegment1.PropertyChanged -= Segment_PropertyChanged;
                }

                this.observableSegment1 = segment1;

                if (segment1 != null)
                {
                    this.observableSegment1.PropertyChanged += Segment_PropertyChanged;
                }
            }

            if (this.observableSegment2 != segment2)
            {
                if (this.observableSegment2 != null)
                {
                    this.observableSegment2.PropertyChanged -= Segment_PropertyChanged;
                }

                this.observableSegment2 = segment2;

                if (segment2 != null)
                {
                    this.observableSegment2.PropertyChanged += Segment_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Out-of-range indexes return null instead of throwing.
        /// </summary>
        public DrawingPolySegment GetSegmentByIndex(int index)
        {
            if (index < 0 || index >= this.NodesCount)
            {
                return null;
            }

            return this.segments[index];
        }

        /// <summary>
        /// Wraps past the end: with 3 nodes, index 2 gives (2 + 1) % 3 = 0, the first segment. An
        /// empty region returns null.
        /// </summary>
        public DrawingPolySegment GetNextSegmentForIndex(int index)
        {
            if (this.NodesCount == 0)
            {
                return null;
            }

            return this.segments[(index + 1) % this.NodesCount];
        }

        /// <summary>
        /// Index 0 wraps to the last segment; any other index returns the segment before it.
        /// </summary>
        public DrawingPolySegment GetPreviousSegmentForIndex(int index)
        {
            if (this.NodesCount == 0)
            {
                return null;
            }

            if (index == 0)
            {
                return this.segments[this.NodesCount - 1];
            }

            return this.segments[index - 1];
        }

        /// <summary>
        /// Matches with ==, returning -1 when the segment is absent.
        /// </summary>
        public int GetIndexBySegment(DrawingPolySegment segment)
        {
            return this.segments.FindIndex(s => s == segment);
        }

        /// <summary>
        /// SelectedSegment is raised together with Segments, so anything bound to the selection
        /// refreshes on every list change and every watched-segment change.
        /// </summary>
        internal void NotifySegmentsChanged()
        {
            this.OnPropertyChanged(nameof(Segments));
            this.OnPropertyChanged(nameof(SelectedSegment));
        }

        private void Segment_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifySegmentsChanged();
        }

        public override bool CanRotate()
        {
            return true;
        }
    }
}

/*
 * A board line that also carries two region names, one per side. Overriding CloneCore makes Clone
 * copy those names as well as the end points inherited from BoardLine.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic
{
    [DataContract]
    public class SplitLine : BoardLine
    {
        public SplitLine(BoardPoint startPoint, BoardPoint endPoint) : base(startPoint, endPoint)
        {

        }

        /// <summary>
        /// The base copy constructor copies the end points, and this one adds the two names.
        /// </summary>
        protected SplitLine(SplitLine other) : base(other)
        {
            this.LeftRegionName = other.LeftRegionName;
            this.RightRegionName = other.RightRegionName;
        }

        protected override object CloneCore()
        {
            return new SplitLine(this);
        }

        [DataMember]
        public string LeftRegionName { get; set; }

        [DataMember]
        public string RightRegionName { get; set; }
    }
}

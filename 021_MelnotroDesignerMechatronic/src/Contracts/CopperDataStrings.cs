/*
 * Holds copper geometry read from text: a sub-part has bodies, a body has shapes plus a layer id
 * and offsets, shapes have regions, regions have segments, and segments have points. Points, arc
 * centres and start/end pairs arrive as strings through set-only properties, are parsed at once
 * into BoardPoint values and are read back through get-only properties.
 */
using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class CopperDM_Point
    {
        /// <summary>
        /// Splits on '|', drops the first character of the first part and the last character of the
        /// second, and parses each as an integer; "(120|-45)" gives X 120, Y -45. Text that is not
        /// a number becomes 0, fewer than two parts gives the default point, and parts after the
        /// second are ignored.
        /// </summary>
        public static BoardPoint ParsePoint(string value)
        {
            var values = value.Split(new char[] { '|' });
            Func<string, int> intConverter = (x) => { int y; return int.TryParse(x, out y) ? y : 0; };

            if (values.Length < 2)
            {
                return default(BoardPoint);
            }

            return new BoardPoint()
            {
                X = intConverter(values[0].Substring(1, values[0].Length - 1)),
                Y = intConverter(values[1].Substring(0, values[1].Length - 1))
            };
        }

        private BoardPoint boardPoint;

        public string XY
        {
            set { boardPoint = ParsePoint(value); }
        }

        public BoardPoint Point
        {
            get { return boardPoint; }
        }
    }

    public class CopperDM_Segment
    {
        public int T
        {
            get;
            set;
        }
        public CopperDM_Point[] Points
        {
            get;
            set;
        }

        private BoardPoint center;

        public string C
        {
            set
            {
                center = CopperDM_Point.ParsePoint(value);
            }
        }

        private BoardPoint startPoint;
        private BoardPoint endPoint;

        public string SE
        {
            set
            {
                // Start and end are separated by '!', e.g. "(0|0)!(100|0)"; with fewer than two
                // parts the setter returns and the previous points stay.
                var values = value.Split(new char[] { '!' });

                if (values.Length < 2)
                {
                    return;
                }

                startPoint = CopperDM_Point.ParsePoint(values[0]);
                endPoint = CopperDM_Point.ParsePoint(values[1]);
            }
        }

        public int CW
        {
            get;
            set;
        }

        public BoardPoint Center
        {
            get { return center; }
        }

        public BoardPoint StartPoint
        {
            get { return startPoint; }
        }

        public BoardPoint EndPoint
        {
            get { return endPoint; }
        }
    }

    public class CopperDM_Region
    {
        public CopperDM_Segment[] Segments
        {
            get;
            set;
        }
        public bool Hole
        {
            get;
            set;
        }
    }

    public class CopperDM_Shape
    {
        public CopperDM_Region[] Regions
        {
            get;
            set;
        }
        /// <summary>
        /// Stored as given; nothing here keeps it equal to the length of Regions.
        /// </summary>
        public int RegionCount
        {
            get;
            set;
        }
    }

    public class CopperDM_Body
    {
        public CopperDM_Shape[] Shapes
        {
            get;
            set;
        }
        public int LayerID
        {
            get;
            set;
        }
        public string Suffix
        {
            get;
            set;
        }
        public int XOffset
        {
            get;
            set;
        }
        public int YOffset
        {
            get;
            set;
        }

        public string Hash
        {
            get;
            set;
        }
    }
    public class CopperDM_SubPart
    {
        public CopperDM_Body[] Bodies
        {
            get;
            set;
        }
    }
}

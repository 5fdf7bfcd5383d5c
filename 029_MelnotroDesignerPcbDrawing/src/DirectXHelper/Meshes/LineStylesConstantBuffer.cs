/*
 * Keeps a small table of dash patterns for the pixel shader, at most 8 styles with up to 6 dashes
 * each. Slot 0 always holds a solid style. PenToStyleIndex and LineStyleToStyleIndex look up a
 * pattern, add it if it is new and return its slot. Any pattern that is absent, too long or does
 * not fit falls back to 0. SetConstants uploads the count/length table to slot 1 and the dash
 * table to slot 2.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using SharpDX;
using SharpDX.Direct3D11;
using Buffer = SharpDX.Direct3D11.Buffer;

namespace DirectXHelper.Meshes
{
    public class LineStylesConstantBuffer : ConstantsBuffer
    {
        public const int MaxStylesCount = 8;
        public const int MaxDashesPerStyle = 6;

        /// <summary>
        /// Per style: X is the dash count and Y the total pattern length. Dashes sit in a flat
        /// array of 6 entries per style, using only X.
        /// </summary>
        private Vector4[] cbufferDashesCountLength;
        private Vector4[] cbufferDashes;
        private int initedCount;

        private Buffer constantsBufferDashesCountLength;
        private Buffer constantsBufferDashes;

        public LineStylesConstantBuffer(Device device) : base(device, false, true)
        {
            cbufferDashesCountLength = new Vector4[MaxStylesCount];
            constantsBufferDashesCountLength = CreateBuffer(cbufferDashesCountLength);

            cbufferDashes = new Vector4[MaxStylesCount * MaxDashesPerStyle];
            constantsBufferDashes = CreateBuffer(cbufferDashes);

            // Slot 0 becomes a single dash of float.MaxValue, so a line drawn with it never
            // reaches a gap.
            InitStyle(0, null);

            ClearCollection();
        }

        /// <summary>
        /// Keeps slot 0 and marks every other slot as free. Old values stay in the arrays until new
        /// styles overwrite them.
        /// </summary>
        public void ClearCollection()
        {
            initedCount = 1;
        }

        public override void SetConstants(DeviceContext deviceContext)
        {
            SetConstants(deviceContext, constantsBufferDashesCountLength, 1, cbufferDashesCountLength);
            SetConstants(deviceContext, constantsBufferDashes, 2, cbufferDashes);
        }

        /// <summary>
        /// New styles change only the CPU arrays, so SetConstants must run before drawing for the
        /// shader to see them. For example, with only slot 0 in use, dashes {2, 1} are stored in
        /// slot 1 with count 2 and length 3, and the same dashes later return 1 again.
        /// </summary>
        public int PenToStyleIndex(Pen pen)
        {
            if (pen == null) return 0;
            if (pen.DashStyle == null) return 0;
            if (pen.DashStyle.Dashes == null) return 0;
            if (pen.DashStyle.Dashes.Count == 0) return 0;
            if (pen.DashStyle.Dashes.Count > MaxDashesPerStyle) return 0;

            for (int i = 0; i < initedCount; ++i)
                if (ComparePenToStyle(pen, i))
                    return i;

            if (initedCount == MaxStylesCount)
                return 0;

            int index = initedCount;
            // InitStyle writes one slot per dash with no limit check; patterns with more than
            // 6 dashes fall back to solid above.
            InitStyle(index, pen.DashStyle?.Dashes?.ToArray());
            initedCount++;
            return initedCount - 1;
        }

        public int LineStyleToStyleIndex(LineStyle lineStyle)
        {
            if (lineStyle == null) return 0;
            if (lineStyle.DashPattern == null) return 0;
            if (lineStyle.DashPattern.Length == 0) return 0;
            if (lineStyle.DashPattern.Length > MaxDashesPerStyle) return 0;

            for (int i = 0; i < initedCount; ++i)
                if (CompareLineStyleToStyle(lineStyle, i))
                    return i;

            if (initedCount == MaxStylesCount)
                return 0;

            InitStyle(initedCount, lineStyle.DashPattern);
            initedCount++;
            return initedCount - 1;
        }

        private bool ComparePenToStyle(Pen pen, int styleIndex)
        {
            // The count is stored as n + 0.001. Adding 0.01 before truncating reads 2.001 back as
            // 2 even if float rounding lands just below. Dash values match within 0.01.
            if (pen.DashStyle.Dashes.Count != (int)(cbufferDashesCountLength[styleIndex].X + 0.01))
                return false;

            for (int i = 0; i < pen.DashStyle.Dashes.Count; ++i)
                if (Math.Abs(pen.DashStyle.Dashes[i] - cbufferDashes[styleIndex * MaxDashesPerStyle + i].X) > 0.01)
                    return false;

            return true;
        }

        private bool CompareLineStyleToStyle(LineStyle lineStyle, int styleIndex)
        {
            if (lineStyle.DashPattern.Length != (int)(cbufferDashesCountLength[styleIndex].X + 0.01))
                return false;

            for (int i = 0; i < lineStyle.DashPattern.Length; ++i)
                if (Math.Abs(lineStyle.DashPattern[i] - cbufferDashes[styleIndex * MaxDashesPerStyle + i].X) > 0.01)
                    return false;

            return true;
        }

        private void InitStyle(int index, double[] dashes)
        {
            if (dashes == null)
            {
                // Count 1.001 reads back as one dash.
                cbufferDashesCountLength[index].X = 1.001f;
                cbufferDashesCountLength[index].Y = float.MaxValue;
                cbufferDashes[index * MaxDashesPerStyle].X = float.MaxValue;
                return;
            }

            double totalLength = 0;

            for (int i = 0; i < dashes.Length; ++i)
            {
                totalLength += dashes[i];
                cbufferDashes[index * MaxDashesPerStyle + i].X = (float)dashes[i];
            }

            // The extra 0.001 keeps the count from truncating below the true integer.
            cbufferDashesCountLength[index].X = dashes.Length + 0.001f;
            cbufferDashesCountLength[index].Y = (float)totalLength;
        }

        public override void Dispose()
        {
            constantsBufferDashesCountLength.Dispose();
            constantsBufferDashes.Dispose();
            base.Dispose();
        }
    }
}

/*
 * Writes a board point into a transform's offsets and leaves the transform unchanged when the
 * point is null.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;
    using Melnotro.Ipc2581.PcbProcessing.Objects;

    public static class XformExtensions
    {
        public static void SetTranslation(this XformType owner, BoardPoint translation)
        {
            if (null != translation)
            {
                // Each axis is written only when its integer conversion is nonzero, so a zero axis
                // keeps whatever offset the transform already held.
                if ((int)translation.X != 0)
                {
                    owner.XOffset = (double)translation.X;
                }

                if ((int)translation.Y != 0)
                {
                    owner.YOffset = (double)translation.Y;
                }
            }
        }
    }

}

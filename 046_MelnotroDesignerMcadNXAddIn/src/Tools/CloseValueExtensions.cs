using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mcad.NXAddIn
{
    /// <summary>The closeness tests of 021's MathUtilities in the extension form the add-in calls them in.</summary>
    public static class CloseValueExtensions
    {
        public static bool AreClose(this double value1, double value2, double epsilon) => MathUtilities.AreClose(value1, value2, epsilon);

        public static bool AreClose(this BoardPoint point1, BoardPoint point2, int epsilon) => MathUtilities.AreClose(point1, point2, epsilon);
    }
}

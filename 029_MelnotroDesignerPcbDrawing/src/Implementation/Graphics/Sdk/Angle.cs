using System;

namespace Melnotro.Sdk.Core.Graphics
{
    /// <summary>
    /// Angle constants of the SDK's graphics helpers that the symbol renderers build their strokes with.
    /// </summary>
    public static class Angle
    {
        public const double Degrees30InRadians = Math.PI / 6;
    }
}

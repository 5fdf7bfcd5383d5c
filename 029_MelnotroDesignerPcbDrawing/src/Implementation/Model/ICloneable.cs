/*
 * Generic clone returning T, separate from the non-generic System.ICloneable.
 */
using System;

namespace Melnotro.Designer.PcbDrawing.Implementation.Model
{
    public interface ICloneable<out T>
    {
        T Clone();
    }
}

/*
 * Holds one shared zero-length array for each element type T.
 */
namespace Melnotro.Data.Dimensional.Collections;

internal static class EmptyArray<T>
{
    public static readonly T[] Value = new T[0];
}

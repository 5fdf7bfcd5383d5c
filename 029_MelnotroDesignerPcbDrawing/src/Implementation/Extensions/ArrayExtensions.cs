/*
 * Builds arrays without lists. ArrayContext holds a fixed-size buffer and a fill index: NewArray
 * creates one, Add and CopyWhere append at the index, and ShrinkToArray copies out only the filled
 * part. For example, NewArray<int>(5) followed by three additions and ShrinkToArray gives a
 * three-element array.
 */
using System;
using System.Collections;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions;

public static class ArrayExtensions
{
    public static ArrayContext<T> NewArray<T>(int length)
    {
        return new ArrayContext<T>(length);
    }

    /// <summary>
    /// Sized from the collection's Count, so the context holds at most that many additions.
    /// </summary>
    public static ArrayContext<T> NewArray<T>(this ICollection collection)
    {
        return NewArray<T>(collection.Count);
    }

    public static void CopyWhere<T>(this ArrayContext<T> context, T[] source, Predicate<T> predicate)
    {
        for (int i = 0; i < source.Length; i++)
        {
            T item = source[i];

            if (predicate.Invoke(item))
            {
                context.AddItem(item);
            }
        }
    }

    public static T[] ShrinkToArray<T>(this ArrayContext<T> context)
    {
        var arr = new T[context.Index];
 
        Array.Copy(context.ContextArray, arr, arr.Length);

        return arr;
    }

    /// <summary>
    /// The new context keeps the items added so far that fit, so later additions follow them.
    /// </summary>
    public static ArrayContext<T> ShrinkToArray<T>(this ArrayContext<T> context, int newLength)
    {
        // newLength must not exceed the current buffer length, because Array.Copy reads that many
        // elements from it.
        var arr = new T[newLength];

        Array.Copy(context.ContextArray, arr, newLength);

        return new ArrayContext<T>(arr, Math.Min(context.Index, newLength));
    }

    public static ArrayContext<T> Add<T>(this ArrayContext<T> context, T item)
    {
        context.AddItem(item);
        return context;
    }

    /// <summary>
    /// The elements of source come first, followed by those of source1.
    /// </summary>
    public static T[] Concat<T>(this T[] source, T[] source1)
    {
        var arr = new T[source.Length + source1.Length];

        Array.Copy(source, arr, source.Length);
        Array.Copy(source1, 0, arr, source.Length, source1.Length);

        return arr;
    }

    public static T1[] CreateCopy<T, T1>(this T[] source, Func<T, T1> copyCreator)
    {
        var arr = new T1[source.Length];

        for (int i = 0; i < source.Length; i++)
        {
            arr[i] = copyCreator(source[i]);
        }

        return arr;
    }

    public class ArrayContext<T>
    {
        internal T[] ContextArray { get; private set; }

        /// <summary>
        /// Number of filled slots, which is also the position of the next write.
        /// </summary>
        internal int Index { get; private set; }

        internal ArrayContext(int length)
        {
            ContextArray = new T[length];
        }

        internal ArrayContext(T[] context, int index)
        {
            ContextArray = context;
            Index = index;
        }
        
        /// <summary>
        /// The buffer never grows, so writing past its length throws IndexOutOfRangeException.
        /// </summary>
        internal void AddItem(T item)
        {
            ContextArray[Index] = item;

            Index++;
        }
    }
}

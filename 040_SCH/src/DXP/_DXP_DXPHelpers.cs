using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// GenericSet class that is used to construct generic Enum Sets.
/// </summary>
public sealed class GenericSet
{
  /// <summary>
  /// Eight 32-bit words give room for 256 set members, indices 0 to 255.
  /// </summary>
  private int[] maskData = new int[8];

  public int[] Mask => maskData;
}

/// <summary>
/// TransportSet class used for all conversions from GenericSet Type to C# Typed HashSet 
/// and back.
///
/// The generated code will derive from this class for all Enum Sets.
/// and is also used as parameter or return argument for all other Enum Sets.
///
/// This class will hide implementation specific functionality.
/// </summary>
[ClassInterface(ClassInterfaceType.AutoDispatch)]
public class TransportSet : ITransportSet
{
  private GenericSet maskData;

  public TransportSet(GenericSet value) => Mask = value;

  protected GenericSet Mask
  {
    get => maskData;
    set => maskData = value;
  }

  /// <summary>
  /// DispId 1 and 2 fix the dispatch ids the host uses to read and write the mask; changing them
  /// breaks late-bound calls.
  /// </summary>
  [DispId(1)]
  public void GetData(
    out int d0,
    out int d1,
    out int d2,
    out int d3,
    out int d4,
    out int d5,
    out int d6,
    out int d7)
  {
    d0 = Mask.Mask[0];
    d1 = Mask.Mask[1];
    d2 = Mask.Mask[2];
    d3 = Mask.Mask[3];
    d4 = Mask.Mask[4];
    d5 = Mask.Mask[5];
    d6 = Mask.Mask[6];
    d7 = Mask.Mask[7];
  }

  [DispId(2)]
  public void SetData(
    int d0,
    int d1,
    int d2,
    int d3,
    int d4,
    int d5,
    int d6,
    int d7)
  {
    Mask.Mask[0] = d0;
    Mask.Mask[1] = d1;
    Mask.Mask[2] = d2;
    Mask.Mask[3] = d3;
    Mask.Mask[4] = d4;
    Mask.Mask[5] = d5;
    Mask.Mask[6] = d6;
    Mask.Mask[7] = d7;
  }
}

/// <summary>
/// Utility class to convert between Transport Sets and Enum Sets.
/// </summary>
[ComVisible(false)]
public sealed class SetHelper<T>
{
  public SetHelper()
  {
  }

  /// <summary>
  /// Converts from an ITransportSet instance to a HashSet of enum values.
  /// </summary>
  /// <param name="argVal">The ITransportSet instance which is to be converted to a generated Set class instance.</param>
  /// <returns>The new HashSet instance.</returns>
  public static HashSet<T> GetEnumSet(ITransportSet argVal, int argCount)
  {
    var triples = new HashSet<T>();

    if (argVal == null)
      return triples;

    var mask = new int[8];
    argVal.GetData(out mask[0], out mask[1], out mask[2], out mask[3],
                       out mask[4], out mask[5], out mask[6], out mask[7]);

    for (var ii = 0; ii < argCount; ++ii)
    {
      // Member ii lives in word ii / 32 at bit ii % 32; for example index 37 is bit 5 of word 1.
      if ((mask[ii / 32] & (1 << (ii % 32))) != 0)
        triples.Add((T)(object)ii);
    }

    return triples;
  }

  /// <summary>
  /// Converts from a HashSet of enum values to a GenericSet mask.
  /// </summary>
  /// <param name="argSetVal">The HashSet instance that is to be converted.</param>
  /// <returns>The new GenericSet instance.</returns>
  public static GenericSet GetSetMask(HashSet<T> argSetVal, int argCount)
  {
    var mask = new GenericSet();

    // argCount is not consulted here; an enum value of 256 or more would index past the eight-word
    // mask and throw IndexOutOfRangeException.
    foreach (var triple in argSetVal)
    {
      var index = (int)(object)triple;
      mask.Mask[index / 32] |= 1 << (index % 32);
    }

    return mask;
  }
}

/// <summary>
/// Helper to convert from uses object instead of unsigned
/// </summary>
public static class UIntPtrHelper
{
  public static nuint FromObject(object value)
  {
    if (System.UIntPtr.Size == 4)
      return value is int intOn32Bit && intOn32Bit < 0 ? (uint)intOn32Bit : System.Convert.ToUInt32(value);
    return value is int intOn64Bit && intOn64Bit < 0 ? (nuint)(long)intOn64Bit : (nuint)System.Convert.ToUInt64(value);
  }

  public static object ToObject(nuint value)
  {
    return System.IntPtr.Size == 4 ? (object)(uint) value : (object)(ulong) value;
  }
}

using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB {
    /// <summary>
    /// Return True if any holes exist in the design that are
    /// defined using the mechanical drill types Drilled or
    /// Backdrill. (Note - In the manufacturing output these
    /// become Through Holes or Blind/Buried Holes)
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ManufacturingInfo_Holes
    {
      /// <summary>
      /// Reports whether any hole uses a laser drill type, the counterpart of the mechanical drill
      /// check above.
      /// </summary>
      [DispId(522503)]
      bool GetIsMechanicalDrillPresent();
      [DispId(522504)]
      bool GetIsLaserDrillPresent();
      /// <summary>
      /// Non-plated and plated through-hole checks are asked separately, so both can be true for
      /// one design.
      /// </summary>
      [DispId(523293)]
      bool GetIsNonPlatedThroughHolePresent();
      [DispId(523294)]
      bool GetIsPlatedThroughHolePresent();
      
      // These methods return the number of holes present in the
      // design for the specified drill type.
      [DispId(522643)]
      int GetMechanicalDrillHoleCount();
      /// <summary>
      /// Counts are per drill type, so a design with no laser holes gives zero here while the
      /// presence check returns False.
      /// </summary>
      [DispId(522644)]
      int GetLaserDrillHoleCount();
      [DispId(523295)]
      int GetNonPlatedThroughHoleCount();
      [DispId(523296)]
      int GetPlatedThroughHoleCount();
      /// <summary>
      /// Hidden from editors; callers outside the SDK are not expected to use the returned
      /// transport set.
      /// </summary>
      [DispId(522505), EditorBrowsable(EditorBrowsableState.Never)]
      DXP.ITransportSet Internal_GetViaOptions();
      
      // These methods return the minimum hole diameter in the
      // design for the specified drill type
      [DispId(522506)]
      int GetMinMechanicalDrillHoleDiameter();
      // Returns False if there is no hole meeting the minimum diameter
      [DispId(522507)]
      bool GetMinMechanicalDrillAspectRatio(out int argNumerator, out int argDenominator);
      /// <summary>
      /// If no laser holes exist, this value only has meaning alongside the False result of the
      /// aspect ratio call below.
      /// </summary>
      [DispId(522645)]
      int GetMinLaserDrillHoleDiameter();
      // Returns False if there is no hole meeting the minimum diameter
      [DispId(522646)]
      bool GetMinLaserDrillAspectRatio(out int argNumerator, out int argDenominator);
      /// <summary>
      /// Diameter is an integer in the design's internal coordinate units, like the other minimum
      /// diameters here.
      /// </summary>
      [DispId(523297)]
      int GetMinNonPlatedThroughHoleDiameter();
      // Returns False if there is no hole meeting the minimum diameter
      [DispId(523298)]
      bool GetMinNonPlatedThroughHoleAspectRatio(out int argNumerator, out int argDenominator);
      /// <summary>
      /// The aspect ratio is returned as two integers, so callers divide numerator by denominator
      /// themselves, for example 8 over 1 gives 8.
      /// </summary>
      [DispId(523299)]
      int GetMinPlatedThroughHoleDiameter();
      // Returns False if there is no hole meeting the minimum diameter
      [DispId(523300)]
      bool GetMinPlatedThroughHoleAspectRatio(out int argNumerator, out int argDenominator);
    }
}

using System.Runtime.InteropServices;

namespace PCB {
    /// <summary>
    /// Ordered list of colors for a mesh, read and changed by zero based index.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_MeshColorList {
      [DispId(525938)]
      int GetCount();
      // Value packed using the VCL color form: BGR ie: bbggrr
      // High byte 0x00
      [DispId(525943)]
      void Add(uint argValue);
      /// <summary>
      /// Returns the packed BGR value in the same form that Add takes.
      /// </summary>
      [DispId(525930)]
      uint Get(int argIndex);
      /// <summary>
      /// Deleting shifts later entries down, so indexes held from before may point at different
      /// colors.
      /// </summary>
      [DispId(525931)]
      void Delete(int argIndex);
      [DispId(525946)]
      void Clear();
      /// <summary>
      /// Returns the whole list as one string.
      /// </summary>
      [DispId(525962)]
      string GetAsString();
    }
}

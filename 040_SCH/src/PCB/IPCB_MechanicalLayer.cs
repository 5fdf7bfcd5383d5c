using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB {
    // Abstracts the settings for the mechanical layers PCB.
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_MechanicalLayer : IPCB_LayerObject {
      // The mechanical layer may or may not be enabled.
      [DispId(506567)]
      bool GetState_MechLayerEnabled();
      /// <summary>
      /// Controls whether the layer stays shown when only a single layer is displayed.
      /// </summary>
      [DispId(506568)]
      bool GetState_DisplayInSingleLayerMode();
      /// <summary>
      /// Controls whether the layer is linked to the sheet.
      /// </summary>
      [DispId(506569)]
      bool GetState_LinkToSheet();
      [DispId(506570)]
      void SetState_MechLayerEnabled(bool argValue);
      [DispId(506571)]
      void SetState_DisplayInSingleLayerMode(bool argValue);
      [DispId(506572)]
      void SetState_LinkToSheet(bool argValue);
      /// <summary>
      /// Returns False when the layer has no mirror; argMirrorLayer is only meaningful when it
      /// returns True.
      /// </summary>
      [DispId(508069), EditorBrowsable(EditorBrowsableState.Never)]
      bool MirroredLayer(out IV7_Layer argMirrorLayer, object argBoard);

      // The layer set sort of reveals the actual mechanical type.
      // Only those supported by the highest layer set are available.
      // See TV7_LayerClassID.
      [DispId(521166), EditorBrowsable(EditorBrowsableState.Never)]
      void SetState_Kind(int argValue);
      /// <summary>
      /// The kind is an int code that matches the TV7_LayerClassID values mentioned above.
      /// </summary>
      [DispId(521165), EditorBrowsable(EditorBrowsableState.Never)]
      int Internal_GetState_Kind();
    }
}

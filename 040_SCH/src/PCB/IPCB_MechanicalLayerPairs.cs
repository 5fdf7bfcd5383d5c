/*
 * Manages the mechanical layer pair list: pairs are added, removed, tested and flipped by layer,
 * read and tagged with a kind by index, and the list can be cleared or moved to and from a
 * parameter string.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB {
    // Collective set of mechanical layer pairings.
    // A pairing is defined by two mechanical layers.
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_MechanicalLayerPairs {
      // Iterating through the mechanical layer pairs.
      // All zero based.
      [DispId(505226), EditorBrowsable(EditorBrowsableState.Never)]
      IMechanicalLayerPair Internal_GetState_LayerPair(int argI);
      [DispId(505227)]
      void Clear();
      [DispId(505228)]
      int Count();
      [DispId(505229), EditorBrowsable(EditorBrowsableState.Never)]
      int AddPair(IV7_Layer argLayer1, IV7_Layer argLayer2);
      [DispId(505230), EditorBrowsable(EditorBrowsableState.Never)]
      bool RemovePair(IV7_Layer argLayer1, IV7_Layer argLayer2);
      [DispId(505231), EditorBrowsable(EditorBrowsableState.Never)]
      bool PairDefined(IV7_Layer argLayer1, IV7_Layer argLayer2);
      [DispId(505232), EditorBrowsable(EditorBrowsableState.Never)]
      bool LayerUsed(IV7_Layer argLayer);
      /// <summary>
      /// The layer is passed by reference as an int, so the flipped layer can replace the argument
      /// in place; FlipLayerV7 does the same with an IV7_Layer.
      /// </summary>
      [DispId(505233), EditorBrowsable(EditorBrowsableState.Never)]
      bool FlipLayer(ref int argL);

      // Import and Export layer pair definitions to string parameters.
      [DispId(505234)]
      void Import_FromParameters(string argParams);
      /// <summary>
      /// Export writes into a ref string rather than returning one.
      /// </summary>
      [DispId(505235)]
      void Export_ToParameters(ref string argParams);
      [DispId(508068), EditorBrowsable(EditorBrowsableState.Never)]
      bool FlipLayerV7(ref IV7_Layer argL);
      /// <summary>
      /// argI uses the same zero-based index as Internal_GetState_LayerPair; the kind is passed as
      /// a raw int.
      /// </summary>
      [DispId(521561), EditorBrowsable(EditorBrowsableState.Never)]
      void SetState_LayerPairKind(int argI, int argKind);
      [DispId(521562), EditorBrowsable(EditorBrowsableState.Never)]
      int Internal_GetState_LayerPairKind(int argI);
      [DispId(521563), EditorBrowsable(EditorBrowsableState.Never)]
      int CreatePairByKind(int argKind);
    }
}

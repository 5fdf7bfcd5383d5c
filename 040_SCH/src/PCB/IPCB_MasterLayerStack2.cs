using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB {
    // A top level stackup.
    // A master layer stack holds a collection of physical parameters. These parameters
    // are organised into further computational domains called sub-stacks. The number of physical layers allowed
    // on the board is dependent on the layer set assigned to the board.
    // For example for a two layer set there are two laminate sub-stacks, each of which can only have one
    // sheet for one layer, the bonding sandwiched between them is also a sub-stack. So adding a third layer is not
    // possible with a 2 layer board.
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_MasterLayerStack2 : IPCB_MasterLayerStack {
      // Convert a generic 'Mechanical' layer into a specific 'Mechanical' layer.
      [DispId(521160), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_AddMechanicalLayer();
      /// <summary>
      /// The index counts only within the mechanical layer family, not across all layers.
      /// </summary>
      [DispId(521161), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_GetMechanicalLayer(int argIndexInMechanicalFamily);

      // Query for a layer type.
      [DispId(521548), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_FindLayerByKind(int argLayerKind);
      /// <summary>
      /// Returns False when the pair could not be created for that kind.
      /// </summary>
      [DispId(521549), EditorBrowsable(EditorBrowsableState.Never)]
      bool CreateLayerPairByKind(int argKind);

      // Impedance profiles are associated with edge nets to indicate a differential impedance.
      [DispId(520380)]
      int GetImpedanceProfileCount();
      /// <summary>
      /// Creates a profile with an ID chosen by the tool; use the WithId variant to keep a known
      /// ID.
      /// </summary>
      [DispId(520383), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_CreateImpedanceProfile();
      [DispId(520385), EditorBrowsable(EditorBrowsableState.Never)]
      bool RemoveImpedanceProfile(object argImpedanceProfile);
      /// <summary>
      /// Profiles are read by index, from zero up to GetImpedanceProfileCount minus one.
      /// </summary>
      [DispId(523127), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_GetImpedanceProfileByIndex(int argIndex);
      [DispId(523128), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_GetImpedanceProfileById(string argID);
      /// <summary>
      /// Giving a fixed ID keeps references stable, as with substacks.
      /// </summary>
      [DispId(523129), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_CreateImpedanceProfileWithId(string argID);
      /// <summary>
      /// Lets a caller recreate a substack under a known ID, for example when importing.
      /// </summary>
      [DispId(520386), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_CreateSubstackWithId(string argID);
      /// <summary>
      /// Removes every physical layer, so any layer objects held from before refer to layers no
      /// longer in the stack.
      /// </summary>
      [DispId(520387)]
      void ClearAllPhysicalLayers();
      /// <summary>
      /// Layer creation with a caller ID, which keeps references stable across rebuilds.
      /// </summary>
      [DispId(520847), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_CreateLayerWithId(IV7_Layer argLayer, string argLayerID);

      // The sub stacks are identified by an inmutable ID so that station URLs are stable.
      [DispId(521081), EditorBrowsable(EditorBrowsableState.Never)]
      void ChangeSubStackId(object argSubstack, string argNewID);
    }
}

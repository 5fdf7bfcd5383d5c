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
    public interface IPCB_MasterLayerStack : IPCB_LayerStackBase {
      // The options describe which collective layers this stack call.
      [DispId(508444), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_GetState_Substacks(int argIndex);
      /// <summary>
      /// The style is passed as an int, so only values the tool defines are meaningful.
      /// </summary>
      [DispId(508445), EditorBrowsable(EditorBrowsableState.Never)]
      int Internal_GetState_LayerStackStyle();
      [DispId(508446), EditorBrowsable(EditorBrowsableState.Never)]
      void SetState_LayerStackStyle(int argStackStyle);

      // Find the Board that contains this master stack
      [DispId(508447), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_Board();

      // Physical layers
      [DispId(508448), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_CreateLayer(IV7_Layer argLayer);
      /// <summary>
      /// Returns False when the layer could not be removed, so callers should check the result
      /// before assuming the stack changed.
      /// </summary>
      [DispId(508449), EditorBrowsable(EditorBrowsableState.Never)]
      bool RemoveLayer(object argLayer);
      /// <summary>
      /// Inserting a layer can fail once the layer set's limit is reached, as in the two layer
      /// example above.
      /// </summary>
      [DispId(508450), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_InsertOnTop(object argLayer);
      [DispId(508451), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_InsertOnBottom(object argLayer);
      /// <summary>
      /// The reference layer comes first and the new layer second; swapping them inserts the wrong
      /// layer.
      /// </summary>
      [DispId(508452), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_InsertBelow(object argRefLayer, object argLayer);
      [DispId(508453), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_InsertAbove(object argRefLayer, object argLayer);
      /// <summary>
      /// Disable and enable act on a layer inside a given substack, not on the whole stack.
      /// </summary>
      [DispId(508454), EditorBrowsable(EditorBrowsableState.Never)]
      void DisableLayer(object argSubstack, object argLayer);
      [DispId(508455), EditorBrowsable(EditorBrowsableState.Never)]
      void EnableLayer(object argSubstack, object argLayer);

      // Sub stacks
      [DispId(508456), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_CreateSubstack();
      /// <summary>
      /// Returns False when the substack was not removed.
      /// </summary>
      [DispId(508457), EditorBrowsable(EditorBrowsableState.Never)]
      bool RemoveSubstack(object argSubstack);
      /// <summary>
      /// Looks a substack up by its string ID, unlike the indexed lookup used by state access.
      /// </summary>
      [DispId(508458), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_GetSubstack(string argSubstackID);
      [DispId(508459), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_GetSubstack_1(object argSet, int argT);
      /// <summary>
      /// Substack indexes for Internal_GetState_Substacks run from zero up to this count minus one.
      /// </summary>
      [DispId(508460)]
      int SubstackCount();

      // Import and Export stackup to string parameters.
      [DispId(509371)]
      void Import_FromParameters(string argParams);
      // This export method suffers a limitation in PCB Server due to a VB string limit. The resultant string
      // can be no longer than 255 chars. In PCB Server the string is right truncated with nothing reported.
      // So use the PCB api PCB:ExportStackUpToParameters which has no such limitation.
      [DispId(509372)]
      void Export_ToParameters(ref string argParams);
    }
}

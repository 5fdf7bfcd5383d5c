/*
 * Walks a sequence of layers. First or SetBeforeFirst positions the cursor, Next advances it, and
 * Internal_Layer returns the layer at the cursor as an IV7_Layer. The hidden AddFilter methods
 * take a layer class, or a layer set given as an object or as a DXP.ITransportSet. Each of them
 * returns an untyped object.
 */
using System.Runtime.InteropServices;


namespace PCB
{
	[Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_LayerIterator
    {
        /// <summary>
        /// First and Next return a bool that a loop can test to stop. SetBeforeFirst returns
        /// nothing, so a loop that starts with it must call Next before its first read.
        /// </summary>
        [DispId(0x7B259)] bool First();
        [DispId(0x7B25A)] void SetBeforeFirst();
        [DispId(0x7B25B)] bool Next();
        [DispId(0x7B25C)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] IV7_Layer Internal_Layer();
        [DispId(0x7B25D)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_AddFilter_SignalLayers();
        [DispId(0x7B25E)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_AddFilter_ElectricalLayers();
        [DispId(0x7B25F)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_AddFilter_InternalPlaneLayers();
        [DispId(0x7B260)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_AddFilter_MechanicalLayers();
        [DispId(0x7B261)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_AddFilter_MiscLayers();
        /// <summary>
        /// There are two layer-set filters because the set may come as a late-bound object or as a
        /// DXP.ITransportSet. COM dispatch has no overloading, so the second form takes the _1
        /// suffix.
        /// </summary>
        [DispId(0x7B262)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_AddFilter_LayerSet(object argLayerSet);
        [DispId(0x7B263)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_AddFilter_LayerSet_1(DXP.ITransportSet argLayerSet);
    }
}

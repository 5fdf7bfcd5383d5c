/*
 * Typed extension methods over IPCB_LayerStackBase that convert the TLayerClassID filter to its
 * integer value and layer objects to object before calling the stack's own members. Results that
 * are layers or iterators come back through the Internal_ members and are narrowed with `as`, so a
 * null or mismatched result reaches callers as null. Counts and Z positions are plain ints
 * returned unchanged. The class holds no state.
 */
namespace PCB;

public static class IPCB_LayerStackBaseHelper
{
    public static int Count_1(this IPCB_LayerStackBase pcb_layerstackbaseIntf, TLayerClassID argT)
    {
        int argTAsInt = (int)argT;
        return pcb_layerstackbaseIntf.Count_1(argTAsInt);
    }

    public static int Count_2(this IPCB_LayerStackBase pcb_layerstackbaseIntf, TLayerClassID argT, IPCB_LayerObject argStart,
                IPCB_LayerObject argStop)
    {
        // Count_2 passes the start and stop layers along with the class filter, each layer upcast
        // to object.
        int argTAsInt = (int)argT;
        object aArgStart = argStart;
        object aArgStop = argStop;
        return pcb_layerstackbaseIntf.Count_2(argTAsInt, aArgStart, aArgStop);
    }

    public static IPCB_LayerObjectIterator Iterator(this IPCB_LayerStackBase pcb_layerstackbaseIntf)
    {
        return pcb_layerstackbaseIntf.Internal_Iterator() as IPCB_LayerObjectIterator;
    }

    public static IPCB_LayerObjectIterator Iterator_1(this IPCB_LayerStackBase pcb_layerstackbaseIntf, TLayerClassID argT)
    {
        int argTAsInt = (int)argT;
        return pcb_layerstackbaseIntf.Internal_Iterator_1(argTAsInt) as IPCB_LayerObjectIterator;
    }

    public static IPCB_LayerObjectIterator Iterator_2(this IPCB_LayerStackBase pcb_layerstackbaseIntf, TLayerClassID argT,
                            IPCB_LayerObject argStart, IPCB_LayerObject argStop)
    {
        int argTAsInt = (int)argT;
        object argStartObject = argStart;
        object argStopObject = argStop;
        // Same conversions as Count_2; the board's iterator is narrowed to
        // IPCB_LayerObjectIterator.
        return pcb_layerstackbaseIntf.Internal_Iterator_2(argTAsInt, argStartObject, argStopObject) as IPCB_LayerObjectIterator;
    }

    public static IPCB_LayerObject First(this IPCB_LayerStackBase pcb_layerstackbaseIntf, TLayerClassID argT)
    {
        int argTAsInt = (int)argT;
        return pcb_layerstackbaseIntf.Internal_First(argTAsInt) as IPCB_LayerObject;
    }

    public static IPCB_LayerObject Last(this IPCB_LayerStackBase pcb_layerstackbaseIntf, TLayerClassID argT)
    {
        int argTAsInt = (int)argT;
        return pcb_layerstackbaseIntf.Internal_Last(argTAsInt) as IPCB_LayerObject;
    }

    public static IPCB_LayerObject Next(this IPCB_LayerStackBase pcb_layerstackbaseIntf, TLayerClassID argT, IPCB_LayerObject argRefLayer)
    {
        int argTAsInt = (int)argT;
        // Next and Previous both take the class filter plus a reference layer, upcast to object.
        object argRefLayerObject = argRefLayer;
        return pcb_layerstackbaseIntf.Internal_Next(argTAsInt, argRefLayerObject) as IPCB_LayerObject;
    }

    public static IPCB_LayerObject Previous(this IPCB_LayerStackBase pcb_layerstackbaseIntf, TLayerClassID argT,
                          IPCB_LayerObject argRefLayer)
    {
        int argTAsInt = (int)argT;
        object argRefLayerObject = argRefLayer;
        return pcb_layerstackbaseIntf.Internal_Previous(argTAsInt, argRefLayerObject) as IPCB_LayerObject;
    }

    public static int Get_ZTop(this IPCB_LayerStackBase pcb_layerstackbaseIntf, IPCB_LayerObject argLayer)
    {
        // Get_ZTop and Get_ZBottom forward the layer as object and return the stack's int
        // unchanged.
        object aArgLayer = argLayer;
        return pcb_layerstackbaseIntf.Get_ZTop(aArgLayer);
    }

    public static int Get_ZBottom(this IPCB_LayerStackBase pcb_layerstackbaseIntf, IPCB_LayerObject argLayer)
    {
        object aArgLayer = argLayer;
        return pcb_layerstackbaseIntf.Get_ZBottom(aArgLayer);
    }
}

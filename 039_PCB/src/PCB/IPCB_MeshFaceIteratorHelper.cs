namespace PCB {
    /// <summary>
    /// Typed iteration over mesh faces.
    /// </summary>
    public static class IPCB_MeshFaceIteratorHelper {
        public static IPCB_3TorvoTraMesh First(this IPCB_MeshFaceIterator pcb_meshfaceiteratorIntf) {
            // The `as` cast yields null both when the iterator is exhausted and when the returned
            // object is not an IPCB_3TorvoTraMesh.
            object value = pcb_meshfaceiteratorIntf.internal_First();
            return value as IPCB_3TorvoTraMesh;
        }
        public static IPCB_3TorvoTraMesh Next(this IPCB_MeshFaceIterator pcb_meshfaceiteratorIntf) {
            // The loop ends on null, so a face of another type would stop iteration early.
            object value = pcb_meshfaceiteratorIntf.internal_Next();
            return value as IPCB_3TorvoTraMesh;
        }
    }
}

/*
 * Gets a board mesh from a generator.
 */
namespace PCB {
    public static class IPCB_BoardMeshGeneratorHelper {
        public static IPCB_BoardMesh GetBoardMesh(this IPCB_BoardMeshGenerator pcb_boardmeshgeneratorIntf, IPCB_BoardMeshGeneratorOptions argOptions) {
            object d = argOptions;
            // The options are passed as object. A null or differently typed result becomes null
            // after the `as` cast.
            object value = pcb_boardmeshgeneratorIntf.internal_GetBoardMesh(d);
            return value as IPCB_BoardMesh;
        }
    }
}

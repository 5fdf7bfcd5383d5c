/*
 * Reads a mesh generator options object's format as the TBoardMeshFormat enum.
 */
namespace PCB {
    public static class IPCB_BoardMeshGeneratorOptionsHelper {
        public static TBoardMeshFormat Format(this IPCB_BoardMeshGeneratorOptions pcb_boardmeshgeneratoroptionsIntf) {
            var value = pcb_boardmeshgeneratoroptionsIntf.internal_Format();
            // The explicit enum cast does no range check, so a number outside the named members
            // comes through as is.
            return (TBoardMeshFormat)value;
        }
    }
}

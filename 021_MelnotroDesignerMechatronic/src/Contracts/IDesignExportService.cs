using System.IO;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// This service can be used to perform custom design export to another format (other than the serialization itself):
    /// 
    ///  - serialization class is BoardData object
    ///  - design export class is a "collection of Board" objects - Design object?
    ///  - import/export from or to design requires design context for sync to gether with actual transfer of data
    ///  - MBA support for multiple boards
    /// 
    /// </summary>
    public interface IDesignExportService
    {
        /// <summary>
        /// Converts a <see cref="IDesignData"/> object into a XML/SEM serial stream.
        /// </summary>
        /// <param name="boardData">A design object</param>
        /// <param name="progressData">An optional progress data.</param>
        /// <param name="targetStream">A stream to which the board should be serialized</param>
        void ExportDesign(IDesignData boardData, Stream targetStream, UiProgressData progressData = null);

        /// <summary>
        /// Exports a multiboard design to the designated stream.
        /// </summary>
        /// <param name="designData">The multiboard design to export.</param>
        /// <param name="targetStream">The target stream to export to</param>
        void ExportMBADesign ( IMbaDesignData designData, Stream targetStream);
    }
}

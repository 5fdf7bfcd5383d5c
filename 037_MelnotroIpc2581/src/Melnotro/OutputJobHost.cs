/*
 * Holds the board and the paths given to Initialize, and exports one IPC-2581 file for that board
 * through the static module and settings kept by OutputJobFactory.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using PCB;
using DXP;

namespace Melnotro
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class OutputJobHost
    {
        private IPCB_Board board;
        private String exportFolderPath;
        private String boardDocumentPath;

        #region Methods
        public void Initialize(IPCB_Board boardParam, string exportFolderPathParam, string boardDocumentPathParam)
        {
            this.board = boardParam;
            this.exportFolderPath = exportFolderPathParam;
            this.boardDocumentPath = boardDocumentPathParam;

            // With no export folder given, the output goes into the folder that holds the board
            // document.
            if (exportFolderPath == null)
            {
                exportFolderPath = Path.GetDirectoryName(boardDocumentPath);
            }
        }

        public int GetOutputFilesCount()
        {
            return 1;
        }

        /// <summary>
        /// Retrieves the output file by its index.
        /// </summary>
        public string GetOutputFileName(int index)
        {
            // The index is ignored. For a board document "boards/main.pcb" and no export folder,
            // the result is "boards/main.cvg".
            return Path.Combine(exportFolderPath, Path.GetFileNameWithoutExtension(boardDocumentPath) + ".cvg");
        }

        public void GenerateOutput()
        {
            // OutputJobFactory.Initialize and CreateSettings must have run first, because Module
            // and Settings are read from there.
            OutputJobFactory.Module.ExportPcbToIpc2581(this.board, GetOutputFileName(0), OutputJobFactory.Settings.Configuration);
        }
        #endregion
    }
}

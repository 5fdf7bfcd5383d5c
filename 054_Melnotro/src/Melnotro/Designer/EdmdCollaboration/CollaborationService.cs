/*
 * Manages the per-board EDMD folder that sits next to the PCB file, in which the collaboration
 * state is stored as AD_EDMD_State.xml along with numbered .idx exchange files.
 * LoadCollaborationState and SaveCollaborationState share an in-memory cache keyed by folder path
 * that stores the loaded data and the file's last write time. A load returns the cached data
 * unless the file's timestamp has changed. A save writes the file through the export service and
 * then caches the saved object with its new timestamp, so the next load returns that same object
 * without reading the file again. ResetCollaborationState deletes the folder's files and drops the
 * cache entry.
 */
using System;
using System.Collections.Generic;
using System.IO;

using DXP;
using PCB;

using System.ComponentModel.Composition;
using Melnotro.Designer.EdmdCollaboration.Interfaces;
using Melnotro.Designer.Mechatronic.Contracts;
// 021 holds newer types of these names; this module uses its own.
using IDataSerializationService = Melnotro.Designer.EdmdCollaboration.Interfaces.IDataSerializationService;
using DataExportContext = Melnotro.Designer.EdmdCollaboration.Interfaces.DataExportContext;
using DataImportContext = Melnotro.Designer.EdmdCollaboration.Interfaces.DataImportContext;
using WorkflowState = Melnotro.Designer.EdmdCollaboration.Interfaces.WorkflowState;
using IChangeIndicationService = Melnotro.Designer.EdmdCollaboration.Interfaces.IChangeIndicationService;
using IUiService = Melnotro.Designer.EdmdCollaboration.Interfaces.IUiService;


namespace Melnotro.Designer.EdmdCollaboration
{
    [Export(typeof(ICollaborationService))]
    class CollaborationService : ICollaborationService
    {
        #region Members

        /// <summary>
        /// The state file lives inside each board's EDMD directory, so each board has its own
        /// state.
        /// </summary>
        const string CollaborationStateFileName = "AD_EDMD_State.xml";

        /// <summary>
        /// Maps an EDMD directory path to the data last loaded from it or saved to it, together
        /// with the state file's last write time at that moment.
        /// </summary>
        Dictionary<string, CollaborationStateCacheData> collaborationStateCache = new Dictionary<string, CollaborationStateCacheData>();

        #region Imports
       
        #pragma warning disable 0649

        [Import]
        IDataImportService dataImportService;

        [Import]
        IDataExportService dataExportService;

        #pragma warning restore 0649

        #endregion

        #endregion

        #region Properties

        IPCB_Board Board 
        {
            get
            {
                IPCB_ServerInterface serverInterface = PCB.GlobalVars.PCBServer;
                if(serverInterface == null)
                {
                    return null;
                }

                return serverInterface.GetCurrentPCBBoard();
            }
        }

        #endregion


        #region ICollaborationService Methods

        public CollaborationSettings GetCollaborationSettings()
        {
            // Board is not checked for null here, so a PCB board must be current when this is
            // called.
            string boardFileName = Board.GetState_FileName();
            
            // The directory sits next to the board file and is named after it plus "_EDMD"; for
            // example, "Boards/Main.PcbDoc" gives "Boards/Main.PcbDoc_EDMD".
            string edmdDirectory = Path.Combine(Path.GetDirectoryName(boardFileName),
                Path.GetFileName(boardFileName) + "_EDMD");

            CollaborationSettings settings = new CollaborationSettings
            {
                EdmdDirectoryPath = edmdDirectory,
                PcbFileName = boardFileName
            };

            return settings;
        }

        /// <summary>
        /// Returns null when the EDMD directory or the state file does not exist. Otherwise it
        /// returns the cached data if the file's last write time still equals the cached one, or it
        /// reads and parses the file and replaces the cache entry.
        /// </summary>
        public ICollaborationData LoadCollaborationState(CollaborationSettings settings)
        {
            CollaborationStateCacheData cachedStateData = null;

            if (Directory.Exists(settings.EdmdDirectoryPath) == false)
            {
                return null;
            }

            string stateFilePath = Path.Combine(settings.EdmdDirectoryPath, CollaborationStateFileName);
            DateTime? existingFileLastModificationDate = null;
            
            if (collaborationStateCache.TryGetValue(settings.EdmdDirectoryPath, out cachedStateData))
            {
                if (File.Exists(stateFilePath) == false)
                {
                    // The file was deleted since it was cached, so the stale entry is dropped.
                    collaborationStateCache.Remove(settings.EdmdDirectoryPath);
                    return null;
                }

                FileInfo info = new FileInfo(stateFilePath);

                if (cachedStateData.FileLastModificationDate == info.LastWriteTime)
                {
                    return cachedStateData.Data;
                }
                else
                {
                    // The timestamp already read here is reused below, so the file information is
                    // not read a second time.
                    existingFileLastModificationDate = info.LastWriteTime;
                }
            }

            if (File.Exists(stateFilePath) == false)
            {
                return null;
            }

            using (FileStream output = new FileStream(stateFilePath, FileMode.Open, FileAccess.Read))
            {
                // Only taken when there was no cache entry; the timestamp is recorded before
                // parsing so that it matches the file that is read.
                if (existingFileLastModificationDate.HasValue == false )
                {
                    FileInfo info = new FileInfo(stateFilePath);
                    existingFileLastModificationDate = info.LastWriteTime;
                }

                cachedStateData = new CollaborationStateCacheData
                {
                    Data = dataImportService.LoadBoardData(output, new DataImportContext { ImportReason = DataImportReason.LoadCollaborationState }),
                    FileLastModificationDate = existingFileLastModificationDate.Value
                };

                collaborationStateCache[settings.EdmdDirectoryPath] = cachedStateData;
                
                return cachedStateData.Data;
            }
        }

        #region Nested classes
        class CollaborationStateCacheData
        {
            public ICollaborationData Data { get; set; }
            public DateTime FileLastModificationDate { get; set; }
        }

        #endregion

        /// <summary>
        /// Creates the EDMD directory if needed, sets the data's unit to Coord before it is
        /// written, and passes the data's own export settings into the export context. The
        /// in-memory data object itself becomes the cache entry.
        /// </summary>
        public void SaveCollaborationState(CollaborationSettings settings, ICollaborationData data, UiProgressData progressData = null)
        {
            string edmdPath = settings.EdmdDirectoryPath;
            if (Directory.Exists(edmdPath) == false)
            {
                Directory.CreateDirectory(edmdPath);
            }

            string stateFilePath = Path.Combine(edmdPath, CollaborationStateFileName);

            data.Unit = BoardUnitType.Coord;
            this.dataExportService.SaveCollaborationData(data, stateFilePath, 
                new DataExportContext 
                { 
                    ExportReason = DataExportReason.SaveCollaborationState,
                    CoordinateSystemTranslation = data.CoordinateSystemTranslation,  
                    LayersExportMode = data.LayersExportMode,
                    CopperExportFeatures = data.CopperExportFeatures,
                    CollaborationFlags = data.CollaborationFlags,
                }, 
                progressData);

            // The write time is read after the save, so the next LoadCollaborationState finds it
            // equal and returns the cached object.
            DateTime existingFileLastModificationDate = new FileInfo(stateFilePath).LastWriteTime;

            CollaborationStateCacheData cachedStateData = new CollaborationStateCacheData
            {
                Data = data,
                FileLastModificationDate = existingFileLastModificationDate
            };

            collaborationStateCache[edmdPath] = cachedStateData;
        }
      
        public string GetEcadBaselineFilePath(CollaborationSettings settings)
        {
            string edmdPath = settings.EdmdDirectoryPath;
            if (Directory.Exists(edmdPath) == false)
            {
                Directory.CreateDirectory(edmdPath);
            }

            // The baseline file has a fixed name, and the directory is created so that the caller
            // can write to the returned path.
            return Path.Combine(edmdPath, "ECAD Baseline.idx");
        }

        /// <summary>
        /// Scans the files named prefix*.idx, removes the prefix from each name and parses the
        /// rest; int.TryParse accepts the leading space. For example, "ECAD Changes 3.idx" leaves "
        /// 3", which parses as 3, so the result is "ECAD Changes 4.idx". Names that do not parse
        /// are skipped, and with no numbered file the result ends in 1.
        /// </summary>
        private string GetNextNumberedFilePath(CollaborationSettings settings, string fileNamePrefix)
        {
            string edmdPath = settings.EdmdDirectoryPath;
            if (Directory.Exists(edmdPath) == false)
            {
                Directory.CreateDirectory(edmdPath);
            }

            string[] allfiles = Directory.GetFiles(edmdPath, fileNamePrefix + "*.idx");
            int maxIndex = 0;
            foreach (var file in allfiles)
            {
                int i;
                string numberPart = Path.GetFileNameWithoutExtension(file).Replace(fileNamePrefix, "");
                if (int.TryParse(numberPart, out i) == true)
                {
                    if (maxIndex < i)
                    {
                        maxIndex = i;
                    }
                }
            }

            return Path.Combine(edmdPath, string.Format("{0} {1}.idx", fileNamePrefix, maxIndex + 1));
        }
    
        public string GetNextEcadChangesFilePath(CollaborationSettings settings)
        {
            return GetNextNumberedFilePath(settings, "ECAD Changes");
        }

        public string GetNextEcadResponseFilePath(CollaborationSettings settings)
        {
            return GetNextNumberedFilePath(settings, "ECAD Response");
        }

        /// <summary>
        /// Only the files directly in the directory are deleted; the directory itself and any
        /// subdirectories are kept. Dropping the cache entry makes the next load return null.
        /// </summary>
        public void ResetCollaborationState(CollaborationSettings settings)
        {
            if (Directory.Exists(settings.EdmdDirectoryPath) == false)
            {
                return;
            }

            string[] allfiles = Directory.GetFiles(settings.EdmdDirectoryPath);

            for (int i = 0; i < allfiles.Length; ++i)
            {
                File.Delete(allfiles[i]);
            }

            if (collaborationStateCache.ContainsKey(settings.EdmdDirectoryPath))
            {
                collaborationStateCache.Remove(settings.EdmdDirectoryPath);
            }
        }
        
        #endregion
    }
}

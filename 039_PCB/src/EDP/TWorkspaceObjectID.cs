/*
 * Assigns every kind of workspace object a fixed integer id: 129 members running without gaps from
 * 0 to 128. Related kinds mostly sit in runs, such as projects, documents, readers, output jobs
 * and signal items. Later additions break those runs, so code that groups ids should list the
 * members rather than trust one numeric span. Every value is explicit and may be compared or
 * stored as a number elsewhere, so a new kind belongs at the end with the next free value.
 */
namespace EDP
{
    using System.Runtime.CompilerServices;
    using EDP;
    
    
    #pragma warning disable 1591
    
    public enum TWorkspaceObjectId
    {
        
        /// <summary>
        /// This has value 0, so default(TWorkspaceObjectId) and any zero-initialised field read as
        /// this abstract kind rather than as a concrete object.
        /// </summary>
        eIdAbstractObject = 0,
        
        eIdConnective = 1,
        
        eIdConnectiveList = 2,
        
        eIdWorkspace = 3,
        
        /// <summary>
        /// Project ids form one block from 4 (board level) to 10 (free documents), so a test such
        /// as id &gt;= 4 &amp;&amp; id &lt;= 10 matches all seven and nothing else.
        /// </summary>
        eIdProjectBoardLevel = 4,
        
        eIdProjectFPGA = 5,
        
        eIdProjectCore = 6,
        
        eIdProjectEmbedded = 7,
        
        eIdProjectLibrary = 8,
        
        eIdProjectScript = 9,
        
        eIdProjectFreeDocuments = 10,
        
        /// <summary>
        /// Document ids start here at 11 and run to eIdDocumentBOM at 34, but this block does not
        /// hold them all. OpenBus 109, HarnessDefinitions 110, SimData 113, C 114, H 115,
        /// MelnotroLibrary 119 and FSM 124 are document ids far beyond it, so a range check over 11
        /// to 34 misses them.
        /// </summary>
        eIdSourceDocument = 11,
        
        eIdDocumentGeneric = 12,
        
        eIdDocumentSCH = 13,
        
        eIdDocumentSCHLIB = 14,
        
        eIdDocumentPCBLIB = 15,
        
        eIdDocumentFlattened = 16,
        
        eIdDocumentEDIF = 17,
        
        eIdDocumentVHDL = 18,
        
        eIdDocumentVERILOG = 19,
        
        eIdDocumentProtelNetlist = 20,
        
        eIdDocumentPCADNetlist = 21,
        
        eIdDocumentPCB = 22,
        
        eIdDocumentCUPL = 23,
        
        eIdDocumentAdvSimModel = 24,
        
        eIdDocumentAdvSimSubCircuit = 25,
        
        eIdDocumentIntegratedLib = 26,
        
        eIdDocumentConstraints = 27,
        
        eIdDocumentVendorConstraints = 28,
        
        eIdDocumentPCadPcb = 29,
        
        eIdDocumentPCadLib = 30,
        
        eIdDocumentWave = 31,
        
        eIdDocumentLogicAnalyser = 32,
        
        eIdDocumentHWPartEditor = 33,
        
        eIdDocumentBOM = 34,
        
        eIdNet = 35,
        
        eIdBus = 36,
        
        eIdConstraint = 37,
        
        eIdConstraintGroup = 38,
        
        eIdPart = 39,
        
        eIdFullComponent = 40,
        
        eIdFullComponentInstance = 41,
        
        eIdImplementation = 42,
        
        eIdParameter = 43,
        
        eIdSheetSymbol = 44,
        
        eIdTextFrame = 45,
        
        eIdComponentClass = 46,
        
        eIdNetClass = 47,
        
        eIdDifferentialPair = 48,
        
        eIdChannelClass = 49,
        
        eIdRule = 50,
        
        eIdRoom = 51,
        
        eIdPin = 52,
        
        eIdSheetEntry = 53,
        
        eIdNetLabel = 54,
        
        eIdPowerObject = 55,
        
        eIdCrossSheet = 56,
        
        eIdPort = 57,
        
        eIdDifference = 58,
        
        eIdDifferenceManager = 59,
        
        eIdModification = 60,
        
        eIdChangeManager = 61,
        
        eIdViolation = 62,
        
        eIdViolationManager = 63,
        
        eIdComponentMapManager = 64,
        
        eIdVariantManager = 65,
        
        eIdVHDLEntity = 66,
        
        eIdConfiguration = 67,
        
        eIdDirective = 68,
        
        eIdSpatialLine = 69,
        
        eIdSpatialAnalyser = 70,
        
        eIdSpatialCompileMask = 71,
        
        /// <summary>
        /// Reader ids are contiguous, thirteen values from 72 (SCH) to 84 (BOM).
        /// </summary>
        eIdReaderSCH = 72,
        
        eIdReaderSCHLIB = 73,
        
        eIdReaderPCBLIB = 74,
        
        eIdReaderEDIF = 75,
        
        eIdReaderCUPL = 76,
        
        eIdReaderScript = 77,
        
        eIdReaderVHDL = 78,
        
        eIdReaderVerific = 79,
        
        eIdReaderProtelNetlist = 80,
        
        eIdReaderPCADNetlist = 81,
        
        eIdReaderPCB = 82,
        
        eIdReaderAdvSimLib = 83,
        
        eIdReaderBOM = 84,
        
        /// <summary>
        /// Values 85 to 91 hold the CAM and print kinds: output document, view, job, generated
        /// page, print view, printer job and printer.
        /// </summary>
        eIdCamOutputDoc = 85,
        
        eIdCamView = 86,
        
        eIdCamJob = 87,
        
        eIdGeneratedPage = 88,
        
        eIdPrintView = 89,
        
        eIdPrinterJob = 90,
        
        eIdPrinter = 91,
        
        /// <summary>
        /// Signal manager, signal, node and link take 92 to 95 in that order.
        /// </summary>
        eIdSignalManager = 92,
        
        eIdSignal = 93,
        
        eIdSignalNode = 94,
        
        eIdSignalLink = 95,
        
        eIdSubNet = 96,
        
        eIdEntityPort = 97,
        
        eIdInstancePort = 98,
        
        eIdInstance = 99,
        
        eIdExternalObject = 100,
        
        eIdHashedSCHObject = 101,
        
        eIdHashedPCBObject = 102,
        
        eIdPCBInstance = 103,
        
        eIdConnector = 104,
        
        eIdConnection = 105,
        
        eIdConnectorMap = 106,
        
        eIdMemoryConfiguration = 107,
        
        eIdToolChainOptions = 108,
        
        eIdDocumentOpenBus = 109,
        
        eIdDocumentHarnessDefinitions = 110,
        
        eIdHarnessDefinition = 111,
        
        eIdPlugIn = 112,
        
        eIdDocumentSimData = 113,
        
        eIdDocumentC = 114,
        
        eIdDocumentH = 115,
        
        eIdHighLevelCodeSymbol = 116,
        
        eIdSpatialBlanket = 117,
        
        eIdClassCluster = 118,
        
        eIdDocumentMelnotroLibrary = 119,
        
        eIdPCBConfiguration = 120,
        
        eIdFPGAConfiguration = 121,
        
        eIdEmbeddedConfiguration = 122,
        
        eIdPortTimingSource = 123,
        
        eIdDocumentFSM = 124,
        
        eIdFSMState = 125,
        
        eIdFSMTransition = 126,
        
        eIdHighLevelCodeRoutine = 127,
        
        /// <summary>
        /// This is the highest id, 128. A value such as 129 cast from an int is still a legal
        /// TWorkspaceObjectId but matches no named member.
        /// </summary>
        eIdHighLevelCodeMemory = 128,
    }
}

using Melnotro.Galvaria.Contracts.Model;
using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;

namespace Melnotro.Galvaria.Plugin.Models
{
    /// <summary>
    /// Project info containing all relevant data for board requests and manufacturing.
    /// </summary>
    public class ProjectInfo : IProjectInfo
    {
        /// <summary>
        /// Starting quantity offered for a new quote, before the user edits it.
        /// </summary>
        private const int DefaultBoardCount = 10;

        public ProjectInfo()
        {
            BoardCount = DefaultBoardCount;
            // BoardPreferences has only a getter, so this instance lives for the object's whole
            // lifetime; callers change its properties rather than replace it.
            BoardPreferences = new BoardPreferences();
        }

        /// <summary>
        /// Name of the project.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Description of the project.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Whether the project is synced with Melnotro 365.
        /// </summary>
        public bool IsManaged { get; set; }

        /// <summary>
        /// Whether the project is shared by others or from the signed in user.
        /// </summary>
        public bool IsSharedWithMe { get; set; }

        /// <summary>
        /// Managed project remote ID (if managed)
        /// </summary>
        public string ManagedProjectGUID { get; set; }

        /// <summary>
        /// Server GUID (if managed)
        /// </summary>
        public string ServerGUID { get; set; }

        /// <summary>
        /// File path of project.
        /// </summary>
        public string ProjectPath { get; set; }

        /// <summary>
        /// File path of pcb board document.
        /// </summary>
        public string PCBBoardDocumentPath { get; set; }

        /// <summary>
        /// File path of active bom document.   
        /// </summary>
        public string ActiveBOMDocumentPath { get; set; }

        /// <summary>
        /// Stringified cost range.
        /// </summary>
        public string CostRange { get; set; }

        /// <summary>
        /// Stringified time range.
        /// </summary>
        public string TimeRange { get; set; }

        /// <summary>
        /// Number of boards to manufacture.
        /// </summary>
        public int BoardCount { get; set; }

        /// <summary>
        /// Unique identifier appended to a rapidQuoteRequest endpoint. Used for identification and managing of a pending request.
        /// </summary>
        public string RapidQuoteRequestId { get; set; }

        /// <summary>
        /// URL endpoint to get a more detailed insight of BomViolationsCount.
        /// </summary>
        public string RapidQuoteBomIssuesUrl { get; set; }

        /// <summary>
        /// Board preferences specified by the user.
        /// </summary>
        public IBoardPreferences BoardPreferences { get; }

        /// <summary>
        /// All design data of the pcb, bom, and pnp files of the project.
        /// </summary>
        public IProjectDesignData ProjectDesignData { get; set; }

        /// <summary>
        /// Last modified date time of the PCB document in Unix timestamp format.
        /// </summary>
        public double LastModifiedPcbDate { get; set; }

        /// <summary>
        /// Last modified date time of the BOM document in Unix timestamp format.
        /// </summary>
        public double LastModifiedBomDate { get; set; }
    }
}

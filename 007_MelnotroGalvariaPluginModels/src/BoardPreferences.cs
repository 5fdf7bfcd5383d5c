using Melnotro.Galvaria.Contracts.Enums;
using Melnotro.Galvaria.Contracts.Model;

namespace Melnotro.Galvaria.Plugin.Models
{
    /// <summary>
    /// Board preferences specified by the user.
    /// </summary>
    public class BoardPreferences : IBoardPreferences
    {
        /// <summary>
        /// Defaults used until the user changes them: FR4 material, ENIG finish, lead-free, no
        /// impedance control, and an IPC class of "None".
        /// </summary>
        public BoardPreferences()
        {
            Material = "FR4";
            SurfaceFinish = "ENIG";
            ImpedanceControl = false;
            IPCClass = "None";
            LeadFree = true;
        }

        /// <summary>
        /// Color of the solder mask of the board.
        /// </summary>
        public SolderMaskColor SolderMaskColor { get; set; }

        /// <summary>
        /// Color of the silk screen of the board.
        /// </summary>
        public SilkScreenColor SilkScreenColor { get; set; }

        /// <summary>
        /// Material for the board.
        /// </summary>
        public string Material { get; set; }

        /// <summary>
        /// Surface finish type for the board.
        /// </summary>
        public string SurfaceFinish { get; set; }

        /// <summary>
        /// Whether the board will perform impedance control or not.
        /// </summary>
        public bool ImpedanceControl { get; set; }

        /// <summary>
        /// IPC class of the board.
        /// </summary>
        public string IPCClass { get; set; }

        /// <summary>
        /// Whether the board should be manufactured lead-free.
        /// </summary>
        public bool LeadFree { get; set; }
    }
}

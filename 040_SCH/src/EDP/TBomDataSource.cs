using System.ComponentModel;

namespace EDP
{
    /// <summary>
    /// Bill of Material Data Source. Used as argument to BomManager, GenerateReport, GetColumnParameterValue and
    /// GetField method.
    /// </summary>
    public enum TBomDataSource
    {
        /// <summary>
        /// Get the Bill Of Material from the PCB.
        /// </summary>
        [Description("Board")]
        bdsBoard,

        /// <summary>
        /// Get the Bill Of Material from the Project.
        /// </summary>
        [Description("Project")]
        bdsProject,
    }
}

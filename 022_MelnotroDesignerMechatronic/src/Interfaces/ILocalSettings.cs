/*
 * Machine-local settings read by the designer. Most are read-only here, while SmartSketchUpdate,
 * BuildRTP and UseUnifiedLogin can also be set.
 */
namespace Melnotro.Designer.Mechatronic.Interfaces
{
    public interface ILocalSettings
    {
        int LoggingLevel { get; }

        bool DisableAdvancedHistory { get; }

        bool SmartSketchUpdate { get; set; }

        bool BuildRTP { get; set; }

        string PropertyGeneratorExpression { get; }

        bool ForceDemoMode { get; }

        int ParallelDownloads { get; }

        string EnvironmentOverride { get; }
        
        bool UseLocalCollaborationService { get; }
        
        bool UseUnifiedLogin { get; set; }
    }
}

namespace Melnotro.Ipc2581.PcbProcessing.Processing.Services
{
    /// <summary>
    /// Stages of one export, in the order they are reported.
    /// </summary>
    public enum ProgressPhase
    {
        Initializing,
        LoadingPrimitives,
        LoadingComponents,
        LoadingPads,
        BuildingOutput,
        WritingFile
    }
}

namespace Melnotro.Edp.Classes
{
    // indicates the state of when NotifyOutputGeneration method should send notificiations
    public enum OutputNotificationKind
    {
        // we should notify before output generation is started
        eNotifyStartedGeneratingOutput = 0,

        // we should notify after output generation is finished
        eNotifyFinishedGeneratingOutput,

        // we should notify before file generation is started
        eNotifyStartedGeneratingFile,

        // we should notify after file generation is finished
        eNotifyFinishedGeneratingFile,

        // we should notify before the document file is printed
        eNotifyStartedPrintingDocument,

        // we should notify after the document file is printed
        eNotifyFinishedPrintingDocument,

        // warning In generated files occured
        eNotifyWarningInGeneratedFiles,

        // notify about excluded directories
        eNotifyGeneratedDirectoryExcluded,
    }
}

/*
 * Holds an update's version, installer and release notes, each as a plain string.
 */
namespace Melnotro.Designer.Mechatronic.Contracts.Updates
{
    public class UpdatesDescriptor
    {
        public string Version { get; set; }
        public string Installer { get; set; }
        public string ReleaseNotes { get; set; }
    }
}

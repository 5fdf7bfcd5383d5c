/*
 * Wraps one issue descriptor for display, passing through its level and message and sorting the
 * level into exactly one of error, warning or info.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Issues;

namespace Melnotro.Designer.Mechatronic.UI2.ViewModels
{
    /// <summary>
    /// One issue of a revision's export or import, as listed under the revision.
    /// </summary>
    public class IssueDescriptorVM : ViewModelBase
    {
        public IssueDescriptorVM(IssueDescriptor issue)
        {
            Issue = issue;
        }

        public IssueDescriptor Issue { get; }

        public LogEntry.Status Level => Issue.Level;

        public string Message => Issue.Message;

        public bool IsError => Level is LogEntry.Status.Error or LogEntry.Status.ERROR or LogEntry.Status.Exception or LogEntry.Status.Critical
            or LogEntry.Status.Fail or LogEntry.Status.Failed or LogEntry.Status.Fatal;

        public bool IsWarning => Level is LogEntry.Status.Warning or LogEntry.Status.WARNING or LogEntry.Status.Important;

        /// <summary>
        /// Info covers every level outside the two lists above; since those lists share no status,
        /// exactly one of the three flags is true for any level.
        /// </summary>
        public bool IsInfo => !IsError && !IsWarning;
    }
}

using System;

namespace Melnotro.Designer.Mechatronic.UI2.ViewModels
{
    /// <summary>
    /// An unexpected error as ExceptionWindow offers to report it: the exception, the product it happened in,
    /// the report text and the user's comment.
    /// </summary>
    public class ExceptionReportVM : ViewModelBase
    {
        private string comment;

        public Exception Exception { get; set; }

        public string ProductInformation { get; set; }

        public string ReportDetails { get; set; }

        public string Comment
        {
            get => comment;
            set => SetProperty(ref comment, value);
        }

        /// <summary>
        /// Adds who sent the report and from where to its details.
        /// </summary>
        public void UpdateReportWithUserInfo()
        {
            ReportDetails = (ReportDetails ?? string.Empty) + Environment.NewLine +
                            $"User: {Environment.UserName}, machine: {Environment.MachineName}, OS: {Environment.OSVersion}";
        }
    }
}

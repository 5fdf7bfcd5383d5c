using System;

namespace Melnotro.CommentsPanel.Contracts.Data
{
    /// <summary>
    /// A comment thread. Data is the host's thread data (document and place of the thread); a
    /// thread without a Guid has not been stored by the comments service yet.
    /// </summary>
    public class CommentThread
    {
        public string Data { get; set; }

        public DateTime Date { get; set; }

        public bool Resolved { get; set; }

        private string guidText;

        public Guid Guid { get; private set; }

        /// <summary>The Guid as the comments service wrote it; null while there is none.</summary>
        public string GetGuid()
        {
            return guidText;
        }

        public void SetGuid(string guid)
        {
            Guid = DataText.ToGuid(guid);
            guidText = Guid == Guid.Empty ? null : guid;
        }

        public string GetDate()
        {
            return DataText.FromDate(Date);
        }

        public void SetDate(string date)
        {
            Date = DataText.ToDate(date);
        }

        public string GetResolvedStatus()
        {
            return Resolved.ToString();
        }

        public void SetResolvedStatus(string status)
        {
            bool resolved;
            Resolved = bool.TryParse(status, out resolved) && resolved;
        }
    }
}

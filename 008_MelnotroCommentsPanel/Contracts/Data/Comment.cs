using System;

namespace Melnotro.CommentsPanel.Contracts.Data
{
    /// <summary>
    /// One comment of a thread as the panels show it. Guid, Date and the text forms from
    /// Get/SetGuid and Get/SetDate are the same values; the text forms are what the comments
    /// service and the push messages carry.
    /// </summary>
    public class Comment
    {
        public string Author { get; set; }

        public string Text { get; set; }

        public DateTime Date { get; set; }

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
    }
}

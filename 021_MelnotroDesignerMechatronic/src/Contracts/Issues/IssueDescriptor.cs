namespace Melnotro.Designer.Mechatronic.Contracts.Issues
{
    /// <summary>
    /// One issue found while a design is exported or imported: its level, text, the kind of work
    /// it arose in and the kind of board object it concerns.
    /// </summary>
    public class IssueDescriptor
    {
        public IssueDescriptor()
        {
        }

        /// <summary>An issue of the given document (source) and object kind, as the NX add-in (046) reports them.</summary>
        public IssueDescriptor(string source, BoardObjectType objectType, LogEntry.LogType logType, LogEntry.Status level, string message)
        {
            Source = source;
            ObjectType = objectType;
            LogType = logType;
            Level = level;
            Message = message;
        }

        /// <summary>The document the issue was found in; empty when none.</summary>
        public string Source { get; set; }

        public LogEntry.Status Level { get; set; }
        public string Message { get; set; }
        public LogEntry.LogType LogType { get; set; }
        public BoardObjectType ObjectType { get; set; }
    }
}

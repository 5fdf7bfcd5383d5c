namespace Melnotro.Designer.Mechatronic.Contracts.Issues
{
    /// <summary>
    /// One issue found while a design is exported or imported: its level, text, the kind of work
    /// it arose in and the kind of board object it concerns.
    /// </summary>
    public class IssueDescriptor
    {
        public LogEntry.Status Level { get; set; }
        public string Message { get; set; }
        public LogEntry.LogType LogType { get; set; }
        public BoardObjectType ObjectType { get; set; }
    }
}

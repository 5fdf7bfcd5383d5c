// Stand-in for the Inventor program's document interfaces: the event signatures name documents by these.
namespace Inventor
{
    public interface _Document
    {
        string DisplayName { get; }
        string FullFileName { get; }
    }

    public interface _AssemblyDocument : _Document
    {
    }

    public partial class Document : _Document
    {
    }

    public partial class PartDocument : Document
    {
    }

    public partial class AssemblyDocument : Document, _AssemblyDocument
    {
    }
}

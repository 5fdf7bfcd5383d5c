/*
 * Pairs a display name with a file name, both settable strings.
 */
namespace Melnotro.Designer.PcbDrawing
{
    class FileDescriptor
    {
        public string DisplayName { get; set; }
        public string FileName { get; set; }
    }
}

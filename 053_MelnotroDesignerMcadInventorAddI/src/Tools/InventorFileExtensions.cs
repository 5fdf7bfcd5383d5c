/*
 * Holds the file extensions of Inventor part and assembly documents.
 */
namespace Melnotro.Designer.Mcad.InventorAddIn.Tools
{
    public class InventorFileExtensions
    {
        public const string PartFileExtension = ".ipt";
        public const string AssemblyFileExtension = ".iam";
    }
}

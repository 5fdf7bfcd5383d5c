/*
 * Holds the file extension constant used for NX part files.
 */
namespace Melnotro.Designer.Mcad.NXAddIn.Tools
{
    public class NXFileExtensions
    {
        public const string PartFileExtension = ".prt";
    }
}

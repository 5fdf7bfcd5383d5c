/*
 * Holds the file extension constant used for Parasolid text files.
 */
namespace Melnotro.Designer.Mcad.NXAddIn.Tools
{
    public class ParasolidFileExtensions
    {
        public const string FileExtension = ".x_t";
    }
}

/*
 * Derives the conversion folder layout from an assembly path. The converted folder sits next to
 * the assembly and is named after it with "-EDM" appended. It contains the Expt and Orig folders.
 */
using Melnotro.Designer.Mechatronic.Core.Mba;
using System.IO;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
  public class NxDirectoryStructure : ProjectDirectoryStructure
  {
    private const string ConvertedDirectoryName = "-EDM";
    private const string ExportDirectoryName = "Expt";
    private const string OriginDirectoryName = "Orig";

    /// <summary>
    /// For example, "C:\w\top.prt" gives "C:\w\top-EDM", "C:\w\top-EDM\Expt" and
    /// "C:\w\top-EDM\Orig".
    /// </summary>
    public NxDirectoryStructure(string assemblyFullName)
    {
      string directoryName = Path.GetDirectoryName(assemblyFullName);
      string withoutExtension = Path.GetFileNameWithoutExtension(assemblyFullName);
      this.ConvertedDirectory = Path.Combine(directoryName, withoutExtension + ConvertedDirectoryName);
      this.ExportDirectory = Path.Combine(this.ConvertedDirectory, ExportDirectoryName);
      this.OriginDirectory = Path.Combine(this.ConvertedDirectory, OriginDirectoryName);
    }
  }
}

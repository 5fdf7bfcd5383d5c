/*
 * Builds the folder layout for converted parts beside an assembly file. For "Work\Main.iam",
 * ConvertedDirectory becomes "Work\MainConvertedComponents", and ExportDirectory and
 * OriginDirectory become its "Expt" and "Orig" subfolders.
 */
using System.IO;
using Melnotro.Designer.Mechatronic.Core.Mba;

namespace Melnotro.Designer.Mcad.InventorAddIn.Design;

public class InventorDirectoryStructure : ProjectDirectoryStructure
{
    private const string ExportDirectoryName = "Expt";
    private const string ConvertedDirectoryName = "ConvertedComponents";
    private const string OriginDirectoryName = "Orig";

    public InventorDirectoryStructure(string assemblyFullName)
    {
        var assemblyDirectory = Path.GetDirectoryName(assemblyFullName);
        var assemblyFileName = Path.GetFileNameWithoutExtension(assemblyFullName);

        // The assembly file name is appended to the suffix with no separator, so each assembly
        // gets its own converted folder.
        ConvertedDirectory = Path.Combine(assemblyDirectory, assemblyFileName + ConvertedDirectoryName);
        ExportDirectory = Path.Combine(ConvertedDirectory, ExportDirectoryName);
        OriginDirectory = Path.Combine(ConvertedDirectory, OriginDirectoryName);
    }
}

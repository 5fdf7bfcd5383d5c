using DXP;
using PCB;

namespace Melnotro.Galvaria.Plugin.Extensions;

/// <summary>
/// Host calls the repository and services make in a shorter form than the host SDK offers: the board of
/// a PCB server document, and a VCS file-name list built from file names.
/// </summary>
public static class HostExtensions
{
    /// <summary>
    /// The board of the document (loaded for it when the PCB server has not loaded it yet); null for a
    /// document that is not a board.
    /// </summary>
    public static IPCB_Board? GetPCBBoard(this IServerDocument serverDocument)
    {
        var server = PCB.GlobalVars.PCBServer;
        if (server == null || serverDocument == null) return null;
        var path = serverDocument.GetFileName();
        return server.GetPCBBoardByPath(path) ?? server.LoadPCBBoardByPath(path);
    }

    public static IVcsFileNames? CreateFromFileNames(this IVcsFileNamesFactory factory, IEnumerable<string> fileNames)
    {
        var list = factory.GetEmptyList();
        if (list == null) return null;
        foreach (var fileName in fileNames)
            list.Add(fileName);
        return list;
    }
}

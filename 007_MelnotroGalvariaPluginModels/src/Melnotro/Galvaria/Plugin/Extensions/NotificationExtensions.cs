using DXP;

namespace Melnotro.Galvaria.Plugin.Extensions;

/// <summary>
/// The server document a document notification is about (the module reads it from every document
/// notification); other notifications carry none.
/// </summary>
public static class NotificationExtensions
{
    public static IServerDocument? GetServerDocument(this INotification notification)
    {
        return (notification as IDataForDocumentNotification)?.GetServerDocument();
    }
}

/*
 * Enums for the UI mode and for comment, document and system notification codes. Every value is
 * set explicitly, so reordering members changes nothing, while editing a number changes the code.
 */
using CSharpPlugin;

namespace Melnotro.CommentViewer
{
    public enum UiMode
    {
        MelnotroDesigner = 0,
        CircuitMaker = 1,
    }

    public enum CommentsNotificationCode
    {
        SelectThread = 1,
        SelectObject = 2,
        AddThread = 3,
        UpdateCommentData = 4,
        ThreadsLoaded = 5,
        Update = 6,
    }

    public enum DocumentNotificationCode
    {
        DocumentOpening = 1,
        DocumentClosing = 2,
        DocumentActivating = 3,
        DocumentProjectActivating = 15,
        ProjectClosing = 18,
    }

    public enum SystemNotificationCode
    {
        DXPServerConnected = 24,
        DXPServerDisconnected = 25,
    }
}

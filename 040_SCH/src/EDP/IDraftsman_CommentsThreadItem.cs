/*
 * Offers read-only access to a Draftsman comments thread's text and resolved flag; nothing here
 * can change either value.
 */
namespace EDP;

using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_CommentsThreadItem : IDraftsman_DocumentItem
{
    [DispId(527188)]
    string GetState_Text();

    [DispId(527122)]
    bool GetState_Resolved();
}

/*
 * Gives a Draftsman callout item two read-only calls: one for its source view id and one for its
 * text.
 */
namespace EDP;

using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_CalloutItem : IDraftsman_DocumentItem
{
    [DispId(527206)]
    int GetState_SourceViewId();

    [DispId(527181)]
    string GetState_Text();
}

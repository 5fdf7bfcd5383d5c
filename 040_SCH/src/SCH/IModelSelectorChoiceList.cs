/*
 * Declares a dispatch interface for a list of model selector choices that can be counted, cleared,
 * read by index and added to. Both item methods return an untyped object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IModelSelectorChoiceList
{
    [DispId(509917)]
    int GetCount();
    [DispId(509918)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetChoice(int argIndex);
    [DispId(509919)]
    void ClearChoices();
    [DispId(509920)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_AddChoice(string argModelSelectorName, string argSelectedModel);
}

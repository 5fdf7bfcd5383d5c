/*
 * Declares a late-bound COM dispatch interface that holds a model selector name and a selected
 * model, each read and written through separate string getter and setter methods.
 */
using System.Runtime.InteropServices;

namespace SCH;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IModelSelectorChoice
{
    [DispId(509913)]
    string GetModelSelectorName();
    [DispId(509914)]
    string GetSelectedModel();
    [DispId(509915)]
    void SetModelSelectorName(string argValue);
    [DispId(509916)]
    void SetSelectedModel(string argValue);
}

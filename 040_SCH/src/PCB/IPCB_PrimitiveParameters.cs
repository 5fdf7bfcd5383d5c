/*
 * Declares the dispatch interface for reading and writing a primitive's named parameters and for
 * moving between parameter variants. Values are addressed by name as strings or by int index.
 * Hidden members exchange parameter and list objects as untyped object.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PrimitiveParameters
{

    // Methods of all possible parameters of primitive
    [DispId(0x7D8BB)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void  AddOrSetParameter(object argParameter);

    [DispId(0x7D8BC)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void  AddParameter(object argParameter);

    [DispId(0x7D885)]
    int  Count();

    [DispId(0x7D8BD)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object  Internal_ExportToList();

    [DispId(0x7D8BE)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object  Internal_FindParameterByName(string argName);

    [DispId(0x7D976)]
    bool  GetIsCurrentVariant();                              // DispId(0x7D976)

    [DispId(0x7D977)]
    bool  GetIsDefaultVariant();                              // DispId(0x7D977)

    /// <summary>
    /// FullyInherited has a plain pair and an AllVariants pair, each with its own DispIds.
    /// </summary>
    [DispId(0x7D888)]
    bool  GetIsFullyInherited();                              // DispId(0x7D888)

    [DispId(0x7D98B)]
    bool  GetIsFullyInheritedAllVariants();

    [DispId(0x7D8BF)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object  Internal_GetParameterByIndex(int argIndex);

    [DispId(0x7D8C0)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object  Internal_GetParameterByName(string argName);

    /// <summary>
    /// GetValueByNameDef takes a default string alongside the name, and GetValueByName does not.
    /// </summary>
    [DispId(0x7D89C)]
    string  GetValueByName(string argName);

    [DispId(0x7D8C1)]
    string  GetValueByNameDef(string argName, string argDefault);

    [DispId(0x7D978)]
    string  GetVariantName();                                 // DispId(0x7D978)

    [DispId(0x7D979)]
    string  GetVariantUniqueID();                             // DispId(0x7D979)

    [DispId(0x7D8C2)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void  ImportFromList(object argParameters);

    /// <summary>
    /// NewValueByName, SetValueByName and SetOrNewValueByName are three separate write members.
    /// Each returns nothing, unlike their Try-prefixed counterparts below.
    /// </summary>
    [DispId(0x7D8C3)]
    void  NewValueByName(string argName, string argValue);

    /// <summary>
    /// There are two clear-all members: RemoveAllParametersAndVariants is its own dispatch member,
    /// separate from RemoveAllParameters.
    /// </summary>
    [DispId(0x7D98C)]
    void  RemoveAllParameters();

    [DispId(0x7D98D)]
    void  RemoveAllParametersAndVariants();

    [DispId(0x7D8C4)]
    void  RemoveByIndex(int argIndex);

    [DispId(0x7D8C5)]
    void  RemoveByName(string argName);

    [DispId(0x7D88A)]
    void  SetIsFullyInherited(bool argValue);

    [DispId(0x7D98E)]
    void  SetIsFullyInheritedAllVariants(bool argValue);

    [DispId(0x7D8C6)]
    void  SetOrNewValueByName(string argName, string argValue);

    [DispId(0x7D8C7)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void  SetParameter(object argParameter);

    [DispId(0x7D89D)]
    void  SetValueByName(string argName, string argValue);

    [DispId(0x7D88B)]
    void  SwitchToCurrentVariant();                           // DispId(0x7D88B)

    [DispId(0x7D88C)]
    void  SwitchToDefaultVariant();                           // DispId(0x7D88C)

    [DispId(0x7D88D)]
    void  SwitchToVariantByName(string argVariantName);       // DispId(0x7D88D)

    [DispId(0x7D88E)]
    void  SwitchToVariantByUniqueID(string argUniqueID);      // DispId(0x7D88E)

    /// <summary>
    /// Returns a bool and passes the value back through an out string, so test the bool before
    /// using argValue.
    /// </summary>
    [DispId(0x7D89E)]
    bool  TryGetValueByName(string argName, out string argValue);

    /// <summary>
    /// The Try-prefixed write and remove members report their outcome as a bool, where the
    /// plain-named forms return void.
    /// </summary>
    [DispId(0x7D8C8)]
    bool  TryNewValueByName(string argName, string argValue);

    [DispId(0x7D8C9)]
    bool  TryRemoveByName(string argName);

    [DispId(0x7D89F)]
    bool  TrySetValueByName(string argName, string argValue);

    // For switching Appurtenances.
    [DispId(0x7F623)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int  Internal_GetAppurtenance();

    /// <summary>
    /// The variant count and current index are ints, and SwitchToVariantByIndex takes the same int
    /// form.
    /// </summary>
    [DispId(0x7F6B9)]
    int  GetVariantCount();

    [DispId(0x7F6AA)]
    int  GetVariantIndex();

    [DispId(0x7F624)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void  SwitchAppurtenance(int argValue);

    [DispId(0x7F6AE)]
    void  SwitchToVariantByIndex(int argIndex);

    /// <summary>
    /// Reports through its bool result whether the move to the next variant happened.
    /// </summary>
    [DispId(0x7F82A)]
    bool  TrySwitchToNextVariant();
}

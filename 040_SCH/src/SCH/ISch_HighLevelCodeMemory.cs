using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH;

/// <summary>
/// Internal use only.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ISch_HighLevelCodeMemory
{
    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeMemory::Name.
    /// </summary>
    [DispId(510226)]
    void SetState_Name(string argValue);

    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeMemory::AddressWidth.
    /// </summary>
    [DispId(510227)]
    void SetState_AddressWidth(int argValue);

    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeMemory::DataWidth.
    /// </summary>
    [DispId(510228)]
    void SetState_DataWidth(int argValue);

    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeMemory::Mau.
    /// </summary>
    [DispId(510229)]
    void SetState_Mau(int argValue);

    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeMemory::Size.
    /// </summary>
    [DispId(510230)]
    void SetState_Size(string argValue);

    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeMemory::Offset.
    /// </summary>
    [DispId(510231)]
    void SetState_Offset(string argValue);

    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeMemory::IsReserved.
    /// </summary>
    [DispId(510232)]
    void SetState_IsReserved(bool argValue);

    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeMemory::Type.
    /// </summary>
    [DispId(510233)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Type(int argValue);

    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeMemory::Interface.
    /// </summary>
    [DispId(510234)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Interface(int argValue);

    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeMemory::BusMode.
    /// </summary>
    [DispId(510235)]
    void SetState_BusMode(string argValue);

    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeMemory::Scope.
    /// </summary>
    [DispId(510236)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Scope(int argValue);

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeMemory::Name.
    /// </summary>
    [DispId(510237)]
    string GetState_Name();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeMemory::AddressWidth.
    /// </summary>
    [DispId(510238)]
    int GetState_AddressWidth();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeMemory::DataWidth.
    /// </summary>
    [DispId(510239)]
    int GetState_DataWidth();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeMemory::Mau.
    /// </summary>
    [DispId(510240)]
    int GetState_Mau();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeMemory::Size.
    /// </summary>
    [DispId(510241)]
    string GetState_Size();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeMemory::Offset.
    /// </summary>
    [DispId(510242)]
    string GetState_Offset();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeMemory::IsReserved.
    /// </summary>
    [DispId(510243)]
    bool GetState_IsReserved();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeMemory::Type.
    /// </summary>
    [DispId(510244)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_Type();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeMemory::Interface.
    /// </summary>
    [DispId(510245)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_Interface();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeMemory::BusMode.
    /// </summary>
    [DispId(510246)]
    string GetState_BusMode();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeMemory::Scope.
    /// </summary>
    [DispId(510247)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_Scope();
}

using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH;

/// <summary>
/// ISch_HarnessWire adds additional members to those of the ISch_Wire and ISch_BasicPolyline interfaces.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ISch_HarnessWire : ISch_Wire, ISch_BasicPolyline, ISch_Polygon, ISch_GraphicalObject, ISch_BasicContainer
{
    /// <summary>
    /// Returns the State of property Sch_HarnessWire::EndVertex1ConnectedObjectUniqueId.
    /// Returns the connected object's UniqueID to EndVertex1 of the wire. If the wire
    /// is not connected to any object, the empty string "" will be returned.
    /// </summary>
    /// <returns></returns>
    [DispId(527647)]
    string GetState_EndVertex1ConnectedObjectUniqueId();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::IsEndVertex1ConnectedToAnyObject.
    /// Returns whether EndVertex1 of the wire is connected to any other object or not.
    /// </summary>
    /// <returns></returns>
    [DispId(527656)]
    bool GetState_IsEndVertex1ConnectedToAnyObject();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::EndVertex2ConnectedObjectUniqueId.
    /// Returns the connected object's UniqueID to EndVertex2 of the wire. If the wire
    /// is not connected to any object, the empty string "" will be returned.
    /// </summary>
    /// <returns></returns>
    [DispId(527683)]
    string GetState_EndVertex2ConnectedObjectUniqueId();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::IsEndVertex2ConnectedToAnyObject.
    /// Returns whether EndVertex2 of the wire is connected to any other object or not.
    /// </summary>
    /// <returns></returns>
    [DispId(527673)]
    bool GetState_IsEndVertex2ConnectedToAnyObject();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::ConnectedInlineSplicesUniqueId.
    /// Returns the the connected SplicesUniqueId. Index starts from 0 and goes to ConnectedInlineSplicesUniqueIdsCount - 1.
    /// </summary>
    /// <param name="argIndex"></param>
    /// <returns></returns>
    [DispId(527735)]
    string GetState_ConnectedInlineSpliceUniqueId(int argIndex);

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::ConnectedInlineSplicesUniqueIdsCount.
    /// Returns the number of connected InlineSplices UniqueId.
    /// </summary>
    /// <returns></returns>
    [DispId(527707)]
    int GetState_ConnectedInlineSplicesUniqueIdsCount();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::IsConnectedToAnyInlineSplice.
    /// Returns whether this object is connected to any Splice or not.
    /// </summary>
    /// <returns></returns>
    [DispId(527679)]
    bool GetState_IsConnectedToAnyInlineSplice();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::ConnectedWireLabelUniqueId.
    /// Returns the connected WireLabel UniqueId. Index starts from 0 and goes to ConnectedWireLabelsUniqueIdsCount - 1.
    /// </summary>
    /// <param name="argIndex"></param>
    /// <returns></returns>
    [DispId(527718)]
    string GetState_ConnectedWireLabelUniqueId(int argIndex);

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::ConnectedWireLabelsUniqueIdsCount.
    /// Returns the number of connected WireLabel UniqueId.
    /// </summary>
    /// <returns></returns>
    [DispId(527657)]
    int GetState_ConnectedWireLabelsUniqueIdsCount();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::IsConnectedToAnyWireLabel.
    /// Returns whether wire is connected to any WireLabel or not.
    /// </summary>
    /// <returns></returns>
    [DispId(527731)]
    bool GetState_IsConnectedToAnyWireLabel();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::ConnectedShieldUniqueId.
    /// Returns the connected ShieldUniqueId. Index starts from 0 and goes to ConnectedShieldsUniqueIdsCount - 1.
    /// </summary>
    /// <param name="argIndex"></param>
    /// <returns></returns>
    [DispId(527680)]
    string GetState_ConnectedShieldUniqueId(int argIndex);

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::ConnectedShieldsUniqueIdsCount.
    /// Returns the number of connected Shields UniqueId.
    /// </summary>
    /// <returns></returns>
    [DispId(527675)]
    int GetState_ConnectedShieldsUniqueIdsCount();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::IsConnectedToAnyShield.
    /// Returns whether this object is connected to any Shield or not.
    /// </summary>
    /// <returns></returns>
    [DispId(527668)]
    bool GetState_IsConnectedToAnyShield();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::ConnectedTwistUniqueId.
    /// Returns the connected TwistUniqueId. Index starts from 0 and goes to ConnectedTwistsUniqueIdsCount - 1.
    /// </summary>
    /// <param name="argIndex"></param>
    /// <returns></returns>
    [DispId(527691)]
    string GetState_ConnectedTwistUniqueId(int argIndex);

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::ConnectedTwistsUniqueIdsCount.
    /// Returns the number of connected Twists UniqueId.
    /// </summary>
    /// <returns></returns>
    [DispId(527720)]
    int GetState_ConnectedTwistsUniqueIdsCount();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::IsConnectedToAnyTwist.
    /// Returns whether this object is connected to any Twist or not.
    /// </summary>
    /// <returns></returns>
    [DispId(527734)]
    bool GetState_IsConnectedToAnyTwist();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::ConnectedCableUniqueId.
    /// Returns the connected CableUniqueId. Index starts from 0 and goes to ConnectedCablesUniqueIdsCount - 1.
    /// </summary>
    /// <param name="argIndex"></param>
    /// <returns></returns>
    [DispId(527745)]
    string GetState_ConnectedCableUniqueId(int argIndex);

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::ConnectedCablesUniqueIdsCount.
    /// Returns the number of connected Cables UniqueId.
    /// </summary>
    /// <returns></returns>
    [DispId(527689)]
    int GetState_ConnectedCablesUniqueIdsCount();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::IsConnectedToAnyCable.
    /// Returns whether this object is connected to any Cable or not.
    /// </summary>
    /// <returns></returns>
    [DispId(527715)]
    bool GetState_IsConnectedToAnyCable();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::IsHighlighted.
    /// Returns whether this object is highlighted or not. An object can be highlighted except when it is a part of connectivity. In this case, the highlighting of the whole connectivity takes precedence over the individual.
    /// </summary>
    /// <returns></returns>
    [DispId(527687)]
    bool GetState_IsHighlighted();

    /// <summary>
    /// Sets the State of property Sch_HarnessWire::DesignatorLocked.
    /// Sets whether the designator text label is locked.
    /// </summary>
    /// <param name="argValue"></param>
    [DispId(526754)]
    void SetState_DesignatorLocked(bool argValue);

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::Designator.
    /// Returns the object's Designator.
    /// </summary>
    /// <returns></returns>
    [DispId(526753)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_SchDesignator();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::Comment.
    /// Returns the object's comment parameter.
    /// </summary>
    /// <returns></returns>
    [DispId(526755)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_SchComment();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::DesignatorLocked.
    /// Returns whether the designator text label is locked.
    /// </summary>
    /// <returns></returns>
    [DispId(526756)]
    bool GetState_DesignatorLocked();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::SecondaryColor.
    /// Returns the secondary color of the object - can be used by certain artifacts.
    /// </summary>
    /// <returns></returns>
    [DispId(529466)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_SecondaryColor();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::TertiaryColor.
    /// Returns the tertiary color of the object - can be used by certain artifacts.
    /// </summary>
    /// <returns></returns>
    [DispId(529469)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_TertiaryColor();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::BorderColor.
    /// Returns the Border color of the object - can be used by certain artifacts.
    /// </summary>
    /// <returns></returns>
    [DispId(529471)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_BorderColor();

    /// <summary>
    /// Sets the State of property Sch_HarnessWire::SecondaryColor.
    /// Sets the secondary color of the object - can be used by certain artifacts.
    /// </summary>
    /// <param name="argColor"></param>
    [DispId(529470)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_SecondaryColor(int argColor);

    /// <summary>
    /// Sets the State of property Sch_HarnessWire::TertiaryColor.
    /// Sets the tertiary color of the object - can be used by certain artifacts.
    /// </summary>
    /// <param name="argColor"></param>
    [DispId(529467)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_TertiaryColor(int argColor);

    /// <summary>
    /// Sets the State of property Sch_HarnessWire::BorderColor.
    /// Sets the Border color of the object - can be used by certain artifacts.
    /// </summary>
    /// <param name="argColor"></param>
    [DispId(529468)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_BorderColor(int argColor);

    /// <summary>
    /// Sets the State of property Sch_HarnessWire::ComponentKind.
    /// Sets the object's ComponentKind
    /// The valid values are specified by the TSchComponentKind enumerator.
    ///
    /// Only components with eComponentKind_Mechanical can convert to a different model at this moment.
    /// </summary>
    /// <param name="argValue"></param>
    [DispId(529789)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_ComponentKind(int argValue);

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::ComponentKind.
    /// Returns the object's ComponentKind
    /// The valid values are specified by the TSchComponentKind enumerator.
    ///
    /// Only components with eComponentKind_Mechanical can convert to a different model at this moment.
    /// </summary>
    /// <returns></returns>
    [DispId(529795)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_ComponentKind();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::Description.
    /// Returns the object's Description.
    /// </summary>
    /// <returns></returns>
    [DispId(530482)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_SchDescription();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::PrimaryColorName.
    /// </summary>
    /// <returns></returns>
    [DispId(532172)]
    string GetState_PrimaryColorName();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::SecondaryColorName.
    /// </summary>
    /// <returns></returns>
    [DispId(532186)]
    string GetState_SecondaryColorName();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::TertiaryColorName.
    /// </summary>
    /// <returns></returns>
    [DispId(532176)]
    string GetState_TertiaryColorName();

    /// <summary>
    /// Returns the State of property Sch_HarnessWire::BorderColorName.
    /// </summary>
    /// <returns></returns>
    [DispId(532177)]
    string GetState_BorderColorName();

    /// <summary>
    /// Sets the State of property Sch_HarnessWire::PrimaryColorName.
    /// </summary>
    /// <param name="argColorName"></param>
    [DispId(532187)]
    void SetState_PrimaryColorName(string argColorName);

    /// <summary>
    /// Sets the State of property Sch_HarnessWire::SecondaryColorName.
    /// </summary>
    /// <param name="argColorName"></param>
    [DispId(532183)]
    void SetState_SecondaryColorName(string argColorName);

    /// <summary>
    /// Sets the State of property Sch_HarnessWire::TertiaryColorName.
    /// </summary>
    /// <param name="argColorName"></param>
    [DispId(532175)]
    void SetState_TertiaryColorName(string argColorName);

    /// <summary>
    /// Sets the State of property Sch_HarnessWire::BorderColorName.
    /// </summary>
    /// <param name="argColorName"></param>
    [DispId(532167)]
    void SetState_BorderColorName(string argColorName);

    /// <summary>
    /// Invokes method Sch_HarnessWire::SaveProperties.
    /// </summary>
    [DispId(532201)]
    void SaveProperties();

    /// <summary>
    /// Invokes method Sch_HarnessWire::RestoreProperties.
    /// Note: This method is undocumented.
    /// </summary>
    [DispId(532198)]
    void RestoreProperties();
}

/// <summary>
/// Interface to expose attributes such as Reference, Display Style, Arrow Location and Connection ID along with some Get/Set functions.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ISch_HarnessWireBreak : ISch_CrossSheetConnector, ISch_PowerObject, ISch_Label, ISch_GraphicalObject, ISch_BasicContainer
{
    /// <summary>
    /// Returns the State of property Sch_HarnessWireBreak::ConnectedWireUniqueId.
    /// Returns the connected Wire UniqueId.
    /// </summary>
    /// <returns></returns>
    [DispId(529366)]
    string GetState_ConnectedWireUniqueId();

    /// <summary>
    /// Returns the State of property Sch_HarnessWireBreak::IsConnectedToAnyWire.
    /// Returns whether this WireBreak is connected to any Wire or not.
    /// </summary>
    /// <returns></returns>
    [DispId(529365)]
    bool GetState_IsConnectedToAnyWire();
}

/// <summary>
/// ISch_HarnessWireData stores the all the attributes for Harness Wire Object.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ISch_HarnessWireData : ISch_HarnessBundleSubLineData, ISch_ConnectivityStorage, ISch_BasicContainer
{
    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::Name.
    /// </summary>
    /// <returns></returns>
    [DispId(526269)]
    string GetState_Name();

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::Comment.
    /// </summary>
    /// <returns></returns>
    [DispId(526757)]
    string GetState_Comment();

    /// <summary>
    /// Sets the State of property Sch_HarnessWireData::Color.
    /// </summary>
    /// <param name="argColor"></param>
    [DispId(527901)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Color(int argColor);

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::Color.
    /// </summary>
    /// <returns></returns>
    [DispId(527902)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_Color();

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::EndVertex1ConnectedObjectUniqueId.
    /// </summary>
    /// <returns></returns>
    [DispId(527706)]
    string GetState_EndVertex1ConnectedObjectUniqueId();

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::IsEndVertex1ConnectedToAnyObject.
    /// </summary>
    /// <returns></returns>
    [DispId(527732)]
    bool GetState_IsEndVertex1ConnectedToAnyObject();

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::EndVertex2ConnectedObjectUniqueId.
    /// </summary>
    /// <returns></returns>
    [DispId(527646)]
    string GetState_EndVertex2ConnectedObjectUniqueId();

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::IsEndVertex2ConnectedToAnyObject.
    /// </summary>
    /// <returns></returns>
    [DispId(527688)]
    bool GetState_IsEndVertex2ConnectedToAnyObject();

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::ConnectedShieldUniqueId.
    /// Returns the connected Shield's UniqueID. Index starts from 0 and goes to ConnectedShieldsUniqueIdsCount - 1.
    ///
    /// If the object is not connected to anything, or if index is invalid, it raises an out of bounds exception error.
    /// </summary>
    /// <param name="argIndex"></param>
    /// <returns></returns>
    [DispId(527709)]
    string GetState_ConnectedShieldUniqueId(int argIndex);

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::ConnectedShieldsUniqueIdsCount.
    /// Returns the number of connected Shields UniqueIds.
    /// </summary>
    /// <returns></returns>
    [DispId(527644)]
    int GetState_ConnectedShieldsUniqueIdsCount();

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::IsConnectedToAnyShield.
    /// Returns whether this HarnessWireData is connected to any Shield or not.
    /// </summary>
    /// <returns></returns>
    [DispId(527717)]
    bool GetState_IsConnectedToAnyShield();

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::ConnectedTwistUniqueId.
    /// Returns the connected Twist's UniqueID. Index starts from 0 and goes to ConnectedTwistsUniqueIdsCount - 1.
    ///
    /// If the object is not connected to anything, or if index is invalid, it raises an out of bounds exception error.
    /// </summary>
    /// <param name="argIndex"></param>
    /// <returns></returns>
    [DispId(527719)]
    string GetState_ConnectedTwistUniqueId(int argIndex);

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::ConnectedTwistsUniqueIdsCount.
    /// Returns the number of connected Twist's UniqueIds.
    /// </summary>
    /// <returns></returns>
    [DispId(527681)]
    int GetState_ConnectedTwistsUniqueIdsCount();

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::IsConnectedToAnyTwist.
    /// Returns whether this HarnessWireData is connected to any Twist or not.
    /// </summary>
    /// <returns></returns>
    [DispId(527653)]
    bool GetState_IsConnectedToAnyTwist();

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::ConnectedCableUniqueId.
    /// Returns the connected Cable's UniqueID. Index starts from 0 and goes to ConnectedCablesUniqueIdsCount - 1.
    ///
    /// If the object is not connected to anything, or if index is invalid, it raises an out of bounds exception error.
    /// </summary>
    /// <param name="argIndex"></param>
    /// <returns></returns>
    [DispId(527696)]
    string GetState_ConnectedCableUniqueId(int argIndex);

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::ConnectedCablesUniqueIdsCount.
    /// Returns the number of connected Cable's UniqueIds.
    /// </summary>
    /// <returns></returns>
    [DispId(527739)]
    int GetState_ConnectedCablesUniqueIdsCount();

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::IsConnectedToAnyCable.
    /// Returns whether this HarnessWireData is connected to any Cable or not.
    /// </summary>
    /// <returns></returns>
    [DispId(527694)]
    bool GetState_IsConnectedToAnyCable();

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::ConnectedInlineSplicesUniqueId.
    /// Returns the connected Splicee's UniqueID. Index starts from 0 and goes to ConnectedInlineSplicesUniqueIdsCount - 1.
    ///
    /// If the object is not connected to anything, or if index is invalid, it raises an out of bounds exception error.
    /// </summary>
    /// <param name="argIndex"></param>
    /// <returns></returns>
    [DispId(527684)]
    string GetState_ConnectedInlineSplicesUniqueId(int argIndex);

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::ConnectedInlineSplicesUniqueIdsCount.
    /// Returns the number of connected Splicee's UniqueIds.
    /// </summary>
    /// <returns></returns>
    [DispId(527649)]
    int GetState_ConnectedInlineSplicesUniqueIdsCount();

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::IsConnectedToAnyInlineSplices.
    /// Returns whether this HarnessWireData is connected to any Splice or not.
    /// </summary>
    /// <returns></returns>
    [DispId(527671)]
    bool GetState_IsConnectedToAnyInlineSplices();

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::EndVertex1ConnectedSchObject.
    /// </summary>
    /// <returns></returns>
    [DispId(526268)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_EndVertex1ConnectedSchObject();

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::EndVertex2ConnectedSchObject.
    /// </summary>
    /// <returns></returns>
    [DispId(526267)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_EndVertex2ConnectedSchObject();

    /// <summary>
    /// Obtains the Connected SchObject from Cable of HarnessWire.
    /// </summary>
    /// <param name="argIndex"></param>
    /// <returns></returns>
    [DispId(529330)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_ConnectedCable(int argIndex);

    /// <summary>
    /// Obtains the Connected SchObject from Twist of HarnessWire.
    /// </summary>
    /// <param name="argIndex"></param>
    /// <returns></returns>
    [DispId(529329)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_ConnectedTwist(int argIndex);

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::IncludeCut.
    /// Returns whether the object is included in BOM reports or not.
    /// </summary>
    /// <returns></returns>
    [DispId(529922)]
    bool GetState_IncludeCut();

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::ColorName.
    /// Try to convert the color to a color name.
    /// If can not find a suitable color name it will return the hex name instead.
    /// </summary>
    /// <returns></returns>
    [DispId(529782)]
    string GetState_ColorName();

    /// <summary>
    /// Returns the State of property Sch_HarnessWireData::Description.
    /// </summary>
    /// <returns></returns>
    [DispId(530480)]
    string GetState_Description();
}

/*
 * Declares late-bound COM dispatch interfaces for a bill-of-materials feature, a bus object, and
 * several geometry, change-serialization and comparison objects. Every interface carries the
 * standard IDispatch interface ID and InterfaceIsIDispatch, so a caller reaches each member
 * through IDispatch::Invoke with the number in its DispId attribute, not through a vtable slot.
 * Collections share one shape: a count, a lookup by index or name, and an enumerator with
 * MoveNext, Reset and a current-item getter. Enumerators, items and sub-objects mostly come back
 * typed only as object, so callers cast them to the interface they expect. Members marked
 * EditorBrowsable Never stay callable but are hidden from IntelliSense.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP {
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBomManagerOptions {
        /// <summary>
        /// Getters and setters here always sit in adjacent pairs with the setter one higher, e.g.
        /// 514990 and 514991. The numbers jump between pairs (515003 to 515037, 515151 to 515402),
        /// so they are not a running sequence and must not be renumbered: the dispatch ID, not the
        /// method name, selects the member on the other side.
        /// </summary>
        [DispId(514990)]
        bool GetIncludeNotFitted();

        [DispId(514991)]
        void SetIncludeNotFitted(bool argValue);

        [DispId(514992)]
        bool GetIncludeVaultParameters();

        [DispId(514993)]
        void SetIncludeVaultParameters(bool argValue);

        [DispId(514994)]
        bool GetIncludeAlternatives();

        [DispId(514995)]
        void SetIncludeAlternatives(bool argValue);

        [DispId(514996)]
        string GetSortOrder();

        [DispId(514997)]
        void SetSortOrder(string argValue);

        [DispId(514998)]
        string GetGroupOrder();

        [DispId(514999)]
        void SetGroupOrder(string argValue);

        [DispId(515000)]
        bool GetUseCurrentVariant();

        [DispId(515001)]
        void SetUseCurrentVariant(bool argValue);

        [DispId(515002)]
        string GetVariantName();

        [DispId(515003)]
        void SetVariantName(string argValue);

        [DispId(515037)]
        bool GetIncludePcbParameters();

        [DispId(515038)]
        void SetIncludePcbParameters(bool argValue);

        [DispId(515053)]
        bool GetAutoGroup();

        [DispId(515054)]
        void SetAutoGroup(bool argValue);

        [DispId(515055)]
        bool GetAutoSort();

        [DispId(515056)]
        void SetAutoSort(bool argValue);

        [DispId(515057)]
        bool GetIncludeManaged();

        [DispId(515058)]
        void SetIncludeManaged(bool argValue);

        /// <summary>
        /// Production quantity is a 32-bit int, so it cannot express values above int.MaxValue
        /// (2,147,483,647).
        /// </summary>
        [DispId(515122)]
        int GetProductionQuantity();

        [DispId(515123)]
        void SetProductionQuantity(int argValue);

        [DispId(515124)]
        string GetCurrency();

        [DispId(515125)]
        void SetCurrency(string argValue);

        [DispId(515126)]
        bool GetAutoSupplierQuantity();

        [DispId(515127)]
        void SetAutoSupplierQuantity(bool argValue);

        [DispId(515148)]
        bool GetIncludeDbParameters();

        [DispId(515149)]
        void SetIncludeDbParameters(bool argValue);

        [DispId(515150)]
        bool GetIncludeDbParametersInVariations();

        [DispId(515151)]
        void SetIncludeDbParametersInVariations(bool argValue);

        /// <summary>
        /// The saved state is typed only as object, and RestoreState takes the same loose type, so
        /// this interface leaves its contents opaque.
        /// </summary>
        [DispId(515402)]
        object GetState();

        [DispId(515403)]
        void RestoreState(object argState);

        [DispId(520228)]
        string GetGroupParameters();

        [DispId(520229)]
        void SetGroupParameters(string argValue);

        [DispId(520264)]
        bool GetIncludeCloudParameters();

        [DispId(520265)]
        void SetIncludeCloudParameters(bool argValue);

        [DispId(520266)]
        bool GetIncludeDocumentParameters();

        [DispId(520267)]
        void SetIncludeDocumentParameters(bool argValue);

        [DispId(520268)]
        bool GetNoDuplicateParameterValuesInGroup();

        [DispId(520269)]
        void SetNoDuplicateParameterValuesInGroup(bool argValue);

        [DispId(520693)]
        string GetVisibleOrder();

        [DispId(520694)]
        void SetVisibleOrder(string argValue);

        [DispId(525523)]
        bool GetMultiVariant();

        [DispId(525524)]
        void SetMultiVariant(bool argValue);

        /// <summary>
        /// An int-typed counterpart to the bool IncludeNotFitted pair above. Only the getter
        /// carries the Internal_ prefix, yet both members are hidden from IntelliSense.
        /// </summary>
        [DispId(529510)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetIncludeNotFitted2();

        [DispId(529511)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetIncludeNotFitted2(int argValue);
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBomParameter : IBomParameterDefinition {
        /// <summary>
        /// The value is read and written through one accessor per type: string, bool, 32-bit int
        /// and double.
        /// </summary>
        [DispId(514959)]
        string GetStrValue();

        [DispId(514960)]
        bool GetBoolValue();

        [DispId(514961)]
        int GetIntValue();

        [DispId(514962)]
        double GetFloatValue();

        [DispId(515013)]
        void SetStrValue(string argValue);

        [DispId(515014)]
        void SetBoolValue(bool argValue);

        [DispId(515015)]
        void SetIntValue(int argValue);

        [DispId(515016)]
        void SetFloatValue(double argValue);
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBomParameterDefinition {
        [DispId(514949)]
        string GetName();

        /// <summary>
        /// Type and source come back as raw ints rather than enums, and both getters are hidden
        /// from IntelliSense.
        /// </summary>
        [DispId(514950)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetType();

        [DispId(514951)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetSource();

        [DispId(514952)]
        bool GetIsSystem();
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBomParameterDefinitionEnumerator {
        [DispId(514953)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetCurrent();

        [DispId(514954)]
        bool MoveNext();

        [DispId(514955)]
        void Reset();
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBomParameterDefinitionList {
        [DispId(514956)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetEnumerator();

        [DispId(514957)]
        int GetCount();

        [DispId(514958)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItem(int argIndex);
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBomParameterDictionary {
        [DispId(514966)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetEnumerator();

        [DispId(514967)]
        int GetCount();

        [DispId(514968)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItem(string argName);

        [DispId(514969)]
        bool Contains(string argName);

        /// <summary>
        /// The only lookup in this dictionary that yields a typed IBomParameter. It hands the
        /// parameter back through an out argument and reports success as its bool result.
        /// </summary>
        [DispId(514970)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool TryGetParameter(string argName, out IBomParameter argParameter);

        [DispId(514971)]
        string GetStrValue(string argName);

        [DispId(514972)]
        bool GetBoolValue(string argName);

        [DispId(514973)]
        int GetIntValue(string argName);

        [DispId(514974)]
        double GetFloatValue(string argName);

        [DispId(515017)]
        void SetStrValue(string argName, string argValue);

        [DispId(515018)]
        void SetBoolValue(string argName, bool argValue);

        [DispId(515019)]
        void SetIntValue(string argName, int argValue);

        [DispId(515020)]
        void SetFloatValue(string argName, double argValue);

        [DispId(514975)]
        void Clear();

        [DispId(514976)]
        bool Remove(string argName);

        /// <summary>
        /// Flattens the dictionary into a single string. The flag chooses whether parameters
        /// counted as system parameters are included.
        /// </summary>
        [DispId(520695)]
        string GetNameValuePairs(bool argIncludeSystemParameters);
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBomParameterEnumerator {
        [DispId(514963)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetCurrent();

        [DispId(514964)]
        bool MoveNext();

        [DispId(514965)]
        void Reset();
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBomParameterList {
        [DispId(520910)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetEnumerator();

        [DispId(520911)]
        int GetCount();

        [DispId(520912)]
        bool Contains(string argName);

        [DispId(520913)]
        string GetStrValue(string argName);

        [DispId(520914)]
        bool GetBoolValue(string argName);

        [DispId(520915)]
        int GetIntValue(string argName);

        [DispId(520916)]
        double GetFloatValue(string argName);

        [DispId(520917)]
        void SetStrValue(string argName, string argValue);

        [DispId(520918)]
        void SetBoolValue(string argName, bool argValue);

        [DispId(520919)]
        void SetIntValue(string argName, int argValue);

        [DispId(520920)]
        void SetFloatValue(string argName, double argValue);

        [DispId(520921)]
        void Clear();

        [DispId(520922)]
        bool Remove(string argName);
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBomParameterListEnumerableItem {
        [DispId(520905)]
        string GetName();

        [DispId(520906)]
        string GetValue();
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBomParameterListEnumerator {
        [DispId(520907)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetCurrent();

        [DispId(520908)]
        bool MoveNext();

        [DispId(520909)]
        void Reset();
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBomPartChoice {
        [DispId(525772)]
        string GetManufacturer();

        [DispId(525770)]
        string GetManufacturerPartNo();

        [DispId(525765)]
        string GetAlnevioId();

        [DispId(525766)]
        string GetSupplier();

        [DispId(525769)]
        string GetSupplierPartNo();

        [DispId(525778)]
        int GetAvailableQuantity();

        [DispId(525760)]
        string GetCurrency();

        /// <summary>
        /// The last-updated time is returned as a double, not a DateTime. IBomSchema.GetCreatedAt
        /// uses the same convention.
        /// </summary>
        [DispId(525768)]
        double GetLastUpdatedAt();

        /// <summary>
        /// Rank and available quantity are ints, while the best unit price is a double.
        /// </summary>
        [DispId(525756)]
        int GetRank();

        [DispId(525781)]
        double GetBestUnitPrice();

        [DispId(532545)]
        string GetSupplierCurrency();

        [DispId(532548)]
        string GetLifecycleStatus();

        [DispId(532547)]
        string GetManufacturerDescription();

        [DispId(532546)]
        string GetManufacturerPackaging();
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBomPartChoiceEnumerator {
        [DispId(525773)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetCurrent();

        [DispId(525759)]
        bool MoveNext();

        [DispId(525763)]
        void Reset();
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBomPartChoiceList {
        [DispId(525775)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetEnumerator();

        [DispId(525758)]
        int GetCount();

        [DispId(525757)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItem(int argIndex);
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBomSchema {
        [DispId(515006)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetComponents();

        [DispId(515007)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetParameterDefinitions();

        [DispId(520202)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetTotals();

        [DispId(520263)]
        long GetVersion();

        [DispId(515005)]
        double GetCreatedAt();
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBus : IDMObject {
        [DispId(500627)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DM_Wires(int argIndex);

        [DispId(500628)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DM_Sections(int argIndex);

        [DispId(500629)]
        int DM_WireCount();

        [DispId(500630)]
        int DM_SectionCount();

        [DispId(500631)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_DM_Scope();

        [DispId(500632)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_DM_Electric();

        [DispId(500633)]
        string DM_SignalType();

        [DispId(500634)]
        string DM_FullBusName();

        [DispId(500635)]
        string DM_BusName();

        /// <summary>
        /// Each end of the bus range is available twice: as a string (DM_BusRange1 or 2) and as an
        /// int (DM_BusRangeValue1 or 2). DM_RangeDefinedByValue is a separate bool beside them.
        /// </summary>
        [DispId(500636)]
        string DM_BusRange1();

        [DispId(500637)]
        string DM_BusRange2();

        [DispId(500638)]
        int DM_BusRangeValue1();

        [DispId(500639)]
        int DM_BusRangeValue2();

        [DispId(500640)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_DM_BusKind();

        [DispId(500641)]
        int DM_BusWidth();

        [DispId(500642)]
        bool DM_RangeDefinedByValue();

        [DispId(500643)]
        bool DM_IsLocal();
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_Arc : ICMP_Primitive, ICMP_PCBObject, ICMP_Object {
        [DispId(526941)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetGeometry();
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_ArcGeometry : ICMP_SegmentGeometry, ICMP_Geometry, ICMP_PCBObject, ICMP_Object {
        [DispId(526982)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ICMP_Point Internal_GetCenterPoint();

        [DispId(527013)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetCenterPoint(ICMP_Point argValue);

        [DispId(526883)]
        bool GetIsClockwise();

        [DispId(526875)]
        void SetIsClockwise(bool argValue);

        [DispId(527016)]
        double GetRadius();

        [DispId(526973)]
        double GetStartAngle();

        [DispId(526958)]
        double GetEndAngle();

        /// <summary>
        /// Argument order is center, radius, start angle, end angle, then the clockwise flag.
        /// </summary>
        [DispId(526905)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetArc(ICMP_Point argCenter, double argRadius, double argStartAngle, double argEndAngle, bool argIsClockwise);
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_Board : ICMP_PCBObject, ICMP_Object {
        [DispId(526595)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLayerStack();

        [DispId(527049)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ICMP_Point Internal_GetOrigin();

        [DispId(527046)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetOrigin(ICMP_Point argValue);

        [DispId(527021)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetBoardShape();

        [DispId(527034)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetNets();

        [DispId(527052)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPrimitives();
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_ChangesApplierCallback {
        [DispId(527263)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void ApplyCallback(object argChange, bool argWasApplied, string argResultCode, string argErrorMessage);
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_ChangesSerializer {
        [DispId(526617)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string Serialize(object argChanges);

        [DispId(526621)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Deserialize(string argJsonStr);

        [DispId(526619)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SaveToFile(object argChanges, string argFilePath);

        [DispId(526623)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_LoadFromFile(string argFilePath);
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_CircleGeometry : ICMP_Geometry, ICMP_PCBObject, ICMP_Object {
        [DispId(526897)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ICMP_Point Internal_GetCenterPoint();

        [DispId(526873)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetCenterPoint(ICMP_Point argValue);

        [DispId(526919)]
        double GetRadius();

        [DispId(527011)]
        void SetRadius(double argValue);
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_CollectionPropertyDifference : ICMP_PropertyDifference, ICMP_Difference {
        /// <summary>
        /// Object differences are held by position, with GetObjectDifferenceCount bounding the
        /// index.
        /// </summary>
        [DispId(526506)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetObjectDifference(int argIndex);

        [DispId(526508)]
        int GetObjectDifferenceCount();

        [DispId(526661)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddObjectDifference(object argValue);

        /// <summary>
        /// AddObjectDifference takes an object from the caller, while this member takes no argument
        /// and returns an object instead.
        /// </summary>
        [DispId(526657)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddNewObjectDifference();

        [DispId(526644)]
        void DeleteObjectDifference(int argIndex);

        [DispId(526655)]
        void ClearObjectDifferences();
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_CollectionPropertyDifferenceList {
        [DispId(528037)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Get(int argIndex);

        [DispId(528039)]
        int GetCount();

        [DispId(528035)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Add(object argDiff);

        [DispId(528036)]
        void Delete(int argIndex);

        [DispId(528034)]
        void ClearAll();
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_ComparerBase {
        [DispId(526800)]
        string GetOption(string argOptionName);

        [DispId(526801)]
        bool SetOption(string argOptionName, string argValue);

        [DispId(526803)]
        bool IsOptionSupported(string argOptionName);

        [DispId(526802)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSupportedOptionNames();

        [DispId(526807)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSupportedOptionValues();
    }
}

/*
 * Declares late-bound COM dispatch interfaces for supplier search, supplier links, categories,
 * parametric filters, carts and supplier part data, so managed code can call a native object model
 * through IDispatch. Every interface is marked InterfaceIsIDispatch and carries the same Guid
 * value, so the GUID does not tell them apart and each call is resolved by its DispId instead.
 * Members prefixed Internal_ return a plain object and are hidden from editor completion; callers
 * must cast that object to one of these interfaces before calling its members. The list interfaces
 * build on DXP.IInterfaceList and each adds one indexed getter.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH
{
    /// <summary>
    /// Describes one sub-library: its identity, a walk over its entries, its key fields, and a
    /// lookup of a component by a GUID string.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISubLibraryData
    {
        /// <summary>
        /// Calls are dispatched by these numbers, not by method name or declaration order. Renaming
        /// a method still works, but changing a DispId makes the call fail or reach whichever
        /// member owns the new number.
        /// </summary>
        [DispId(514493)]
        string GUID();

        [DispId(514494)]
        string Name();

        /// <summary>
        /// Neither Internal_First nor Internal_Next takes a cursor, so the walk position is held by
        /// the native object. Call Internal_First before a run of Internal_Next calls.
        /// </summary>
        [DispId(514496)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_First();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(514497)]
        object Internal_Next();

        /// <summary>
        /// KeyFieldCount gives how many key fields exist, and GetKeyField reads one of them by
        /// argIndex.
        /// </summary>
        [DispId(514798)]
        int KeyFieldCount();

        [DispId(514799)]
        string GetKeyField(int argIndex);

        [DispId(514805)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FindComponentByGUID(string argGUID);
    }

    /// <summary>
    /// Adds indexed access to ISubLibraryData items on top of the members inherited from
    /// DXP.IInterfaceList.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISubLibraryDataList : DXP.IInterfaceList
    {
        [DispId(514498)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSubLibraryData(int argI);
    }

    /// <summary>
    /// A supplier source exposes paired GetState_/SetState_ accessors for Enabled, OrderPosition,
    /// IsReadOnly, Options and Hidden. It also offers search entry points in two forms:
    /// Internal_Search methods that return a result object, and Background methods.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplier
    {
        [DispId(504201)]
        bool GetState_Enabled();

        [DispId(504202)]
        void SetState_Enabled(bool argValue);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504203)]
        object Internal_CreateSupplierCart();

        [DispId(504204)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetOptionsPage();

        /// <summary>
        /// The returned transport set is the kind of value that BackgroundSearchByKeyword and
        /// Internal_SearchByKeyword take as argSearchFilters.
        /// </summary>
        [DispId(504205)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        DXP.ITransportSet Internal_SupportedSearchFilters();

        /// <summary>
        /// The Background methods take the same inputs as the matching Internal_Search methods plus
        /// a uint handle, but they return void, so no result comes back from the call itself.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504206)]
        void BackgroundSearchByKeyword(string argKeywords, int argRecordCount, int argStartRecord, DXP.ITransportSet argSearchFilters, object argCategory, object argParametricFilters, uint argHandle);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504207)]
        void BackgroundSearchBySupplierPartNumber(string argSupplierPartNumber, DXP.ITransportSet argSkipOptions, uint argHandle);

        [DispId(504208)]
        void BackgroundSearchByManufacturerPartNumber(string argManufacturerPartNumber, uint argHandle);

        [DispId(504209)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void BackgroundGetCategoryParameters(object argCategory, uint argHandle);

        /// <summary>
        /// argSkipOptions is a DXP.ITransportSet, the same type as the search filters; the
        /// manufacturer-number searches take no such set.
        /// </summary>
        [DispId(504210)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_SearchBySupplierPartNumber(string argSupplierPartNumber, DXP.ITransportSet argSkipOptions);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504211)]
        object Internal_SearchByManufacturerPartNumber(string argManufacturerPartNumber);

        /// <summary>
        /// argRecordCount and argStartRecord select which part of the result set is returned, so a
        /// caller can page through a large keyword search one request at a time. Category and
        /// parametric filters arrive as plain objects.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504212)]
        object Internal_SearchByKeyword(string argKeywords, int argRecordCount, int argStartRecord, DXP.ITransportSet argSearchFilters, object argCategory, object argParametricFilters);

        [DispId(504213)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetCategoryParameters(object argCategory);

        [DispId(507137)]
        int GetState_OrderPosition();

        [DispId(507138)]
        void SetState_OrderPosition(int argValue);

        [DispId(508165)]
        bool GetState_IsReadOnly();

        [DispId(508166)]
        void SetState_IsReadOnly(bool argValue);

        /// <summary>
        /// Options are stored and returned as a single string, so any structure inside it is up to
        /// the supplier object.
        /// </summary>
        [DispId(508175)]
        string GetState_Options();

        [DispId(508176)]
        void SetState_Options(string argValue);

        [DispId(508206)]
        string SourceName();

        /// <summary>
        /// Builds a search URL for one part number. ISupplierSearch declares a method with the same
        /// signature under a different DispId, so the two cannot be swapped.
        /// </summary>
        [DispId(510368)]
        string GetSearchUrl(string argPartNumber);

        [DispId(513634)]
        bool GetState_Hidden();

        [DispId(513635)]
        void SetState_Hidden(bool argValue);
    }

    /// <summary>
    /// Adds members alongside ISupplier: part-number suggestions for a keyword, a
    /// manufacturer-number search that takes a set of data to include, and the supplier's aliases.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplier2
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(515152)]
        object Internal_GetPartNumberSuggestionList(string argKeyword);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(515576)]
        object Internal_SearchByManufacturerPartNumber2(string argManufacturerPartNumber, DXP.ITransportSet argIncludeData);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520200)]
        object Internal_GetSupplierAliases();
    }

    /// <summary>
    /// Lets one supplier front several sub-suppliers: callers read their names and choose which
    /// native ones are active.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplierAggregator
    {
        [DispId(513665)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSubSupplierNameList();

        /// <summary>
        /// The names arrive as an untyped object, so the caller and the native side must agree on
        /// the container shape.
        /// </summary>
        [DispId(514883)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetActiveNativeSuppliers(object argSupplierNames);
    }

    /// <summary>
    /// Pairs one supplier name with its aliases. Its Internal_GetAliases takes no index and has a
    /// different DispId from ISupplierAliasesList.Internal_GetAliases(int).
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplierAliases
    {
        [DispId(520197)]
        string GetSupplierName();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520198)]
        object Internal_GetAliases();
    }

    /// <summary>
    /// Indexed list of alias sets; each call with argI returns one item as an object.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISupplierAliasesList : DXP.IInterfaceList
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520199)]
        object Internal_GetAliases(int argI);
    }

    /// <summary>
    /// Collects supplier part numbers with quantities; Url returns a string built from what has
    /// been added.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplierCart
    {
        [DispId(504156)]
        void Add(string argSupplierName, string argSupplierPartNumber, int argQuantity);

        [DispId(504157)]
        string Url();
    }

    /// <summary>
    /// A supplier category holds its own sub-categories, reachable by index or by name, along with
    /// a record count that can be read and set.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplierCategory
    {
        /// <summary>
        /// Sub-categories are passed as untyped objects, so the call itself does not check what is
        /// added.
        /// </summary>
        [DispId(504158)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddCategory(object argCategory);

        [DispId(504159)]
        string CategoryName();

        [DispId(504160)]
        int CategoryCount();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504161)]
        object Internal_GetState_Category(int argI);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504162)]
        object Internal_GetState_CategoryByName(string argCategoryName);

        [DispId(504163)]
        int GetState_RecordCount();

        [DispId(504164)]
        void SetState_RecordCount(int argValue);
    }

    /// <summary>
    /// Indexed list of the parameter kinds that belong to a category, each read with
    /// Internal_GetParameterKind.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplierCategoryParameters : DXP.IInterfaceList
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504199)]
        object Internal_GetParameterKind(int argI);
    }

    /// <summary>
    /// One supplier's offer for a component: name, SKU, currency, URL, price and stock lists, and
    /// the available quantity.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplierComponent
    {
        [DispId(513729)]
        string GetSupplierName();

        [DispId(513730)]
        string GetSku();

        [DispId(513731)]
        string GetCurrency();

        [DispId(513732)]
        string GetSupplierURL();

        /// <summary>
        /// Prices and stock come back as separate untyped lists, while GetCurrency applies to the
        /// component as a whole.
        /// </summary>
        [DispId(513733)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPriceItemList();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(513734)]
        object Internal_GetStockItemList();

        [DispId(513735)]
        int GetAvailableQuantity();
    }

    /// <summary>
    /// Gives the last-updated time as a string.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISupplierComponent2
    {
        [DispId(514749)]
        string GetLastUpdated();
    }

    /// <summary>
    /// Gives the last-updated time as a double, unlike the string from ISupplierComponent2.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplierComponent3
    {
        [DispId(515544)]
        double GetLastUpdatedAt();
    }

    /// <summary>
    /// Indexed list of supplier components.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplierComponentList : DXP.IInterfaceList
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(513736)]
        object Internal_GetSupplierComponent(int argI);
    }

    /// <summary>
    /// Read-only preferences for importing one supplier parameter under an import name; there are
    /// no setters here.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISupplierImportParameterPref
    {
        [DispId(504223)]
        string Get_ParameterName();

        [DispId(504224)]
        string Get_ImportName();

        [DispId(504225)]
        bool Get_Visible();

        [DispId(504226)]
        bool Get_Exclude();

        [DispId(504227)]
        bool Get_Suffix();
    }

    /// <summary>
    /// Clear resets the painter; Paint draws one supplier source relationship passed in as an
    /// object.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISupplierItemPainter
    {
        [DispId(504215)]
        void Clear();

        [DispId(504216)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Paint(object argSupplierSourceRelationship);
    }

    /// <summary>
    /// Each GetState_ method pairs with the action method that takes the same argument. The four
    /// ref values go in with the caller's values, and the callee can overwrite them to report
    /// enabled, checked, visible and caption for that action.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplierLinkDocument
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504247)]
        void GetState_AddSupplierLinks(object argSourceRelationships, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption);

        [DispId(504248)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void GetState_AddSupplierLinksAndParameters(object argSourceRelationships, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504249)]
        void GetState_ImportSupplierSourceRelationships(object argSourceRelationships, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504250)]
        void GetState_AddSupplierParameters(object argSupplierParameters, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504251)]
        void GetState_AddSupplierDataSheetLinks(object argSupplierDataSheets, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption);

        /// <summary>
        /// These action methods take the same collections that were first passed to their GetState_
        /// counterparts.
        /// </summary>
        [DispId(504252)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddSupplierLinks(object argSourceRelationships);

        [DispId(504253)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddSupplierLinksAndParameters(object argSourceRelationships);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504254)]
        void ImportSupplierSourceRelationships(object argSourceRelationships);

        [DispId(504255)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddSupplierParameters(object argSupplierParameters);

        [DispId(504256)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddSupplierDataSheetLinks(object argSupplierDataSheets);
    }

    /// <summary>
    /// A links frame reports changes through the listener given to SetListener. SetState_Controls
    /// takes no arguments, so it works from the frame's own state.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplierLinksFrame
    {
        [DispId(504218)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetListener(object argListener);

        [DispId(504219)]
        void SetState_Controls();
    }

    /// <summary>
    /// A listener with one notification for when source relationships change.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplierLinksListener
    {
        [DispId(504217)]
        void OnSourceRelationshipsChanged();
    }

    /// <summary>
    /// Entry point for supplier features: browsing and editing links, creating painters and frames,
    /// reading import preferences, looking up supplier sources, and converting currency.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplierManager
    {
        /// <summary>
        /// The suggested keywords seed the browse. The result is an untyped object that the caller
        /// must cast.
        /// </summary>
        [DispId(504229)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_BrowseSupplierLinks(string argSuggestedKeywords);

        [DispId(504230)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool EditSupplierLinks(object argSchComponent);

        /// <summary>
        /// Takes the parameters as one string and gives results back through argOutParams, with the
        /// bool as the call's own result.
        /// </summary>
        [DispId(504231)]
        bool EditSupplierLinksDB(string argParameters, out string argOutParams);

        /// <summary>
        /// Read suggested keyword parameters by index, using GetSuggestedKeywordParameterCount as
        /// the number of entries.
        /// </summary>
        [DispId(504232)]
        string GetSuggestedKeywordParameter(int argIndex);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504235)]
        object Internal_CreateSupplierItemPainter();

        [DispId(504236)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateSupplierLinksFrame(object argSchComponent);

        [DispId(504237)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateSupplierSearchFrame();

        /// <summary>
        /// The import preferences can be read by index, counted, or found by parameter name; each
        /// comes back as an object.
        /// </summary>
        [DispId(504238)]
        int GetImportParameterPreferencesCount();

        [DispId(504239)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetImportParameterPreferences(int argIndex);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504240)]
        object Internal_FindImportParameterPreferences(string argParameterName);

        /// <summary>
        /// Supplier sources can be reached by name or by index; GetSupplierSourceCount gives the
        /// number of entries.
        /// </summary>
        [DispId(508207)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSourceByName(string argName);

        [DispId(508208)]
        int GetSupplierSourceCount();

        [DispId(508209)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSupplierSource(int argIndex);

        [DispId(510479)]
        int GetSuggestedKeywordParameterCount();

        /// <summary>
        /// Currencies are passed as code strings. The amount is a double, so the converted value is
        /// subject to floating-point rounding.
        /// </summary>
        [DispId(514946)]
        double ConvertCurrency(double argAmount, string argFromCode, string argToCode);
    }

    /// <summary>
    /// A parameter kind holds an integer ID, a name and a list of values; AddValue grows that list
    /// and ValueCount reports its size.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplierParameterKind
    {
        [DispId(504192)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddValue(object argValue);

        [DispId(504193)]
        int GetID();

        [DispId(504194)]
        string GetName();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504195)]
        object Internal_GetValue(int argI);

        [DispId(504196)]
        int ValueCount();

        [DispId(504197)]
        void SetID(int argID);

        [DispId(504198)]
        void SetName(string argName);
    }

    /// <summary>
    /// One parameter value, with an integer ID and its text.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISupplierParameterValue
    {
        [DispId(504188)]
        int GetID();

        [DispId(504189)]
        string GetValue();

        [DispId(504190)]
        void SetID(int argID);

        [DispId(504191)]
        void SetValue(string argValue);
    }

    /// <summary>
    /// Refers to a parameter kind and a value by their integer IDs rather than by names.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplierParametricFilter
    {
        [DispId(504165)]
        int GetParameterKindID();

        [DispId(504166)]
        int GetParameterValueID();

        [DispId(504167)]
        void SetParameterKindID(int argID);

        [DispId(504168)]
        void SetParameterValueID(int argID);
    }

    /// <summary>
    /// Indexed list of parametric filters, each read with Internal_GetFilter.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISupplierParametricFilters : DXP.IInterfaceList
    {
        [DispId(504169)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFilter(int argI);
    }

    /// <summary>
    /// A full supplier part: identity, update time as a string and as a double, stock, price
    /// breaks, manufacturer part, and import parameters.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISupplierPart
    {
        [DispId(521190)]
        string GetSupplierName();

        [DispId(521191)]
        string GetSupplierSource();

        [DispId(521192)]
        string GetSupplierPartNumber();

        [DispId(521193)]
        string GetSupplierURL();

        [DispId(521194)]
        string GetLastUpdated();

        [DispId(521231)]
        double GetLastUpdatedAt();

        [DispId(521196)]
        int GetAvailableQuantity();

        [DispId(521197)]
        string GetCurrency();

        /// <summary>
        /// Unit prices and break quantities are read by index, and GetUnitPriceCount gives how many
        /// there are. Prices come back as strings, not numbers.
        /// </summary>
        [DispId(521198)]
        int GetUnitPriceCount();

        [DispId(521199)]
        string GetUnitPrice(int argi);

        [DispId(521200)]
        int GetBreakQuantity(int argi);

        /// <summary>
        /// Takes an order quantity instead of an index and returns the matching unit price as a
        /// string.
        /// </summary>
        [DispId(521201)]
        string GetUnitPriceForQuantity(int argQuantity);

        [DispId(521202)]
        int GetStocksCount();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(521203)]
        object Internal_GetStock(int argi);

        [DispId(521204)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetManufacturerPart();

        /// <summary>
        /// Import parameter names and values are read by the same index; use
        /// GetImportParametersCount as the number of pairs.
        /// </summary>
        [DispId(521205)]
        int GetImportParametersCount();

        [DispId(521206)]
        string GetImportParameterNameAt(int argi);

        [DispId(521207)]
        string GetImportParameterValueAt(int argi);
    }

    /// <summary>
    /// Unlike the other lists here, this collection does not build on DXP.IInterfaceList; it has
    /// its own GetCount and indexed getter.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplierPartsCollection
    {
        [DispId(521226)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSupplierPart(int argi);

        [DispId(521227)]
        int GetCount();
    }

    /// <summary>
    /// Has a single URL builder, separate from ISupplier.GetSearchUrl because it uses its own
    /// DispId.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplierSearch
    {
        [DispId(510264)]
        string GetSearchUrl(string argPartNumber);
    }

    /// <summary>
    /// Reports a search failure as a message together with the name of the supplier.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISupplierSearchError
    {
        [DispId(504170)]
        string ErrorMessage();

        [DispId(504171)]
        string SupplierName();
    }

    /// <summary>
    /// Runs searches from text or stored keywords, then hands back either the selected source
    /// relationships or all of them.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplierSearchFrame
    {
        [DispId(504220)]
        void PerformSearch(string argSeachText);

        [DispId(504221)]
        string SearchKeyword();

        [DispId(508246)]
        void SetKeywords(string argValue);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(508408)]
        object Internal_CollectSelectedSourceRelationships();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(508409)]
        object Internal_CollectAllSourceRelationships();
    }

    /// <summary>
    /// A search result list: source relationships by index, plus one error object and one
    /// statistics object that can each be read and replaced.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplierSearchResults : DXP.IInterfaceList
    {
        [DispId(504183)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSourceRelationship(int argI);

        [DispId(504184)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSearchError();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504185)]
        object Internal_GetSearchStatistics();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504186)]
        void SetSearchError(object argValue);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504187)]
        void SetSearchStatistics(object argValue);
    }

    /// <summary>
    /// Per-supplier search figures: record count, result count, elapsed time and the categories
    /// found. Each count has a getter and a setter, so the search side can fill them in.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISupplierSearchStatistics
    {
        [DispId(504172)]
        int GetState_RecordCount();

        [DispId(504173)]
        int GetState_SearchResultCount();

        [DispId(504174)]
        string SupplierName();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504175)]
        void AddCategory(object argCategory);

        [DispId(504176)]
        int CategoryCount();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(504177)]
        object Internal_GetState_Category(int argI);

        [DispId(504178)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_CategoryByName(string argCategoryName);

        /// <summary>
        /// The elapsed time is an int; its units are not stated here.
        /// </summary>
        [DispId(504179)]
        int GetState_ElapsedTime();

        [DispId(504180)]
        void SetState_ElapsedTime(int argValue);

        [DispId(504181)]
        void SetState_RecordCount(int argValue);

        [DispId(504182)]
        void SetState_SearchResultCount(int argValue);
    }
}

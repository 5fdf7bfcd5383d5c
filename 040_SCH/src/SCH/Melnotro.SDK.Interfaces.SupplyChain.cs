/*
 * Declares late-bound COM dispatch interfaces for supplier part data. A source relationship
 * reports description, category, price breaks, stock, parameters, currency, availability and
 * lifecycle state, and two further interfaces add more fields. A list interface hands out
 * relationships by index, and a server hands out a manager that enumerates part providers. A
 * document interface pairs each supplier action with a GetState_ method that reports enabled,
 * checked and visible flags and a caption through ref parameters. Members marked EditorBrowsable
 * Never can still be called but are hidden from IntelliSense, and the Internal_ ones return
 * object, so callers cast the result.
 */
namespace SCH
{
    /// <summary>
    /// The runtime calls each member of an IDispatch-only interface through Invoke with its DispId,
    /// not through a vtable slot. Reordering members therefore changes nothing, but a DispId must
    /// stay unique and unchanged, or late-bound callers reach a different member or none at all.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISupplierSourceRelationship : EDP.ISourceRelationship
    {
        [System.Runtime.InteropServices.DispId(504141)]
        string GetState_Description();

        [System.Runtime.InteropServices.DispId(504142)]
        string GetState_Category();

        /// <summary>
        /// GetState_UnitPrice and GetState_BreakQuantity below take an index argI, while this
        /// method returns a count. Nothing in this declaration bounds argI, so the implementing
        /// object decides what an out-of-range index does.
        /// </summary>
        [System.Runtime.InteropServices.DispId(504143)]
        int GetState_UnitPriceCount();

        /// <summary>
        /// Prices come back as strings here and in GetState_UnitPriceForQuantity, so any arithmetic
        /// on them needs the caller to parse them first.
        /// </summary>
        [System.Runtime.InteropServices.DispId(504144)]
        string GetState_UnitPrice(int argI);

        [System.Runtime.InteropServices.DispId(504145)]
        int GetState_BreakQuantity(int argI);

        /// <summary>
        /// Takes a quantity rather than an index, so callers can ask for a price directly without
        /// walking the break list themselves.
        /// </summary>
        [System.Runtime.InteropServices.DispId(504146)]
        string GetState_UnitPriceForQuantity(int argQuantity);

        [System.Runtime.InteropServices.DispId(504147)]
        int GetState_QuantityInStock();

        [System.Runtime.InteropServices.DispId(504148)]
        int GetState_ParametersCount();

        /// <summary>
        /// Hidden and typed object. ParameterAt selects by index, up to GetState_ParametersCount,
        /// and ParameterByName selects by name; either result must be cast before use.
        /// </summary>
        [System.Runtime.InteropServices.DispId(504149)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetState_ParameterAt(int argI);

        [System.Runtime.InteropServices.DispId(504150)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetState_ParameterByName(string argName);

        [System.Runtime.InteropServices.DispId(504151)]
        string GetState_ProductPhotoURL();

        [System.Runtime.InteropServices.DispId(504152)]
        string GetState_Currency();

        /// <summary>
        /// Availability follows the same count-plus-index pattern as unit prices. Quantity and lead
        /// time are separate calls with the same argI, and the lead time comes back as a string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(504153)]
        int GetState_AvailabilityCount();

        [System.Runtime.InteropServices.DispId(504154)]
        int GetState_AvailabilityQuantity(int argI);

        [System.Runtime.InteropServices.DispId(504155)]
        string GetState_AvailabilityLeadTime(int argI);
    }

    /// <summary>
    /// Declares no base interface, so a reference typed as ISupplierSourceRelationship does not
    /// expose GetState_LastUpdated; a cast to this interface is needed to reach it.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISupplierSourceRelationship2
    {
        [System.Runtime.InteropServices.DispId(514748)]
        string GetState_LastUpdated();
    }

    /// <summary>
    /// Also stands alone, with no base interface. It returns the last-update value as a double
    /// through GetState_GetLastUpdatedAt, next to the string form in ISupplierSourceRelationship2.
    /// The lifecycle status comes as a string, a hidden int ID and a name.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISupplierSourceRelationship3
    {
        [System.Runtime.InteropServices.DispId(514933)]
        string GetState_LifeCycleStatus();

        [System.Runtime.InteropServices.DispId(514934)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_LifeCycleStatusID();

        [System.Runtime.InteropServices.DispId(514935)]
        string GetState_LifeCycleStatusName();

        [System.Runtime.InteropServices.DispId(515543)]
        double GetState_GetLastUpdatedAt();

        [System.Runtime.InteropServices.DispId(515574)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetState_ManufacturerAliases();

        [System.Runtime.InteropServices.DispId(515575)]
        string GetState_SupplierURL();

    }

    /// <summary>
    /// Adds only an error code. The base list names EDP.ISourceRelationship again even though
    /// ISupplierSourceRelationship already inherits it; C# merges the two into one inherited set,
    /// so the repeat adds no members.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISupplierSourceRelationshipError : ISupplierSourceRelationship, EDP.ISourceRelationship
    {
        [System.Runtime.InteropServices.DispId(504214)]
        int GetState_ErrorCode();
    }

    /// <summary>
    /// Builds on DXP.IInterfaceList and adds one hidden by-index accessor, whose object result
    /// callers cast to reach the relationship members.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISupplierSourceRelationshipList : DXP.IInterfaceList
    {
        [System.Runtime.InteropServices.DispId(504222)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetSupplierSourceRelationship(int argI);
    }

    /// <summary>
    /// Providers can be reached by a GUID string, by an index paired with GetPartProvidersCount, or
    /// through a dedicated accessor. All three are hidden and return object.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISupplyChainManager
    {
        [System.Runtime.InteropServices.DispId(521157)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetPartProviderByGUID(string argGUID);

        [System.Runtime.InteropServices.DispId(521153)]
        int GetPartProvidersCount();

        [System.Runtime.InteropServices.DispId(521154)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetPartProvider(int argIndex);

        [System.Runtime.InteropServices.DispId(521158)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetMelnotroPartProvider();

        [System.Runtime.InteropServices.DispId(521159)]
        void SavePreferences();
    }

    /// <summary>
    /// The entry point of this set: its only member returns the supply chain manager as object, so
    /// callers cast it before they enumerate providers.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISupplyChainServer
    {
        [System.Runtime.InteropServices.DispId(521155)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetSupplyChainManager();
    }

    /// <summary>
    /// Every action method here has a GetState_ counterpart that takes the same argItems argument.
    /// A caller can query the flags and the caption first and then invoke the action with the same
    /// items.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISupplyChainSupplierLinkDocument
    {
        /// <summary>
        /// Each ref argument goes in with the caller's value and may be written back by the
        /// implementation. C# also requires each variable to be definitely assigned before it is
        /// passed by ref.
        /// </summary>
        [System.Runtime.InteropServices.DispId(521128)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void GetState_AddSupplierLinks(object argItems, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption);

        [System.Runtime.InteropServices.DispId(521129)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void GetState_AddSupplierLinksAndParameters(object argItems, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption);

        [System.Runtime.InteropServices.DispId(521130)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void GetState_ImportSupplierSourceRelationships(object argItems, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption);

        /// <summary>
        /// The action methods take only the item collection as object and return nothing, so any
        /// outcome has to be read back through other members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(521131)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void AddSupplierLinks(object argItems);

        [System.Runtime.InteropServices.DispId(521132)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void AddSupplierLinksAndParameters(object argItems);

        [System.Runtime.InteropServices.DispId(521133)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void ImportSupplierSourceRelationships(object argItems);

        /// <summary>
        /// Parameters and datasheet links follow the same GetState_ and action pairing under the
        /// later DispIds 521172 to 521175.
        /// </summary>
        [System.Runtime.InteropServices.DispId(521172)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void GetState_AddSupplierParameters(object argItems, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption);

        [System.Runtime.InteropServices.DispId(521173)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void GetState_AddSupplierDataSheetLinks(object argItems, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption);

        [System.Runtime.InteropServices.DispId(521174)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void AddSupplierParameters(object argItems);

        [System.Runtime.InteropServices.DispId(521175)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void AddSupplierDataSheetLinks(object argItems);
    }
}

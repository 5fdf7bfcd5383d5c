/*
 * Defines COM-visible data objects for part catalog searches: result objects carrying a success
 * flag and an error message, part choices in a chain of growing versions, part sources, suppliers,
 * parameters, identifiers and price breaks, plus a typed list for several of them. Every class
 * derives from DXP.SupportService or DXP.InterfaceList and overrides SupportsServiceImpl to ask
 * its base first and then answer its own service name, so a derived object also answers for each
 * ancestor; a PartChoice6, for example, answers PartChoice6, PartChoice5, PartChoice4 and
 * PartChoice2. Each list's Internal_Get accessor uses that check to hand out an element only when
 * it answers the expected service, and returns null otherwise. Result classes create their list at
 * construction, and callers fill it through the returned object. Scalar state comes in through
 * constructors and Set methods.
 */
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;

namespace SCH
{
    /// <summary>
    /// AutoDispatch exposes the class to COM through IDispatch only. The DispId attributes fix the
    /// dispatch numbers that late-bound callers use, so changing a number breaks callers that bound
    /// by ID.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PartCatalog2Result : DXP.SupportService, IPartCatalog2Result
    {
        private string errorMessage;
        private bool isSuccess;
        /// <summary>
        /// With no arguments the result reports success. A failure passes false and a message here,
        /// or sets them later through SetIsSuccess and SetErrorMessage.
        /// </summary>
        public PartCatalog2Result(bool argIsSuccess = true, string argErrorMessage = "")
        {
            isSuccess = argIsSuccess;
            errorMessage = argErrorMessage;
        }

        [DispId(513636)]
        public string GetErrorMessage() { return errorMessage; }

        [DispId(513637)]
        public bool GetIsSuccess() { return isSuccess; }

        /// <summary>
        /// Unlike the getters, the setters carry no DispId, so late-bound callers have no fixed
        /// dispatch number for them.
        /// </summary>
        public void SetErrorMessage(string argValue) { errorMessage = argValue; }
        public void SetIsSuccess(bool argValue) { isSuccess = argValue; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            // The base check runs first. The own name is then compared with ordinal,
            // case-sensitive string equality, so "partcatalog2result" is not answered. Derived
            // classes reach this method through base, which chains every name up the hierarchy.
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PartCatalog2Result";
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PartCatalog2AsyncResult : PartCatalog2Result, IPartCatalog2AsyncResult
    {
        /// <summary>
        /// Each result has one source, created in the constructor and never replaced. The property
        /// exposes the source itself rather than a token, so a holder can read its Token or cancel
        /// it directly.
        /// </summary>
        private readonly System.Threading.CancellationTokenSource cancellationToken;
        /// <summary>
        /// Stays false until SetIsCompleted is called; nothing in this class sets it, including on
        /// cancellation.
        /// </summary>
        private bool isCompleted;

        /// <summary>
        /// The base defaults apply, so a new async result reports success and is not yet completed.
        /// </summary>
        public PartCatalog2AsyncResult() : base()
        {
            cancellationToken = new System.Threading.CancellationTokenSource();
        }

        public System.Threading.CancellationTokenSource CancellationToken { get { return cancellationToken; } }

        [DispId(513750)]
        public bool GetIsCompleted() { return isCompleted; }

        /// <summary>
        /// Only signals the source. It leaves isCompleted and isSuccess unchanged, so completion is
        /// still read through GetIsCompleted.
        /// </summary>
        [DispId(513751)]
        public void CancelCallback() { cancellationToken.Cancel(); }

        public void SetIsCompleted(bool argValue) { isCompleted = argValue; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            // Because the base is PartCatalog2Result, an async result also answers
            // "PartCatalog2Result".
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PartCatalog2AsyncResult";
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PartChoiceComponentID : DXP.SupportService, IPartChoiceComponentID
    {
        /// <summary>
        /// Both GUIDs are fixed at construction; the class has no setters.
        /// </summary>
        private readonly string itemGuid;
        private readonly string itemRevisionGuid;

        public PartChoiceComponentID(string argItemGuid, string argItemRevisionGuid)
        {
            itemGuid = argItemGuid;
            itemRevisionGuid = argItemRevisionGuid;
        }

        [DispId(526476)]
        public string GetItemGUID() { return itemGuid; }

        [DispId(526479)]
        public string GetItemRevisionGUID() { return itemRevisionGuid; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PartChoiceComponentID";
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PartChoiceComponentIDList : DXP.InterfaceList, IPartChoiceComponentIDList
    {
        /// <summary>
        /// Get(argI) fetches the stored entry, which is returned only if it is a DXP.SupportService
        /// answering "PartChoiceComponentID". A foreign or null entry yields null rather than a
        /// cast failure. EditorBrowsable Never hides the accessor from editor completion, and it
        /// returns object for the dispatch interface.
        /// </summary>
        [DispId(526477)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetComponentID(int argI) { object d = Get(argI); return d is DXP.SupportService && ((DXP.SupportService)d).SupportsService("PartChoiceComponentID") ? d : null; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PartChoiceComponentIDList";
        }
    }

    /// <summary>
    /// Mirrors PartCatalog2Result with its own dispatch numbers, but it is a separate hierarchy, so
    /// its objects do not answer "PartCatalog2Result".
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PartChoicesClientResult : DXP.SupportService, IPartChoicesClientResult
    {
        private string errorMessage;
        private bool isSuccess;

        public PartChoicesClientResult(bool argIsSuccess = true, string argErrorMessage = "")
        {
            isSuccess = argIsSuccess;
            errorMessage = argErrorMessage;
        }

        [DispId(526449)]
        public string GetErrorMessage() { return errorMessage; }

        [DispId(526443)]
        public bool GetIsSuccess() { return isSuccess; }

        public void SetErrorMessage(string argValue) { errorMessage = argValue; }
        public void SetIsSuccess(bool argValue) { isSuccess = argValue; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PartChoicesClientResult";
        }
    }

    /// <summary>
    /// Derives from PartChoicesClientResult, so it answers that name and not "PartCatalog2Result".
    /// PartChoice2ListResult holds the same kind of list but does answer "PartCatalog2Result".
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PartChoice2ExtListResult : PartChoicesClientResult, IPartChoice2ExtListResult
    {
        /// <summary>
        /// The field initializer creates the list, so it exists even when the result reports
        /// failure. Callers add choices to it through Internal_GetPartChoiceList.
        /// </summary>
        private IPartChoice2List partChoiceList = new PartChoice2List();

        public PartChoice2ExtListResult()
            : base()
        {
        }

        [DispId(526480)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetPartChoiceList() { return partChoiceList; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PartChoice2ExtListResult";
        }
    }

    /// <summary>
    /// A fully mutable record: each field has a getter and a setter with its own dispatch number,
    /// and the constructor sets all four.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class AggregatorSupplier : DXP.SupportService, IAggregatorSupplier
    {
        private string guid;
        private string name;
        private string description;
        private bool isActive;

        public AggregatorSupplier(string argGuid, string argName, string argDescription, bool argIsActive)
        {
            guid = argGuid;
            name = argName;
            description = argDescription;
            isActive = argIsActive;
        }

        [DispId(513640)]
        public string GetGUID() { return guid; }

        [DispId(513641)]
        public string GetName() { return name; }

        [DispId(513642)]
        public string GetDescription() { return description; }

        [DispId(513643)]
        public bool GetIsActive() { return isActive; }

        [DispId(513644)]
        public void SetGUID(string argValue) { guid = argValue; }

        [DispId(513645)]
        public void SetName(string argValue) { name = argValue; }

        [DispId(513646)]
        public void SetDescription(string argValue) { description = argValue; }

        [DispId(513647)]
        public void SetIsActive(bool argValue) { isActive = argValue; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "AggregatorSupplier";
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class AggregatorSupplierList : DXP.InterfaceList, IAggregatorSupplierList
    {
        [DispId(513648)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetAggregatorSupplier(int argI) { object d = Get(argI); return d is DXP.SupportService && ((DXP.SupportService)d).SupportsService("AggregatorSupplier") ? d : null; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "AggregatorSupplierList";
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class AggregatorSupplierListResult : PartCatalog2Result, IAggregatorSupplierListResult
    {
        /// <summary>
        /// Created with the result and never replaced; suppliers are added through the object
        /// returned by Internal_GetAggregatorSupplierList.
        /// </summary>
        private IAggregatorSupplierList aggregatorSupplierList = new AggregatorSupplierList();

        public AggregatorSupplierListResult() :base()
        {
        }

        [DispId(513649)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetAggregatorSupplierList() { return aggregatorSupplierList; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "AggregatorSupplierListResult";
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PartChoice2 : DXP.SupportService, IPartChoice2
    {
        private string guid;
        private string itemGuid;
        private string partSourceName;
        private string partSourceGuid;
        private string partId;
        private string mpn;
        private string manufacturerName;
        private string description;
        /// <summary>
        /// Held as the TActionPartChoice enum, but callers see it as an int through
        /// Internal_GetAction and SetAction.
        /// </summary>
        private TActionPartChoice action;
        /// <summary>
        /// Kept as a plain int, with no enum or range check in this class.
        /// </summary>
        private int partChoiceType;

        /// <summary>
        /// The parameters are positional strings that derived constructors forward in this order.
        /// Swapping two string arguments still compiles but stores the values in the wrong fields.
        /// </summary>
        public PartChoice2(string argGuid, string argItemGuid, string argPartSourceName, string argPartSourceGUID, string argPartId, string argMpn, string argManufacturerName, string argDescription, int argPartChoiceType, TActionPartChoice argAction)
        {
            guid = argGuid;
            itemGuid = argItemGuid;
            partSourceName = argPartSourceName;
            partSourceGuid = argPartSourceGUID;
            partId = argPartId;
            mpn = argMpn;
            manufacturerName = argManufacturerName;
            description = argDescription;
            action = argAction;
            partChoiceType = argPartChoiceType;
        }

        [DispId(513699)]
        public string GetGUID() { return guid; }

        [DispId(513700)]
        public string GetItemGUID() { return itemGuid; }

        [DispId(513895)]
        public string GetPartSourceName() { return partSourceName; }

        [DispId(513896)]
        public string GetPartSourceGUID() { return partSourceGuid; }

        [DispId(513703)]
        public string GetPartID() { return partId; }

        [DispId(513704)]
        public string GetMPN() { return mpn; }

        [DispId(513705)]
        public string GetManufacturerName() { return manufacturerName; }

        [DispId(513706)]
        public string GetDescription() { return description; }

        /// <summary>
        /// Casts the enum to its underlying int, so a member whose value is 2 is returned as 2.
        /// </summary>
        [DispId(513707)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Internal_GetAction() { return (int)action; }

        [DispId(513897)]
        public int GetPartChoiceType() { return partChoiceType; }

        [DispId(513708)]
        public void SetGUID(string argValue) { guid = argValue; }

        [DispId(513709)]
        public void SetItemGUID(string argValue) { itemGuid = argValue; }

        [DispId(513898)]
        public void SetPartSourceName(string argValue) { partSourceName = argValue; }

        [DispId(513899)]
        public void SetPartSourceGUID(string argValue) { partSourceGuid = argValue; }

        [DispId(513712)]
        public void SetPartID(string argValue) { partId = argValue; }

        [DispId(513713)]
        public void SetMPN(string argValue) { mpn = argValue; }

        [DispId(513714)]
        public void SetManufacturerName(string argValue) { manufacturerName = argValue; }

        [DispId(513715)]
        public void SetDescription(string argValue) { description = argValue; }

        /// <summary>
        /// The cast does not check that the number names a defined TActionPartChoice member. Any
        /// int is stored and is returned unchanged by Internal_GetAction.
        /// </summary>
        [DispId(513716)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetAction(int argValue) { action = (TActionPartChoice) argValue; }

        [DispId(513900)]
        public void SetPartChoiceType(int argValue) { partChoiceType = argValue; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            // PartChoice2List filters on this name. Each subclass below chains to this check and
            // so passes that filter.
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PartChoice2";
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PartSourceData : DXP.SupportService, IPartSourceData
    {
        private string guid;
        private string hrid;
        private string name;
        private string description;
        private bool isActive;
        /// <summary>
        /// partSourceType is a bare int and options a string; both are stored as given, with no
        /// parsing or validation here.
        /// </summary>
        private int partSourceType;
        private string options;

        public PartSourceData(string argGuid, string argHrid, string argName, string argDescription, bool argIsActive, int argPartSourceType, string argOptions)
        {
            guid = argGuid;
            hrid = argHrid;
            name = argName;
            description = argDescription;
            isActive = argIsActive;
            partSourceType = argPartSourceType;
            options = argOptions;
        }

        [DispId(515288)]
        public string GetGUID() { return guid; }

        [DispId(515289)]
        public string GetHRID() { return hrid; }

        [DispId(515290)]
        public string GetName() { return name; }

        [DispId(515291)]
        public string GetDescription() { return description; }

        [DispId(515292)]
        public bool GetIsActive() { return isActive; }

        [DispId(515293)]
        public int GetPartSourceType() { return partSourceType; }

        [DispId(515294)]
        public string GetOptions() { return options; }

        [DispId(515295)]
        public void SetGUID(string argValue) { guid = argValue; }

        [DispId(515296)]
        public void SetHRID(string argValue) { hrid = argValue; }

        [DispId(515297)]
        public void SetName(string argValue) { name = argValue; }

        [DispId(515298)]
        public void SetDescription(string argValue) { description = argValue; }

        [DispId(515299)]
        public void SetIsActive(bool argValue) { isActive = argValue; }

        [DispId(515300)]
        public void SetPartSourceType(int argValue) { partSourceType = argValue; }

        [DispId(515301)]
        public void SetOptions(string argValue) { options = argValue; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PartSourceData";
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PartChoice3 : PartChoice2, IPartChoice3
    {
        /// <summary>
        /// The enum is the source for GetLifeCycleStatus, while lifeCycleStatusName is stored
        /// independently.
        /// </summary>
        private TSupplierLifecycleStatusID lifeCycleStatusID;
        private string lifeCycleStatusName;
        private string productPhotoURL;
        /// <summary>
        /// Field initializers run before the base constructor and the constructor body, so the
        /// collection setters called in the body always have a list to add to.
        /// </summary>
        private DXP.IStrings supportingDocuments = new DXP.ADStrings();
        private DXP.IStrings manufacturerAliases = new DXP.ADStrings();
        /// <summary>
        /// Has no setter; it is filled only through the object returned by Internal_GetParameters.
        /// </summary>
        private IPartParameterList partParameters = new PartParameterList();

        /// <summary>
        /// The scalar lifecycle values are stored as given. The two sequences are enumerated once
        /// and their items added through the filtering setters, so later changes to the caller's
        /// collections are not seen.
        /// </summary>
        public PartChoice3(string argGuid, string argItemGuid, string argPartSourceName, string argPartSourceGUID, string argPartId, string argMpn, string argManufacturerName, string argDescription, TSupplierLifecycleStatusID argLifeCycleStatusID, string argLifeCycleStatusName, string argProductPhotoURL, IEnumerable<string> argSupportingDocuments, IEnumerable<string> argManufacturerAliases, int argPartChoiceType, TActionPartChoice argAction) : base(argGuid, argItemGuid, argPartSourceName, argPartSourceGUID, argPartId, argMpn, argManufacturerName, argDescription, argPartChoiceType, argAction)
        {
            lifeCycleStatusID = argLifeCycleStatusID;
            lifeCycleStatusName = argLifeCycleStatusName;
            productPhotoURL = argProductPhotoURL;
            SetSupportingDocuments(argSupportingDocuments);
            SetManufacturerAliases(argManufacturerAliases);
        }

        /// <summary>
        /// Converts the nullable integer lifecycle ID through
        /// SupplierLifecycleStatusHelper.GetIDFromInt and then chains to the enum constructor, so
        /// both paths fill the same fields.
        /// </summary>
        public PartChoice3(string argGuid, string argItemGuid, string argPartSourceName, string argPartSourceGUID, string argPartId, string argMpn, string argManufacturerName, string argDescription, int? argLifeCycleStatusID, string argLifeCycleStatusName, string argProductPhotoURL, IEnumerable<string> argSupportingDocuments, IEnumerable<string> argManufacturerAliases, int argPartChoiceType, TActionPartChoice argAction) : this(argGuid, argItemGuid, argPartSourceName, argPartSourceGUID, argPartId, argMpn, argManufacturerName, argDescription, SupplierLifecycleStatusHelper.GetIDFromInt(argLifeCycleStatusID), argLifeCycleStatusName, argProductPhotoURL, argSupportingDocuments, argManufacturerAliases, argPartChoiceType, argAction)
        {
        }

        /// <summary>
        /// Returns the enum as its int value. There is no setter, so the ID is fixed after
        /// construction.
        /// </summary>
        [DispId(515258)]
        public int Internal_GetLifeCycleStatusID() { return (int)lifeCycleStatusID; }

        [DispId(515259)]
        public string GetLifeCycleStatusName() { return lifeCycleStatusName; }

        /// <summary>
        /// Derived from the enum through the helper on each call, so it can differ from
        /// lifeCycleStatusName, which is the string passed in.
        /// </summary>
        [DispId(515263)]
        public string GetLifeCycleStatus() { return SupplierLifecycleStatusHelper.GetDisplayName(lifeCycleStatusID); }

        [DispId(515398)]
        public string GetProductPhotoURL() { return productPhotoURL; }

        [DispId(515572)]
        public object Internal_GetSupportingDocuments() { return supportingDocuments; }

        [DispId(515573)]
        public object Internal_GetManufacturerAliases() { return manufacturerAliases; }

        [DispId(515581)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetParameters() { return partParameters; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PartChoice3";
        }

        /// <summary>
        /// A null sequence adds nothing. Entries that are null, empty or only whitespace are
        /// skipped, and the rest are added in input order; for example ["a", " ", null, "b"] adds
        /// "a" and then "b".
        /// </summary>
        private void SetSupportingDocuments(IEnumerable<string> argSupportingDocuments)
        {
            if (argSupportingDocuments == null)
            {
                return;
            }

            foreach (string item in argSupportingDocuments)
            {
                if (!string.IsNullOrWhiteSpace(item))
                {
                    supportingDocuments.Add(item);
                }
            }
        }

        /// <summary>
        /// Applies the same filtering as SetSupportingDocuments to the manufacturer aliases.
        /// </summary>
        private void SetManufacturerAliases(IEnumerable<string> argManufacturerAliases)
        {
            if (argManufacturerAliases == null)
            {
                return;
            }

            foreach (string item in argManufacturerAliases)
            {
                if (!string.IsNullOrWhiteSpace(item))
                {
                    manufacturerAliases.Add(item);
                }
            }
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PartChoice4 : PartChoice2, IPartChoice4
    {
        /// <summary>
        /// Stored as given from the constructor or SetRank; this class does no ordering or range
        /// check on it.
        /// </summary>
        private int rank;

        /// <summary>
        /// argRank sits between the description and the part choice type; every other argument
        /// passes straight to PartChoice2.
        /// </summary>
        public PartChoice4(string argGuid, string argItemGuid, string argPartSourceName, string argPartSourceGUID, string argPartId, string argMpn, string argManufacturerName, string argDescription, int argRank, int argPartChoiceType, TActionPartChoice argAction) : base(argGuid, argItemGuid, argPartSourceName, argPartSourceGUID, argPartId, argMpn, argManufacturerName, argDescription, argPartChoiceType, argAction)
        {
            rank = argRank;
        }

        [DispId(521045)]
        public int GetRank() { return rank; }

        [DispId(521046)]
        public void SetRank(int argValue) { rank = argValue; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PartChoice4";
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PartChoice5 : PartChoice4, IPartChoice5
    {
        private string itemRevisionGuid;
        /// <summary>
        /// The readonly reference is created per instance in the constructor, so each choice owns
        /// its own sub-choice list. Its contents change through Internal_GetSubPartChoiceList.
        /// </summary>
        private readonly IPartChoice2List subPartChoiceList;

        /// <summary>
        /// argItemRevisionGuid comes third, right after argItemGuid, and is kept here; every other
        /// argument goes to PartChoice4 in its order.
        /// </summary>
        public PartChoice5(string argGuid, string argItemGuid, string argItemRevisionGuid, string argPartSourceName, string argPartSourceGUID, string argPartId, string argMpn, string argManufacturerName, string argDescription, int argRank, int argPartChoiceType, TActionPartChoice argAction) : base(argGuid, argItemGuid, argPartSourceName, argPartSourceGUID, argPartId, argMpn, argManufacturerName, argDescription, argRank, argPartChoiceType, argAction)
        {
            itemRevisionGuid = argItemRevisionGuid;
            subPartChoiceList = new PartChoice2List();
        }

        [DispId(526442)]
        public string GetItemRevisionGUID() { return itemRevisionGuid; }

        [DispId(526456)]
        public void SetItemRevisionGUID(string argValue) { itemRevisionGuid = argValue; }

        [DispId(532213)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetSubPartChoiceList() { return subPartChoiceList; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PartChoice5";
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PartChoice6 : PartChoice5, IPartChoice6
    {
        private string managedPartGuid;

        /// <summary>
        /// argManagedPartGuid sits between argPartId and argMpn, not at the end, so a call adapted
        /// from PartChoice5 must insert it there.
        /// </summary>
        public PartChoice6(string argGuid, string argItemGuid, string argItemRevisionGuid, string argPartSourceName, string argPartSourceGUID, string argPartId, string argManagedPartGuid, string argMpn, string argManufacturerName, string argDescription, int argRank, int argPartChoiceType, TActionPartChoice argAction) : base(argGuid, argItemGuid, argItemRevisionGuid, argPartSourceName, argPartSourceGUID, argPartId, argMpn, argManufacturerName, argDescription, argRank, argPartChoiceType, argAction)
        {
            managedPartGuid = argManagedPartGuid;
        }

        [DispId(532489)]
        public string GetManagedPartGUID() { return managedPartGuid; }

        [DispId(532488)]
        public void SetManagedPartGUID(string argValue) { managedPartGuid = argValue; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PartChoice6";
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PartParameter : DXP.SupportService, IPartParameter
    {
        /// <summary>
        /// All three strings are fixed at construction; the class has no setters.
        /// </summary>
        private string name;
        private string value;
        private string unit;

        public PartParameter(string argName, string argValue, string argUnit)
        {
            name = argName;
            value = argValue;
            unit = argUnit;
        }

        [DispId(515577)]
        public string GetName() { return name; }

        [DispId(515578)]
        public string GetValue() { return value; }

        [DispId(515579)]
        public string GetUnit() { return unit; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PartParameter";
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PartParameterList : DXP.InterfaceList, IPartParameterList
    {
        [DispId(515580)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetPartParameter(int argI) { object d = Get(argI); return d is DXP.SupportService && ((DXP.SupportService)d).SupportsService("PartParameter") ? d : null; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PartParameterList";
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PartChoice2List : DXP.InterfaceList, IPartChoice2List
    {
        [DispId(513718)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetPartChoice(int argI) { object d = Get(argI); return d is DXP.SupportService && ((DXP.SupportService)d).SupportsService("PartChoice2") ? d : null; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PartChoice2List";
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PartChoice2ListResult : PartCatalog2Result, IPartChoice2ListResult
    {
        /// <summary>
        /// Created with the result and filled by callers through Internal_GetPartChoiceList,
        /// including when the result reports failure.
        /// </summary>
        private IPartChoice2List partChoiceList = new PartChoice2List();

        public PartChoice2ListResult() : base()
        {
        }

        [DispId(513719)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetPartChoiceList() { return partChoiceList; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PartChoice2ListResult";
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PartSourceList : DXP.InterfaceList, IPartSourceList
    {
        [DispId(515302)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetPartSource(int argI) { object d = Get(argI); return d is DXP.SupportService && ((DXP.SupportService)d).SupportsService("PartSourceData") ? d : null; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PartSourceList";
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PartSourceListResult : PartCatalog2Result, IPartSourceListResult
    {
        /// <summary>
        /// Created with the result and filled through Internal_GetPartSourceList.
        /// </summary>
        private IPartSourceList partSourceList = new PartSourceList();

        public PartSourceListResult() : base()
        {
        }

        [DispId(515303)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetPartSourceList() { return partSourceList; }
        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PartSourceListResult";
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PartIdentifier : DXP.SupportService, IPartIdentifier
    {
        /// <summary>
        /// Each of the four values is set by the constructor and can be replaced later through its
        /// own setter.
        /// </summary>
        private string partSourceGUID;
        private string partId;
        private string mpn;
        private string manufacturerName;

        public PartIdentifier(string argPartSourceGUID, string argPartId, string argMpn, string argManufacturerName)
        {
            partSourceGUID = argPartSourceGUID;
            partId = argPartId;
            mpn = argMpn;
            manufacturerName = argManufacturerName;
        }

        [DispId(513901)]
        public string GetPartSourceGUID() { return partSourceGUID; }

        [DispId(513689)]
        public string GetPartID() { return partId; }

        [DispId(513690)]
        public string GetManufacturerName() { return manufacturerName; }

        [DispId(513902)]
        public void SetPartSourceGUID(string argValue) { partSourceGUID = argValue; }

        [DispId(513693)]
        public void SetPartID(string argValue) { partId = argValue; }

        [DispId(513694)]
        public void SetManufacturerName(string argValue) { manufacturerName = argValue; }

        /// <summary>
        /// GetMPN and SetMPN sit apart from the other accessors but read and write the same mpn
        /// field that the constructor sets.
        /// </summary>
        [DispId(513763)]
        public string GetMPN() { return mpn; }

        [DispId(513764)]
        public void SetMPN(string argValue) { mpn = argValue; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PartIdentifier";
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PriceItem : DXP.SupportService, IPriceItem
    { 
        /// <summary>
        /// The quantity at which the price applies. It is stored as given, with no check for zero
        /// or negative values, and neither value can change after construction.
        /// </summary>
        private int breakQuantity;
        private double price;

        public PriceItem(int argBreakQuantity, double argPrice)
        {
            breakQuantity = argBreakQuantity;
            price = argPrice;
        }

        [DispId(513723)]
        public int GetBreakQuantity() { return breakQuantity; }

        [DispId(513724)]
        public double GetPrice() { return price; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PriceItem";
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PriceItemList : DXP.InterfaceList, IPriceItemList
    {
        [DispId(513725)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetPriceItem(int argI) { object d = Get(argI); return d is DXP.SupportService && ((DXP.SupportService)d).SupportsService("PriceItem") ? d : null; }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ? true : argServiceName == "PriceItemList";
        }
    }
}

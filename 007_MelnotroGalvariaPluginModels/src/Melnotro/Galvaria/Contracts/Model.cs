// Galvaria contracts (Melnotro.Galvaria.Contracts, an assembly no part holds): the model interfaces the
// plug-in's Models classes implement, with the members those classes declare.
using System;
using System.Collections.Generic;
using Melnotro.Galvaria.Contracts.Enums;
using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;
using Melnotro.Galvaria.Contracts.Model.Validations;

namespace Melnotro.Galvaria.Contracts.Model
{
    /// <summary>
    /// Every member is get-only, so how these values are filled is left to the implementing class.
    /// </summary>
    public interface IProjectInfo
    {
        string Name { get; }
        string Description { get; }
        bool IsManaged { get; }
        bool IsSharedWithMe { get; }
        string ManagedProjectGUID { get; }
        string ServerGUID { get; }
        string ProjectPath { get; }
        string PCBBoardDocumentPath { get; }
        string ActiveBOMDocumentPath { get; }
        string CostRange { get; }
        string TimeRange { get; }
        int BoardCount { get; }
        string RapidQuoteRequestId { get; }
        string RapidQuoteBomIssuesUrl { get; }
        IBoardPreferences BoardPreferences { get; }
        IProjectDesignData ProjectDesignData { get; }
        double LastModifiedPcbDate { get; }
        double LastModifiedBomDate { get; }
    }

    /// <summary>
    /// Unlike the rest of the contract, these preferences are settable, and the two colours are
    /// typed enums here while IPCBSpecsData and ISilkSpecsData hold colours as strings.
    /// </summary>
    public interface IBoardPreferences
    {
        SolderMaskColor SolderMaskColor { get; set; }
        SilkScreenColor SilkScreenColor { get; set; }
        string Material { get; set; }
        string SurfaceFinish { get; set; }
        bool ImpedanceControl { get; set; }
        string IPCClass { get; set; }
        bool LeadFree { get; set; }
    }

    public interface ISubmittedOrder
    {
        string BoardName { get; }
        ManufacturingStage Stage { get; }
        int BoardCount { get; }
        /// <summary>
        /// The order price is a decimal, while IRapidQuoteResponse gives prices as doubles.
        /// </summary>
        decimal Price { get; }
        DateTime ExpectedDate { get; }
        string OrderNumber { get; }
        string OrderedBy { get; }
        string CheckoutUrl { get; }
        DateTime OrderDate { get; }
    }

    /// <summary>
    /// Price and delivery are given as ranges, each with a minimum and a maximum.
    /// </summary>
    public interface IRapidQuoteResponse
    {
        string RapidQuoteRequestId { get; }
        double MinPrice { get; }
        double MaxPrice { get; }
        int MinDays { get; }
        int MaxDays { get; }
        bool HasBomViolations { get; }
        string BomViolationsUrl { get; }
        IEnumerable<IViolationInfo> Violations { get; }
        IEnumerable<ICostBreakdownItem> CostBreakdowns { get; }
    }

    public interface IWebBrowserModel
    {
        void NavigateTo(string url);
        string GetAddress();
        void Refresh();
        void Stop();
        void SetCookies(string argURL, string argCookies);
        /// <summary>
        /// Unlike SetCookies, this call reports its result as a bool.
        /// </summary>
        bool SetCookie(string argURL, string argName, string argValue, bool argIsSecure, bool argIsHttpOnly, bool argIsSession, long argExpiry);
    }
}

namespace Melnotro.Galvaria.Contracts.Model.Validations
{
    public interface IViolationInfo
    {
        ViolationSeverity Severity { get; }
        string Group { get; }
        string Description { get; }
        string Value { get; }
        string ActionName { get; }
        /// <summary>
        /// Each violation carries its own callback as a plain System.Action, paired with ActionName
        /// as the text offered for it.
        /// </summary>
        Action Action { get; }
    }
}

namespace Melnotro.Galvaria.Contracts.Model.Workspaces
{
    public interface IWorkspaceConnectionInfo
    {
        string Name { get; }
        string Id { get; }
        /// <summary>
        /// An unset Type is Unknown, the enum's 0 value.
        /// </summary>
        WorkspaceConnectionType Type { get; }
        string HostingUrl { get; }
    }
}

// ReSharper disable UnusedMember.Global
namespace Melnotro.Designer.Mechatronic.Contracts.Analitycs
{
    /// <summary>
    /// Product identity constants, kept apart from the per-installation property keys below.
    /// </summary>
    public static class ProductInfo
    {
        public const string ProductId = "<ANALYTICS_PRODUCT_ID>";
        public const string ProductName = "CoDesigner";
    }

    /// <summary>
    /// Property key strings. Seven carry an MCAD_ prefix and UserId has none; their names line up
    /// with settable properties of IAnalyticsService.
    /// </summary>
    public static class InstallationProperties
    {
        public const string MCADType = "MCAD_Type";
        public const string MCADVersion = "MCAD_Version";
        public const string MCADCoDesignerVersion = "MCAD_CoDesigner_Version";
        public const string MCADIsOnPermServer = "MCAD_IsOnPermServer";
        public const string MCADIsMelnotroUser = "MCAD_IsMelnotroUser";
        public const string MCADPdmName = "MCAD_PdmName";
        public const string MCADOrganization = "MCAD_Organization";
        public const string UserId = "UserId";
    }

    /// <summary>
    /// Analytics contract. The settable context properties describe the host and user, and the
    /// Track methods send ids from Events or Alerts.
    /// </summary>
    public interface IAnalyticsService
    {
        string ProductVersion { get; set; }
        string MCADType { get;  set ; }
        string MCADVersion { get;  set ; }
        string Organisation { get; set; }
        string UserId { get; set; }
        string UserName { get; set; }
        string UserEmail { get; set; }
        /// <summary>
        /// Nullable, so a value that is not yet known stays apart from false.
        /// </summary>
        bool? IsOnPermServer { get; set; }
        bool? IsMelnotroUser { get; set; }
        string PdmName { get; set; }

        bool IsEnabled { get; set; } 

        void Start();
        void Stop();
        void TrackEvent(string eventId);
        /// <summary>
        /// TrackEvent sends an id alone, while TrackValue pairs an id with a 64-bit number, such as
        /// a size or a duration.
        /// </summary>
        void TrackValue(string valueId, long value);  
        
        string InstallationID { get; }
    }
}

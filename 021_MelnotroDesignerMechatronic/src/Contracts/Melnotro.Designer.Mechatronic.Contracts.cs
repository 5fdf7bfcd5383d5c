namespace Melnotro.Designer.Mechatronic.Contracts
{
    using System;
    using System.Linq;

    public class DesignChangeItem
    {
        /// <summary>
        /// Kind of MCAD part a change was made on, stored as a part property.
        /// </summary>
        public enum PartCategory
        {
            Component
        }

        public string ObjectId { get; set; }
        public string ComponentId { get; set; }
        public string ObjectDesignator { get; set; }
        public string VariantName { get; set; }
        public string AssociatedComponentDesignator { get; set; }
        public string ComponentTypeId { get; set; }
        public string BoardOutlineChangeDetails { get; set; }
        public string HRID { get; set; }
        public BoardObject BoardObject { get; set; }
        public IMbaObject MbaObject { get; set; }
        public BoardComponentType BoardComponentType { get; set; }
        public DataChangeType ChangeType { get; set; }
        /// <summary>The kind of an appearance change (Undefined when the change has no sub kind).</summary>
        public DataChangeSubType ChangeSubType { get; set; }
        public BoardObjectPlacementData OldPlacement { get; set; }
        public DataChangeObjectType ObjectType { get; set; }
        public string ObjectTypeString { get; set; }
        public bool AcceptForbidden { get; set; }
        public string AcceptForbiddenMessage { get; set; }
        public bool ShowSourcePreview { get; set; }
        public string UniqueID { get; set; }
        public object OldObject { get; set; }
        public object NewObject { get; set; }

        /// <summary>The objects a change carries along (a bundle segment's wires and cables); null when none are given.</summary>
        public System.Collections.Generic.List<DesignatedObject> AffectedChildren { get; set; }

        /// <summary>Who made the change; the Creo add-in (050) leaves harness cable changes of an external property
        /// modifier out of its routing.</summary>
        public ChangeAdmin ElementAdmin { get; set; } = new ChangeAdmin();

        public class ChangeAdmin
        {
            public string ModifierId { get; set; }
        }

        /// <summary>The design the change comes from when it is applied from another project (a multiboard's board).</summary>
        public IDesignData DesignData { get; set; }

        /// <summary>
        /// Returns a copy that leaves out VariantName, HRID, BoardObject, MbaObject,
        /// BoardComponentType and ObjectTypeString. These members are null or default in the
        /// result. OldObject and NewObject are cast to ICloneable, so a non-null value of a type
        /// that does not implement it throws InvalidCastException. A null value stays null.
        /// </summary>
        public DesignChangeItem Clone()
        {
            DesignChangeItem result = new DesignChangeItem
            {
                ObjectId = this.ObjectId,
                ComponentId = this.ComponentId,
                ObjectDesignator = this.ObjectDesignator,
                AssociatedComponentDesignator = this.AssociatedComponentDesignator,
                ChangeType = this.ChangeType,
                ChangeSubType = this.ChangeSubType,
                ObjectType = this.ObjectType,
                ComponentTypeId = this.ComponentTypeId,
                BoardOutlineChangeDetails = this.BoardOutlineChangeDetails,
                AcceptForbidden = this.AcceptForbidden,
                AcceptForbiddenMessage = this.AcceptForbiddenMessage,
                ShowSourcePreview = this.ShowSourcePreview,
                UniqueID = this.UniqueID,
                OldObject = ((ICloneable)this.OldObject)?.Clone(),
                NewObject = ((ICloneable)this.NewObject)?.Clone()
            };

            // OldPlacement is cloned through its own Clone only when present, so a null placement
            // stays null in the copy instead of throwing.
            if (this.OldPlacement != null)
            {
                result.OldPlacement = this.OldPlacement.Clone();
            }

            return result;
        }
    }

    public class DesignChanges
    {
        public DesignChangeItem[] Items { get; set; }

        /// <summary>
        /// Items must not be null, because Select throws ArgumentNullException on a null source. A
        /// null element inside the array throws NullReferenceException when its Clone is called. An
        /// empty array gives an empty copy.
        /// </summary>
        public DesignChanges Clone()
        {
            return new DesignChanges
            {
                Items = this.Items.Select(x => x.Clone()).ToArray()
            };
        }
    }

    public class HistoryRecord : ICloneable
    {
        public int Index { get; set; }
        public string TransactionState { get; set; }
        public string Login { get; set; }
        public DateTime Date { get; set; }
        public string ToolName { get; set; }
        public string ToolRevision { get; set; }
        public string Comments { get; set; }

        /// <summary>
        /// A shallow copy is enough here because every member is a string or a value type, so the
        /// copy shares no mutable state.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    public class HistoryRecordTransactionStates
    {
        /// <summary>
        /// These values are compared as exact strings, so any change must match the producer of the
        /// history records.
        /// </summary>
        public const string Initial = "ICMIDX_TRANSACTION_STATE_INITIAL";
        public const string Accept = "ICMIDX_TRANSACTION_STATE_ACCEPT";
        public const string Reject = "ICMIDX_TRANSACTION_STATE_REJECT";
    }

    /// <summary>
    /// Collection of options relevant to exporting data.
    /// Used to transmit additional export options from mechanical CAD in
    /// addition to flags in service contracts
    /// Should be deprecated and its members moved to DataExportParameters
    /// </summary>
    internal class DataExportContext_DoNotUse
    {
        public LayersExportMode LayersExportMode { get; set; }
        public BoardCopperExportFeatures CopperExportFeatures { get; set; }
        public BoardCollaborationFlags CollaborationFlags { get; set; }
    }

    public class DataImportContext
    {
        /// <summary>
        /// Configuration starts non-null. It becomes null only if a caller assigns null later.
        /// </summary>
        public DataImportContext()
        {
            Configuration = new CollaborationUiConfiguration();
        }

        public IDesignData CurrentBoardData { get; set; }
        public CollaborationUiConfiguration Configuration { get; set; }
        /// <summary>
        /// When set, this maps one design data instance to another. It is null unless a caller
        /// assigns it.
        /// </summary>
        public Func<IDesignData, IDesignData> Transform { get; set; }
    }

    public class IndicationContext
    {
        public ProjectData Project { get; set; }
        public object CurrentDesignData { get; set; }
        public object NewDesignData { get; set; }
    }

    public class LogEntry
    {

        /// <summary>
        /// Warning is the first member, so a new LogEntry has Level Warning until it is set.
        /// </summary>
        public enum Status
        {
            Warning,
            Error,
            Exception,
            Critical,
            ERROR,
            Fail,
            Failed,
            Fatal,
            Important,
            Info,
            Ok,
            Success,
            Unfinished,
            Unset,
            WARNING
        }

        public Status Level { get; set; }
        /// <summary>
        /// What an entry is about; callers pick entries of one kind, such as the micro segment or
        /// copper/via setting messages. Unclassified is the default.
        /// </summary>
        public enum LogType
        {
            Unclassified,
            Base,
            Both,
            CopperAndViasArePresentButSettignsIsOff,
            CopperAndViasExistsWithSettingOff,
            CopperAtEagleSide,
            CopperExistsWithSettingOff,
            CopperIsPresentButSettingsIsOff,
            Debug,
            Design,
            Error,
            ExportStarting,
            Info,
            Load,
            MicroSegment,
            ModelImportNew,
            ModelImportedOld,
            ModelUpdated,
            Passive,
            Push,
            Simple,
            Source,
            System,
            ViasAtEagleSide,
            ViasExistsWithSettingOff,
            ViasIArePresentButSettingsIsOff,
            Warning,
            /// <summary>Only for the local log (not reported to the user); the NX add-in's template lookup.</summary>
            Local
        }

        public LogType Type { get; set; }
        public string Message { get; set; }
        public string Details { get; set; }
        /// <summary>
        /// Null when the entry does not come from an exception with a code.
        /// </summary>
        public int? ExceptionCode { get; set; }
        public string ExceptionString { get; set; }
    }
}
namespace Melnotro.Designer.Mechatronic.Contracts
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;

        /// <summary>
        /// With OptIn, only members marked JsonProperty are written or read. An unmarked member
        /// added later is silently skipped by Json.NET.
        /// </summary>
        [JsonObject(MemberSerialization.OptIn)]
        public class AT_Product
        {
            [JsonProperty]
            public string Name { get; set; }

            [JsonProperty]
            public string EXE { get; set; }

            [JsonProperty]
            public string ASM { get; set; }
        }

        [JsonObject(MemberSerialization.OptIn)]
        public class AT_Dataset
        {
            [JsonProperty]
            public string Name { get; set; }

            [JsonProperty]
            public string WS { get; set; }
            [JsonProperty]
            public string[] Projects { get; set; }

            /// <summary>
            /// Projects must not be null, or the Clone call throws NullReferenceException. The
            /// array clone is shallow, but its string elements are immutable, so the copy is
            /// independent.
            /// </summary>
            public AT_Dataset Copy()
            {
                AT_Dataset result = new AT_Dataset
                {
                    Name = this.Name,
                    WS = this.WS,
                    Projects = (string[])this.Projects.Clone()
                };
                return result;
            }
        }

        [JsonObject(MemberSerialization.OptIn)]
        public class AT_Test
        {
            [JsonProperty]
            public int Enabled { get; set; }

            [JsonProperty]
            public string Name { get; set; }
            [JsonProperty]
            public string[] Datasets { get; set; }
            [JsonProperty]
            public string[] Products { get; set; }
        }


        [JsonObject(MemberSerialization.OptIn)]
        public class AT_TestRequest
        {
            [JsonProperty]
            public string Assembly { get; set; }

            [JsonProperty]
            public string Product { get; set; }
            [JsonProperty]
            public AT_Dataset[] Datasets { get; set; }

            [JsonProperty]
            public bool QuitOnComplete { get; set; }
        }

        [JsonObject(MemberSerialization.OptIn)]
        public class AT_Testset
        {
            [JsonProperty]
            public AT_Product[] Products { get; set; }
            [JsonProperty]
            public AT_Dataset[] Datasets { get; set; }
            [JsonProperty]
            public AT_Test[] Tests { get; set; }
        }


        /// <summary>
        /// Serializable subset of DesignChangeItem. Object references, placement data and the
        /// accept flags are not carried.
        /// </summary>
        [JsonObject(MemberSerialization.OptIn)]
        public class AT_ChangeItem
        {
            [JsonProperty]
            public string ComponentId { get; set; }
            [JsonProperty]
            public string ObjectDesignator { get; set; }
            [JsonProperty]
            public string VariantName { get; set; }
            [JsonProperty]
            public string AssociatedComponentDesignator { get; set; }
            [JsonProperty]
            public string ComponentTypeId { get; set; }
            [JsonProperty]
            public string BoardOutlineChangeDetails { get; set; }
            [JsonProperty]
            public string HRID { get; set; }
            [JsonProperty]
            public BoardComponentType BoardComponentType { get; set; }
            [JsonProperty]
            public DataChangeType ChangeType { get; set; }
            [JsonProperty]
            public string ObjectTypeString { get; set; }
        }

        [JsonObject(MemberSerialization.OptIn)]
        public class AT_Result
        {
            [JsonProperty]
            public string AutoUUID { get; set; }

            [JsonProperty]
            public string TestID { get; set; }

            [JsonProperty]
            public string Product { get; set; }

            [JsonProperty]
            public string Dataset { get; set; }

            [JsonProperty]
            public string Workspace { get; set; }

            [JsonProperty]
            public string Project { get; set; }

            [JsonProperty]
            public string[] Errors { get; set; }

            [JsonProperty]
            public AT_ChangeItem[] Changes { get; set; }
        }
}
namespace Melnotro.Designer.Mechatronic.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    /*
     * MultiBoardAssemblies data structures
     */

    /// <summary>
    /// Saves mapping between project GUIDs and project data
    /// </summary>
    public class MbaProjectMap
    {
        /// <summary>
        /// Exposes the live dictionary itself, so callers add and remove entries directly. The
        /// property can never be reassigned and is never null.
        /// </summary>
        public Dictionary<string, ProjectData> Data
        {
            get
            {
                return map;
            }
        }

        public string RootProjectId { get; set; }
        /// <summary>
        /// Yields null when RootProjectId is null or empty, or when it is not a key in Data. So
        /// callers get null rather than a KeyNotFoundException.
        /// </summary>
        public ProjectData RootProject
        {
            get
            {
                if (string.IsNullOrEmpty(this.RootProjectId))
                {
                    return null;
                }
                else if (!this.Data.ContainsKey(this.RootProjectId))
                {
                    return null;
                }
                else
                {
                    return this.Data[this.RootProjectId];
                }
            }
        }

        Dictionary<string, ProjectData> map = new Dictionary<string, ProjectData>();
    }
}
namespace Melnotro.Designer.Mechatronic.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    /*
     * Repository, project and design structures
     */

    public class RepositoryData
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Project information structure
    /// </summary>
    public class ProjectData
    {
        /// <summary>
        /// GUID of the project
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// Name of the project
        /// NotNull
        /// </summary>
        public string Name { get; set; }

        public string ProjectFullPath { get; set; }
        public string Description { get; set; }
        public ProjectType ProjectType { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime LastModifiedAt { get; set; }
        public string CreatedBy { get; set; }
        public string RepositoryID { get; set; }
        public DateTime LastChangeNotificationAcknowledgement { get; set; }
        public string ModelName { get; set; }
        public string LocalFolder { get; set; }
        public string HRID { get; set; }
        public bool IsDemoProject { get; set; }
        public bool IsSharedWithMe { get; set; }
        public byte[] Preview { get; set; }
        /// <summary>
        /// Repository named by the project definition the project was created from.
        /// </summary>
        public string RepositoryIDFromDefinition { get; set; }

        /// <summary>The board variant chosen for the pull (id and name); null for none.</summary>
        public string SelectedVariantId { get; set; }
        public string SelectedVariantName { get; set; }

        /// <summary>The revision chosen to pull instead of the latest; null for the latest.</summary>
        public DesignRevisionData SpecificRevision { get; set; }
    }

    /// <summary>
    /// Snapshot of design at a specific moment in time (used for database versioning)
    /// </summary>

    public class DesignRevisionData : IDesignRevisionData
    {
        public string UserName { get; set; }

        /// <summary>
        /// GUID of project this design revision belongs to
        /// </summary>
        public string ProjectID { get; set; }
        /// <summary>
        /// GUID of design revision object (revision ID)
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// Date (and time) the design revision was committed at
        /// </summary>
        public DateTime Timestamp { get; set; }
        /// <summary>
        /// ID of user that committed or checked in this design revision
        /// </summary>
        public string UserID { get; set; }
        /// <summary>
        /// Name of user that committed or checked in this design revision
        /// We need it for cross-domain users retrieval
        /// </summary>
        public string CachedUserName { get; set; }
        /// <summary>
        /// Comment entered by user that committed or checked in this
        /// design revision
        /// </summary>
        public string Comment { get; set; }

        public RepositoryDomain Domain { get; set; }

        public bool Compressed { get; set; }
        public string DesignUrl { get; set; }
    }

}
namespace Melnotro.Designer.Mechatronic.Contracts
{
    using System;
    using System.Runtime.Serialization.Json;
    public class NewNotificationEventExArgs : NewNotificationEventArgs
    {
        private readonly NotificationMessage message;

        /// <summary>
        /// The message is fixed at construction, while NotificationText stays settable through the
        /// base class.
        /// </summary>
        public NewNotificationEventExArgs(string notificationText, NotificationMessage message)
        {
            this.message = message;
            this.NotificationText = notificationText;
        }

        public NotificationMessage Message
        {
            get { return this.message; }
        }
    }

    public class NewNotificationEventArgs : EventArgs
    {
        public string NotificationText { get; set; }
    }

    public class NotificationMessage
    {
        /// <summary>
        /// The private constructor leaves instances to come only from CreateNotificationMessage or
        /// from deserialization.
        /// </summary>
        private NotificationMessage()
        {
        }

        public string Category { get; set; }
        public string ChannelName { get; set; }
        public string Data { get; set; }

        /// <summary>
        /// Category is always "COLLABORATION" for messages built here. The channel name and data
        /// are stored as given, including null.
        /// </summary>
        public static NotificationMessage CreateNotificationMessage(string channelName, string data)
        {
            return new NotificationMessage
            {
                Category = "COLLABORATION",
                ChannelName = channelName,
                Data = data
            };
        }

        public static bool TryDeserialize(string message, out NotificationMessage outMessage)
        {
            return StringUtilities.TryDeserialize(message, out outMessage);
        }

        public static string Serialize(NotificationMessage message)
        {
            return StringUtilities.Serialize(message);
        }
    }
}
namespace Melnotro.Designer.Mechatronic.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.Security;
    /*
     * Service interface contracts and DTOs
     */

    public class ServerConnectionData : ICloneable
    {
        public string LiveSessionID { get; set; }
        public string VaultSessionID { get; set; }
        public string IdentityServiceUrl { get; set; }
        public string IdentityNtlmServiceUrl { get; set; }
        public string LiveServiceUrl { get; set; }
        public string ProjectsServiceUrl { get; set; }
        public string VcsServiceUrl { get; set; }
        public string VaultServiceUrl { get; set; }
        public string McadCollaborationServiceUrl { get; set; }
        public string DataStorageServiceUrl { get; set; }
        public string PushServiceUrl { get; set; }
        public string SettingsServiceUrl { get; set; }
        public string UserID { get; set; }
        public string VaultAddress { get; set; }
        public bool? VaultSupportsCollaboration { get; set; }
        public bool? VaultSupportsMCADCompression { get; set; }
        public List<IWorkspaceDefinition> Workspaces { get; set; }
        public int WorkspaceIndex { get; set; }
        public string SessionID { get; set; }
        public string SecureSessionID { get; set; }
        public string IdentityToken { get; set; }
        public string RefreshToken { get; set; }
        public string AuthServiceUrl { get; set; }
        public string DiscoveryServiceUrl { get; set; }
        public string IsrServiceUrl { get; set; }
        public string LogoutServiceUrl { get; set; }
        public string PersonalSpaceUrl { get; set; }
        public string ProjectHistoryServiceUrl { get; set; }
        public string ProjectsUIUrl { get; set; }
        public string SharingServiceUrl { get; set; }
        public bool IsDemoMode { get; set; }
        public bool IsOnPermiseServer { get; set; }
        public bool IsPersonal { get; set; }
        public bool IsUnifiedLogin { get; set; }
        /// <summary>
        /// CollaborationCapabilities flags the server reported, null until asked.
        /// </summary>
        public ulong? CollaborationCapabilities { get; set; }
        public bool? VaultSupportsMCADAdvancedHistory { get; set; }
        public bool? VaultSupportsMCADPushIssues { get; set; }

        /// <summary>
        /// Address of a REST call on the MCAD collaboration service, e.g. "/api/Status/capabilities"
        /// appended to the service address.
        /// </summary>
        public string BuildCollaborationApiCall(string relativePath)
        {
            return (McadCollaborationServiceUrl ?? string.Empty).TrimEnd('/') + relativePath;
        }

        /// <summary>
        /// MemberwiseClone is shallow. The Workspaces list and its definitions are shared between
        /// the original and the copy, while strings and nullable flags are independent.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Picks the repository identity in order of preference. First comes the subscription GUID
        /// of the selected workspace. If there is none, it uses the vault host and port. If neither
        /// is usable, it returns the literal "unknown". ElementAtOrDefault returns null for a
        /// negative or out-of-range WorkspaceIndex, so a bad index falls through to the vault
        /// address instead of throwing.
        /// </summary>
        public string GetRepositoryId()
        {
            if (this.Workspaces != null)
            {
                var definition = this.Workspaces.ElementAtOrDefault(this.WorkspaceIndex);
                if (definition != null)
                {
                    return definition.SpaceSubscriptionGUID;
                }
            }

            if (string.IsNullOrEmpty(this.VaultAddress))
            {
                return "unknown";
            }
            try
            {
                Uri uri = new Uri(this.VaultAddress);
                return uri.Host + "." + uri.Port;
            }
            catch
            {
                return "unknown";
            }
        }
    }

    public class ServerConnectionDataEventArgs : EventArgs
    {
        public ServerConnectionDataEventArgs(ServerConnectionData serverConnectionData)
        {
            if (serverConnectionData == null)
            {
                throw new ArgumentNullException("serverConnectionData");
            }

            // Takes a copy so later reassignment of fields on the caller's instance does not show
            // in the event data. Because the clone is shallow, changes made inside the Workspaces
            // list are still visible.
            this.Data = (ServerConnectionData)serverConnectionData.Clone();
        }

        public ServerConnectionData Data { get; private set; }

        /// <summary>
        /// Set on logout when a switch to a custom server follows.
        /// </summary>
        public bool SwitchToCustomServerScheduled { get; set; }
    }

    public class ServerConnectionParameters
    {
        public string Address { get; set; }
        public string Login { get; set; }
        /// <summary>
        /// SecureString is disposable and mutable, so whoever holds this reference shares it with
        /// the setter.
        /// </summary>
        public SecureString Password { get; set; }
        public bool UseWindowsAuthentification { get; set; }
        public bool CustomServer { get; set; }
        public bool SavePassword { get; set; }
        public int WorkspaceIndex { get; set; }

        /// <summary>
        /// Nests another instance of the same type, so a chain of overrides can form. Whether it is
        /// followed depends on the caller.
        /// </summary>
        public ServerConnectionParameters DevParamsOverride { get; set; }

        public AuthenticationTypes ConnectionType { get; set; }
        public bool ForceKillingExistingSession { get; set; }
        public bool IsPersonal { get; set; }
        public string LastWorkspaceId { get; set; }
        public string RefreshToken { get; set; }
    }
}
namespace Melnotro.Designer.Mechatronic.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    /// <summary>
    /// Keys of settings that are related to the Mechanical CAD only
    /// </summary>
    public class KnownMCADSettingKeys
    {
        /// <summary>
        /// Setting key that controls whether the integrator should formaly recognize components in
        /// the ECAD assembly
        /// Value is Boolean
        /// Default if missing is true (enabled)
        /// </summary>
        public const string EnableComponentsRecognition = @"MCAD.EnableComponentsRecognition";

        /// <summary>
        /// Setting key that configures particular functionality of a integrator to either 
        /// use Component ID from model or generate new one (called M-Component ID)
        /// Value is Boolean
        /// Default if missing is true and we should take ID from the model
        /// </summary>
        public const string MCompanyComponentId = @"MCAD.MCompanyComponentID";

        /// <summary>
        /// Setting key that controls whether to use Component ID from model or generate new one
        /// Used only to simulate ECAD side conditions
        /// </summary>
        public const string ECompanyComponentId = @"MCAD.ECompanyComponentID";
    }
}
namespace Melnotro.Designer.Mechatronic.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    /// <summary>
    /// Keys of settings that are common for the Mechanical CAD and the TDM
    /// /Workspace subscription/Catalog version
    /// </summary>
    public class CommonSettingsKeys
    {
        public const string SettingsKeySupportWS = "SupportWS";

    }
}
namespace Melnotro.Designer.Mechatronic.Contracts
{
    using System;

    public static class PlatformStrings
    {
        /// <summary>
        /// These are static and process-wide, so every caller shares one value. Both stay null
        /// until something assigns them.
        /// </summary>
        public static string PlatformName { get; set; }

        public static string ProductName { get; set; }

        /// <summary>The add-in's own name in the host (the MCAD add-ins set it, e.g. "CoDesigner Add-In").</summary>
        public static string FeatureName { get; set; }
    }
}
namespace Melnotro.Designer.Mechatronic
{
    using System;
    using System.Collections.Generic;
    using Melnotro.Designer.Mechatronic.Contracts;

    public interface IDesignChangesPolicy
    {
        bool DetectComponentTypeFootprintChange { get; set; }

        bool DetectComponentTypeFree3DModelChange { get; set; }

        bool DetectComponentTypePropertiesChanges { get; set; }

        bool DetectComponentLockedStateChange { get; set; }

        bool DetectCopperChanges { get; set; }

        bool DetectBoardColorChange { get; set; }

        bool DetectBoardThicknessChange { get; set; }

        bool SkipComponentsHoles { get; set; }

        /// <summary>Vias are exchanged and their changes detected (the add-ins' "build vias" setting).</summary>
        bool DetectViasChanges { get; set; }

        /// <summary>A component model the server does not recognize is kept as a free 3D body.</summary>
        bool HandleUnrecognizedModelAsFree3dBody { get; set; }

        /// <summary>Component appearance (shown/hidden, model) changes are detected (set by the MCAD add-ins).</summary>
        bool DetectComponentAppearanceChanges { get; set; }

        /// <summary>A moved board origin is detected as a change (set by the MCAD add-ins).</summary>
        bool DetectBoardOriginChange { get; set; }

        /// <summary>Components are matched by id only, not paired by their company component ids.</summary>
        bool DoNotUseCCID { get; set; }

        /// <summary>With copper changes off, the outer layers' decals are still compared (on by default).</summary>
        bool DetectDecalChanges { get; set; }

        // The following methods can't be implemented as properties.
        // Because DataChangeObjectType has no 'None' object.
        bool IsChangeEnableGet(DataChangeType changeType, DataChangeObjectType changeObjectType);

        /// <summary>
        /// Pairs with IsChangeEnableGet for the same change type and object type combination.
        /// </summary>
        void IsChangeEnableSet(DataChangeType changeType, DataChangeObjectType changeObjectType, bool enabled);

        string ChangeEnableDescriptionGet(DataChangeType changeType, DataChangeObjectType changeObjectType);

        /// <summary>
        /// Pairs with ChangeEnableDescriptionGet for the same change type and object type
        /// combination.
        /// </summary>
        void ChangeEnableDescriptionSet(DataChangeType changeType, DataChangeObjectType changeObjectType, string description);
    }
}
namespace Melnotro.Designer.Mechatronic.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /*
     * Design 3D body model semantic and certification APIs
     */

    public enum BoardBodyModelType
    {
        PNG,
        SVG,
        X_T,

        // 022's change detection compares a layer's old models by these two names: Regular for a traditional decal and
        // IdfWithCopper for a copper model. Board3dBodyModelData.ModelType() only gives PNG, SVG or X_T, and its own
        // comment says PNG and SVG are decals and only SVG is copper: the copper model is SVG, the decal that is no
        // copper is PNG.
        IdfWithCopper = SVG,
        Regular = PNG
    }
}
namespace Melnotro.Designer.Mechatronic.Contracts
{
    /*
     * Board design data structures
     */
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public enum BoardComponentPlacement
    {
        Top,
        Bottom,
        Both,
        SmtComponentTop,
        Component,

        // Other names callers use for the sides above; the same values, so a test on either name
        // matches the side. The add-ins read an area that passes through the board as these and
        // build it through the board from them (050 Bidirectional/Embedded, 053 Overlaying/Board/
        // BothLayers, 046 TopAndBottom/Adaptive); holes and cutouts are previewed through the
        // board as 053's Both, 046's Inout and 051's Unspecified (and 051's whole board as Mirror).
        TopSide = Top,
        ComponentOnTop = Top,
        OnTop = Top,
        TopLayer = Top,
        Layer_TOP = Top,
        BottomSide = Bottom,
        ComponentOnBottom = Bottom,
        OnBottom = Bottom,
        BottomLayer = Bottom,
        AllLayer = Both,
        BothLayers = Both,
        TopAndBottom = Both,
        Overlaying = Both,
        Board = Both,
        Bidirectional = Both,
        Embedded = Both,
        Adaptive = Both,
        Inout = Both,
        Unspecified = Both,
        Mirror = Both
    }
}
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public enum BoardCopperRegionType
    {
        Region,
        Pad,
    }
}
namespace Melnotro.Designer.Mechatronic.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// See 'Master Stackup.PrjPcb\Master Stackup.PcbDoc'
    /// </summary>
    public enum BoardLayerCategory
    {
        /// <summary>
        /// Instantiated by 'Electrical_InternalPlane', 'Electrical_SignalLayer', 'Dielectrical_Core' and 'Dielectrical_PrePreg'
        /// </summary>
        Physical,
        /// <summary>
        /// Instantiated by 'Dielectrical_SolderMask', 'Physical_Overlay' and 'Physical_PasteMask'
        /// </summary>
        Mechanical
    }
}
namespace Melnotro.Designer.Mechatronic.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public enum BoardLayerComponentPlacement
    {
        /// <summary>
        /// None is the default value, so an unset placement reads as None.
        /// </summary>
        None,
        BodyUp,
        BodyDown,
    }
}
namespace Melnotro.Designer.Mechatronic.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public enum BoardObjectType
    {
        Component,
        Hole,
        Cutout,
        ComponentType,
        BoardArea,
        Board,
        BoardOutline,
        DesignatorMark,
        ImportedChange,
        MechanicalLayersStack,
        None,
        Project,

        // Other names callers use for the kinds above (switches over a board object's kind); the
        // same values, so a case on either name matches the object.
        BoardComponent = Component,
        BoardHole = Hole,
        HOLE = Hole,
        Pad = Hole,
        BoardCutout = Cutout,
        CUTOUT = Cutout
    }
}
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public enum BoardUnitType
    {
        Metric,
        Imperial,
        Coord,
        Inch,

        // Other names callers use for the units above; the same values, so a switch or test on
        // either name matches the unit.
        mm = Metric,
        MM = Metric,
        // 050 passes Mm with the same height setting it passes elsewhere as MM.
        Mm = Metric,
        Mil = Imperial,
        Mils = Imperial,
        // 053 passes these for the same board lengths it passes as Mil in the same geometry (the
        // outline and holes as MILS, the board thickness, origin and Z planes as CentiMils, read
        // back as DXPUnits, copper as BoardUnit, the decal frame as Cm, a component's move as
        // Unit_Native); 046 passes DM_Mils where its other files pass Mil, and
        // MicroInch with the height setting it keeps in mils, as 051 and 053 pass it as Mil(s).
        MILS = Imperial,
        CentiMils = Imperial,
        DXPUnits = Imperial,
        BoardUnit = Imperial,
        Unit_Native = Imperial,
        Cm = Imperial,
        DM_Mils = Imperial,
        MicroInch = Imperial,
        AdCoord = Coord,
        // 046's converter names Coords for the board coordinates 046 passes as Coord; 046 passes
        // these for board coordinates too (PcbUnits with the constant its board build passes as
        // Coord, Base/Layer/Mechatronic/Int/ActiveUnit for cavity, region, preview and extrude Z).
        Coords = Coord,
        PcbUnits = Coord,
        Base = Coord,
        Layer = Coord,
        Mechatronic = Coord,
        Int = Coord,
        ActiveUnit = Coord
    }
}
namespace Melnotro.Designer.Mechatronic.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public enum DataChangeState
    {
        /// <summary>
        /// Proposed is zero, so a default or uninitialized state reads as Proposed.
        /// </summary>
        Proposed = 0,
        Accepted,
        Rejected,
    }
}
namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Detailed description of physical PCB layer at particular position of stackup.
    /// See 'Master Stackup.PrjPcb\Master Stackup.PcbDoc'
    /// </summary>
    public enum BoardLayerPhysicalCategory
    {
        Electrical_InternalPlane,
        Electrical_SignalLayer,
        Dielectrical_Ordinal,
        Dielectrical_SolderMask,
        Physical_Overlay,
        Physical_PasteMask,
    }
}
namespace Melnotro.Designer.Mechatronic.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public enum BoardLayerDielectricType
    {
        /// <summary>
        /// None is the default value, so an unset dielectric type reads as None.
        /// </summary>
        None,
        Core,
        PrePreq,
        Surface,
        Film
    }
}
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public enum BoardLayerPosition
    {
        Top,
        Internal,
        Bottom,
        // 020's name for the layers between the outer ones, which 022's export takes as Internal.
        Inner = Internal
    }
}
namespace Melnotro.Designer.Mechatronic.Contracts
{
    using System.Collections.Generic;
    using System.Linq;

    public enum BoardLayerType
    {
        /// <summary>
        /// Adequate only when 'Dielectrical_***' and <see cref="BoardLayerCategory.Physical" />.
        /// </summary>
        Dielectric,
        /// <summary>
        /// Adequate only when <see cref="BoardLayerCategory.Physical" />.
        /// </summary>
        Signal,
        InternalPlane,
        // 022's export reads the outer copper layers as Mixed and the plane layers as Plane, where
        // 054's reads Signal and InternalPlane; 020 writes Plane for its plane layers.
        Mixed = Signal,
        Plane = InternalPlane
    }
}

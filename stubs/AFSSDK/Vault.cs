// Plain stand-in for the vault service client of the older server SDK (Melnotro.Sdk.DxpAppServer.VaultClient, its
// Melnotro.Sdk.DxpAppServer.VaultServiceProxy records and release scripts, and the older projects client in
// Melnotro.Sdk.DxpAppServer.Projects), which no registry serves. Each call is a REST request to the service url the
// client is made with, sending its session (SessionID): reads are GETs of vault/<what>?query=..., changes POST the
// records as JSON; a release script is posted with the files it releases. Only what the MCAD server layer calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using Melnotro.Sdk.DxpAppServer.VaultServiceProxy;
using Newtonsoft.Json.Linq;

namespace Melnotro.Sdk.DxpAppServer.VaultServiceProxy
{
    /// <summary>The vault's description: its name and its parameter text ("Name=Value" entries).</summary>
    public class VaultInfo
    {
        public string GUID { get; set; }
        public string HRID { get; set; }
        public string Parameters { get; set; }
    }

    public class VaultFolder
    {
        public VaultFolder()
        {
        }

        public VaultFolder(string hrid, string folderTypeGuid, bool isShared)
        {
            GUID = Utils.GenerateGuid();
            HRID = hrid;
            FolderTypeGUID = folderTypeGuid;
            IsShared = isShared;
            IsActive = true;
        }

        public string GUID { get; set; }
        public string HRID { get; set; }
        public string Description { get; set; }
        public string SharedName { get; set; }
        public bool IsShared { get; set; }
        public string FolderTypeGUID { get; set; }
        public string ParentFolderGUID { get; set; }
        public int Attributes { get; set; }
        public bool IsActive { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime LastModifiedAt { get; set; }
        public string CreatedByGUID { get; set; }
        public string LastModifiedByGUID { get; set; }
        public string CreatedByName { get; set; }
        public string LastModifiedByName { get; set; }
    }

    public class VaultFolderList : List<VaultFolder>
    {
    }

    public class VaultItem
    {
        public VaultItem()
        {
        }

        public VaultItem(string hrid, string contentTypeGuid, string folderGuid, string lifeCycleDefinitionGuid, string revisionNamingSchemeGuid)
        {
            HRID = hrid;
            ContentTypeGUID = contentTypeGuid;
            FolderGUID = folderGuid;
            LifeCycleDefinitionGUID = lifeCycleDefinitionGuid;
            RevisionNamingSchemeGUID = revisionNamingSchemeGuid;
        }

        public string GUID { get; set; }
        public string HRID { get; set; }
        public string ContentTypeGUID { get; set; }
        public string FolderGUID { get; set; }
        public string LifeCycleDefinitionGUID { get; set; }
        public string RevisionNamingSchemeGUID { get; set; }
        public List<VaultItemRevision> Revisions { get; set; } = new List<VaultItemRevision>();
    }

    public class VaultItemList : List<VaultItem>
    {
    }

    public class VaultItemRevision
    {
        public VaultItemRevision()
        {
        }

        /// <summary>A new revision, with a fresh guid when asked for.</summary>
        public VaultItemRevision(bool generateGuid)
        {
            if (generateGuid)
                GUID = Utils.GenerateGuid();
        }

        public string GUID { get; set; }
        public string ItemGUID { get; set; }
        public string RevisionId { get; set; }
        public string Comment { get; set; }
        public DateTime CreatedAt { get; set; }

        /// <summary>The first revision id of the naming scheme.</summary>
        public void InitRevisionID(VaultRevisionNamingScheme scheme) => RevisionId = scheme.RevisionIds.First();

        /// <summary>The revision id that follows the previous revision's in the naming scheme.</summary>
        public void SetNextRevisionID(VaultRevisionNamingScheme scheme, VaultItemRevision previous)
        {
            var index = scheme.RevisionIds.IndexOf(previous.RevisionId);
            if (index < 0 || index + 1 >= scheme.RevisionIds.Count)
                throw new InvalidOperationException($"The naming scheme {scheme.GUID} has no revision id after '{previous.RevisionId}'.");
            RevisionId = scheme.RevisionIds[index + 1];
        }
    }

    /// <summary>Revision naming scheme: the revision ids in their order.</summary>
    public class VaultRevisionNamingScheme
    {
        public string GUID { get; set; }
        public List<string> RevisionIds { get; set; } = new List<string>();
    }

    public class VaultLifeCycleDefinition
    {
        public string GUID { get; set; }
    }

    public enum VaultRequestOption
    {
        None,
        LoadRevisions
    }

    public class VaultRequestOptions
    {
        public VaultRequestOptions()
        {
        }

        public VaultRequestOptions(VaultRequestOption option)
        {
            Option = option;
        }

        public VaultRequestOption Option { get; set; }
    }

    public class VaultItemLink
    {
        public string ParentItemGUID { get; set; }
        public string ChildItemGUID { get; set; }
    }

    public class VaultItemLinkList : List<VaultItemLink>
    {
    }

    /// <summary>Links of a released revision to the revisions it uses (their guids).</summary>
    public class VaultItemRevisionLinkList : List<string>
    {
    }

    public enum TACLUserScopeMode
    {
        aumserCurrent,
        aumserCurrentAndBelow
    }

    public class TACLEntry
    {
        public string UserScope { get; set; }
        public TACLUserScopeMode UserScopeMode { get; set; }
    }

    public class _TACLEntryList : List<TACLEntry>
    {
    }

    public enum ALU_SearchConditionOccur
    {
        aluocMUST,
        aluocSHOULD
    }

    public class ALU_SearchConditionTerm
    {
        public string Field { get; set; }
        public string Value { get; set; }
    }

    public class ALU_SearchConditionStrictQuery
    {
        public ALU_SearchConditionTerm Term { get; set; }
    }

    public class ALU_SearchConditionBooleanQueryItem
    {
        public object Item { get; set; }
        public ALU_SearchConditionOccur Occur { get; set; }
    }

    public class _ALU_SearchConditionBooleanQueryItemList : List<ALU_SearchConditionBooleanQueryItem>
    {
    }

    public class ALU_SearchConditionBooleanQuery
    {
        public _ALU_SearchConditionBooleanQueryItemList Items { get; set; }
    }

    public class ALU_RawSearchParams
    {
        public ALU_SearchConditionBooleanQuery Condition { get; set; }
        public int Offset { get; set; }
        public int PageSize { get; set; }
    }

    public class ALU_SearchItem
    {
        /// <summary>"Name=Value" parameter entries of the found item.</summary>
        public List<string> Parameters { get; set; } = new List<string>();
    }

    public class ALU_RawSearchResult
    {
        public bool Success { get; set; }
        public List<ALU_SearchItem> SearchItems { get; set; } = new List<ALU_SearchItem>();
    }
}

namespace Melnotro.Sdk.DxpAppServer
{
    public static class Utils
    {
        /// <summary>A new guid in the vault's form (upper case, with dashes).</summary>
        public static string GenerateGuid() => Guid.NewGuid().ToString().ToUpperInvariant();
    }

    /// <summary>A release script: atomic command groups the vault runs in order.</summary>
    public class VaultScript
    {
        public List<AtomicCommandGroup> CommandGroups { get; } = new List<AtomicCommandGroup>();

        public AtomicCommandGroup AddCommandGroup(string name)
        {
            var group = new AtomicCommandGroup { Name = name };
            CommandGroups.Add(group);
            return group;
        }
    }

    public class AtomicCommandGroup
    {
        public string Name { get; set; }
        public List<ScriptCommand> Commands { get; } = new List<ScriptCommand>();

        public ScriptCommandAddItem CreateCommandAddItem() => Add(new ScriptCommandAddItem());
        public ScriptCommandAddRevision CreateCommandAddRevision() => Add(new ScriptCommandAddRevision());
        public ScriptCommandReleaseItemRevision CreateCommandReleaseItemRevision() => Add(new ScriptCommandReleaseItemRevision());

        private T Add<T>(T command) where T : ScriptCommand
        {
            Commands.Add(command);
            return command;
        }
    }

    public abstract class ScriptCommand
    {
        public string Command => GetType().Name;
    }

    public class ScriptCommandAddItem : ScriptCommand
    {
        public List<VaultItem> Items { get; } = new List<VaultItem>();
        public void AddItem(VaultItem item) => Items.Add(item);
    }

    public class ScriptCommandAddRevision : ScriptCommand
    {
        public List<VaultItemRevision> Revisions { get; } = new List<VaultItemRevision>();
        public void AddRevision(VaultItemRevision revision) => Revisions.Add(revision);
    }

    public class ScriptCommandReleaseItemRevision : ScriptCommand
    {
        public VaultItemRevision Revision { get; private set; }
        public VaultItemRevisionLinkList Links { get; private set; }
        public string FilePath { get; private set; }

        public void AddReleaseItem(VaultItemRevision revision, VaultItemRevisionLinkList links, string filePath)
        {
            Revision = revision;
            Links = links;
            FilePath = filePath;
        }
    }

    public class AtomicGroupResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }

    public class ScriptExecuteResult
    {
        public bool Success { get; set; }
        public List<AtomicGroupResult> AtomicGroupResults { get; set; } = new List<AtomicGroupResult>();
    }

    public class VaultClient : Melnotro.Rest.Http.RestHttpClient
    {
        public VaultClient(string serviceUrl) : base(serviceUrl, "1.0")
        {
        }

        public string SessionID { get; set; }

        public VaultInfo GetVaultInfo() => Get<VaultInfo>("vault/info");

        public VaultFolderList GetFolders(string query) => Get<VaultFolderList>("vault/folders", query);
        public VaultFolderList GetAllFolders() => Get<VaultFolderList>("vault/folders");
        public void AddFolder(VaultFolder folder) => Post<object>("vault/folders", JObject.FromObject(folder));

        public VaultItemList GetItems(string query, VaultRequestOptions options) =>
            Get<VaultItemList>("vault/items", query, "&options=" + options.Option);
        public VaultItemRevision GetItemRevisionByGuid(string guid) => Get<VaultItemRevision>("vault/revisions/" + Uri.EscapeDataString(guid));
        public VaultItemLinkList GetItemLinks(string query, VaultRequestOptions options) =>
            Get<VaultItemLinkList>("vault/links", query, "&options=" + options.Option);

        public string GetItemRevisionDownloadUrl(string revisionGuid) =>
            Get<string>("vault/revisions/" + Uri.EscapeDataString(revisionGuid) + "/downloadurl");
        public List<string> GetItemRevisionDownloadUrls(List<string> revisionGuids) =>
            Post<List<string>>("vault/revisions/downloadurls", JArray.FromObject(revisionGuids));

        public VaultRevisionNamingScheme GetNamingSchemeByContentType(string contentTypeGuid) =>
            Get<VaultRevisionNamingScheme>("vault/contenttypes/" + Uri.EscapeDataString(contentTypeGuid) + "/namingscheme");
        public VaultLifeCycleDefinition GetLifeCycleDefinitionByContentType(string contentTypeGuid) =>
            Get<VaultLifeCycleDefinition>("vault/contenttypes/" + Uri.EscapeDataString(contentTypeGuid) + "/lifecycle");

        /// <summary>Fills the list with the ACL entries of the object.</summary>
        public void GetACLEntries(string objectGuid, _TACLEntryList entries) =>
            entries.AddRange(Get<List<TACLEntry>>("vault/acl/" + Uri.EscapeDataString(objectGuid)) ?? new List<TACLEntry>());

        public bool SetACLEntries(string objectGuid, string objectType, bool replace, _TACLEntryList entries, bool applyToChildren, bool notify, out string error)
        {
            var body = new JObject { ["ObjectType"] = objectType, ["Replace"] = replace, ["ApplyToChildren"] = applyToChildren, ["Notify"] = notify, ["Entries"] = JArray.FromObject(entries) };
            error = Post<string>("vault/acl/" + Uri.EscapeDataString(objectGuid), body);
            return string.IsNullOrEmpty(error);
        }

        public ALU_RawSearchResult ALU_RawSearchVault(ALU_RawSearchParams searchParams) =>
            Post<ALU_RawSearchResult>("vault/search", JObject.FromObject(searchParams));

        /// <summary>Posts the script (as JSON) with each released file as a part named by its revision guid.</summary>
        public ScriptExecuteResult ExecuteScript(VaultScript script)
        {
            var message = BuildPostRequestMessage("vault/scripts", SessionID);
            var content = new MultipartFormDataContent { { new StringContent(JObject.FromObject(script).ToString()), "script" } };
            var releases = script.CommandGroups.SelectMany(g => g.Commands).OfType<ScriptCommandReleaseItemRevision>().ToList();
            foreach (var release in releases)
                content.Add(new ByteArrayContent(File.ReadAllBytes(release.FilePath)), release.Revision.GUID, Path.GetFileName(release.FilePath));
            message.Content = content;
            return ExecuteHttpCallAsync<ScriptExecuteResult>(message).GetAwaiter().GetResult();
        }

        private T Get<T>(string path, string query = null, string more = "") =>
            ExecuteHttpCallAsync<T>(BuildGetRequestMessage(path + (query == null ? "?" : "?query=" + Uri.EscapeDataString(query)) + more, SessionID))
                .GetAwaiter().GetResult();

        private T Post<T>(string path, JToken body) =>
            ExecuteHttpCallAsync<T>(BuildPostRequestMessage(path, SessionID, body)).GetAwaiter().GetResult();
    }
}

namespace Melnotro.Sdk.DxpAppServer.ProjectsProxy
{
    public class ArrayOfString : List<string>
    {
    }
}

namespace Melnotro.Sdk.DxpAppServer.Projects
{
    /// <summary>A project's preview image.</summary>
    public class PreviewFile
    {
        public byte[] Data { get; set; }
    }

    /// <summary>The older SDK's name for a project record of the projects service (050 creates projects with it).</summary>
    public class Project : Melnotro.AFSSDK.Projects.Project
    {
    }

    /// <summary>The older SDK's projects client: the same projects service client, with preview and guid lookups.</summary>
    public class ProjectsClient : Melnotro.AFSSDK.Projects.ProjectsClient
    {
        public ProjectsClient(string serviceUrl) : base(serviceUrl)
        {
        }

        public PreviewFile GetWIPPreviewFile(string projectGuid, string revision) =>
            new PreviewFile
            {
                Data = ExecuteHttpCallAsync<byte[]>(BuildGetRequestMessage("projects/" + Uri.EscapeDataString(projectGuid) + "/wip/preview?revision=" + Uri.EscapeDataString(revision ?? ""), SessionID))
                    .GetAwaiter().GetResult()
            };

        public List<Melnotro.AFSSDK.Projects.Project> GetProjectsByGuids(string sessionId, ProjectsProxy.ArrayOfString guids) =>
            ExecuteHttpCallAsync<List<Melnotro.AFSSDK.Projects.Project>>(BuildPostRequestMessage("projects/byguids", sessionId, JArray.FromObject(guids)))
                .GetAwaiter().GetResult();
    }
}

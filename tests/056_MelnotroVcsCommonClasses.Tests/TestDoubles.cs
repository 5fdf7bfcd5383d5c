using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DXP;
using Melnotro.Vcs.Common.Classes;
using PcbHost;

namespace Melnotro.Vcs.Common.Classes.Tests
{
    /// <summary>The host's options file, held in memory: values by section and key, as text.</summary>
    internal sealed class OptionsFile : IOptionsReader, IOptionsWriter
    {
        /// <summary>
        /// Public so a test can seed or inspect the raw text directly; both levels use the default
        /// ordinal comparer, so "Options" and "options" are different sections.
        /// </summary>
        public readonly Dictionary<string, Dictionary<string, string>> Sections = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Creates a missing section on demand; ReadSection also calls this, so listing an absent
        /// section leaves an empty one behind and SectionExists then returns true.
        /// </summary>
        private Dictionary<string, string> Section(string name)
        {
            if (!Sections.TryGetValue(name, out var section))
                Sections[name] = section = new Dictionary<string, string>();
            return section;
        }

        /// <summary>
        /// Never creates anything: null when either the section or the key is missing, which makes
        /// each reader fall back to its default.
        /// </summary>
        public string Value(string section, string key)
            => Sections.TryGetValue(section, out var s) && s.TryGetValue(key, out var v) ? v : null;

        /// <summary>
        /// Only the exact text "1" reads as true; a stored "0", "true" or anything else reads
        /// false, and the default is used only when no value is stored.
        /// </summary>
        public bool ReadBoolean(string s, string k, bool d) => Value(s, k) is string v ? v == "1" : d;
        /// <summary>
        /// Parses with invariant culture, so the "1.5" that WriteDouble stores reads back as 1.5;
        /// stored text that is not a number throws FormatException instead of returning the
        /// default.
        /// </summary>
        public double ReadDouble(string s, string k, double d) => Value(s, k) is string v ? double.Parse(v, CultureInfo.InvariantCulture) : d;
        public int ReadInteger(string s, string k, int d) => Value(s, k) is string v ? int.Parse(v, CultureInfo.InvariantCulture) : d;
        public string ReadString(string s, string k, string d) => Value(s, k) ?? d;
        /// <summary>
        /// Key names joined by Environment.NewLine in the dictionary's enumeration order; an empty
        /// or new section gives the empty string.
        /// </summary>
        public string ReadSection(string s) => string.Join(Environment.NewLine, Section(s).Keys);
        public bool SectionExists(string s) => Sections.ContainsKey(s);
        public bool ValueExists(string s, string k) => Value(s, k) != null;

        /// <summary>
        /// Removing a section that does not exist does nothing.
        /// </summary>
        public void EraseSection(string s) => Sections.Remove(s);
        /// <summary>
        /// Each writer overwrites any earlier value under the same key.
        /// </summary>
        public void WriteBoolean(string s, string k, bool v) => Section(s)[k] = v ? "1" : "0";
        public void WriteDouble(string s, string k, double v) => Section(s)[k] = v.ToString(CultureInfo.InvariantCulture);
        public void WriteInteger(string s, string k, int v) => Section(s)[k] = v.ToString(CultureInfo.InvariantCulture);
        public void WriteString(string s, string k, string v) => Section(s)[k] = v;
        /// <summary>
        /// Nothing to do, since every write already lands in Sections.
        /// </summary>
        public void Flush() { }
    }

    /// <summary>A provider's repository connection: only the two steps the base leaves open, which these tests do not reach.</summary>
    internal sealed class TestVault : AbstractVcsDesignVault
    {
        /// <summary>
        /// Defaults to ptSVN so tests that do not care about the provider can omit it.
        /// </summary>
        public TestVault(TProviderType providerType = TProviderType.ptSVN) : base(providerType) { }

        /// <summary>
        /// Returns the same instance so a vault can be built and configured in one expression; the
        /// create kind and repository type are passed to the setters as their integer values.
        /// </summary>
        public TestVault With(string name, TCreateKind kind, TRepositoryType type, string workingCopy = @"C:\Work", string guid = "")
        {
            SetName(name);
            SetCreateKindKind((int)kind);
            SetRepositoryType((int)type);
            SetDefaultWorkingCopy(workingCopy);
            SetManagedRepositoryGUID(guid);
            return this;
        }

        /// <summary>
        /// Throws, so any test that reaches an import fails with NotSupportedException.
        /// </summary>
        protected override string ImportImpl(IVcsProject vcsProject, string path, string localPath, IVcsFileNames fileNames, string comment)
            => throw new NotSupportedException();

        /// <summary>
        /// Throws like ImportImpl.
        /// </summary>
        protected override void InitializeImpl(IVcsProject vcsProject, string path, string localPath)
            => throw new NotSupportedException();
    }

    internal sealed class TestPreferences : AbstractVcsPreferences
    {
        /// <summary>
        /// Each call returns a fresh ptSVN vault with none of the With values set.
        /// </summary>
        protected override IVcsDesignVault CreateDesignVault() => new TestVault();
        /// <summary>
        /// Loading and saving through the ini file throw, so these preferences live only in memory.
        /// </summary>
        public override void LoadFromIni() => throw new NotSupportedException();
        public override void SaveToIni() => throw new NotSupportedException();
    }

    /// <summary>The workspace server as the host's EDMSInterface.dll hands it out (published through stubs/EdmsHost).</summary>
    internal sealed class SignedInServer : HostObject
    {
        private readonly SignedInUser user;
        public SignedInServer(SignedInUser user) { this.user = user; }
        /// <summary>
        /// The one interface this object is listed as answering to.
        /// </summary>
        protected override Type[] Interfaces => new[] { typeof(IEDMS_DXPServerManager) };
        /// <summary>
        /// Always reports connected and hands back the user given to the constructor.
        /// </summary>
        public bool IsConnected() => true;
        public object Internal_GetUserInfo() => user;
    }

    internal sealed class SignedInUser : HostObject
    {
        /// <summary>
        /// Returned unchanged by the four getters below.
        /// </summary>
        private readonly string name, password, guid, domain;
        public SignedInUser(string name, string password, string guid, string domain)
        {
            this.name = name; this.password = password; this.guid = guid; this.domain = domain;
        }
        protected override Type[] Interfaces => new[] { typeof(IEDMS_DXPServerUserInfo) };
        public string GetUserName() => name;
        public string GetPassword() => password;
        public string GetGUID() => guid;
        public string GetDomain() => domain;
    }

    internal static class Names
    {
        /// <summary>
        /// Adds the names in argument order; with no arguments the list is empty.
        /// </summary>
        public static VcsFileNames Of(params string[] names)
        {
            var list = new VcsFileNames();
            foreach (string name in names) list.Add(name);
            return list;
        }

        /// <summary>
        /// Reads GetCount once, then GetItems for each index from 0 to count minus 1, so the array
        /// follows the list's index order.
        /// </summary>
        public static string[] Items(IVcsFileNames list)
            => Enumerable.Range(0, list.GetCount()).Select(list.GetItems).ToArray();
    }
}

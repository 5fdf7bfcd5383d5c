// Plain stand-in for the host's options manager (IOptionsManager): each server module's options, kept in memory for the
// session, read and written by section and key through the reader and writer the manager hands out. Only what
// plug-ins call (028's platform settings: strings and booleans).
using System;
using System.Collections.Generic;
using DXP;

namespace PcbHost
{
    public sealed class HostOptions : HostObject
    {
        /// <summary>"server/section/key" to the stored text.</summary>
        public Dictionary<string, string> Values { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        protected override Type[] Interfaces => new[] { typeof(IOptionsManager) };

        public object Internal_GetOptionsReader(string serverName, string oldSettingsPath) => new Options(this, serverName).Proxy;
        public object Internal_GetOptionsWriter(string serverName) => new Options(this, serverName).Proxy;

        private sealed class Options : HostObject
        {
            private readonly HostOptions owner;
            private readonly string server;

            public Options(HostOptions owner, string server) { this.owner = owner; this.server = server; }

            protected override Type[] Interfaces => new[] { typeof(IOptionsReader), typeof(IOptionsWriter) };

            private string Key(string section, string key) => server + "/" + section + "/" + key;

            public string ReadString(string section, string key, string defaultValue) =>
                owner.Values.TryGetValue(Key(section, key), out var value) ? value : defaultValue;
            public bool ReadBoolean(string section, string key, bool defaultValue) =>
                owner.Values.TryGetValue(Key(section, key), out var value) ? bool.Parse(value) : defaultValue;
            public void WriteString(string section, string key, string value) => owner.Values[Key(section, key)] = value;
            public void WriteBoolean(string section, string key, bool value) => owner.Values[Key(section, key)] = value.ToString();
        }
    }
}

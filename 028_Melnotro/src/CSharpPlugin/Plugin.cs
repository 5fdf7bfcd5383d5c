/*
 * Turns the host's plugin call into a new MechatronicModule, and runs "key=value|key=value"
 * command strings against an IUserActionsService. AutoCommands parses the string once in its
 * constructor. Process then sends every pair except "command", plus autonomous=true, to the push,
 * pull or apply action the command names. It returns the parameters flattened back into the same
 * pipe format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DXP;
using Melnotro.Designer.Mechatronic.Core.Interfaces;

namespace CSharpPlugin
{
    public class PluginFactory
    {
        /// <summary>
        /// The host's IClient is passed straight into the module's constructor, and the module is
        /// returned as a plain object.
        /// </summary>
        public object InvokePluginFactory(IClient instance)
        {
            return new Melnotro.Designer.Mechatronic.SWPCB.MechatronicModule(instance);
        }
    }
}

namespace Melnotro.Designer.Mechatronic.SWPCB
{
    class AutoCommands
    {
        /// <summary>
        /// Keys are lowercased when parsed and values are kept as given, so lookups must use
        /// lowercase keys such as "command".
        /// </summary>
        Dictionary<string, string> commands;
        public AutoCommands(string cmdParams, IUserActionsService userActionsService)
        {
            _userActionsService = userActionsService;
            commands = new Dictionary<string, string>();
            // For example, "Command=Push|Path=x" gives {command: Push, path: x}.
            var cmdsList = cmdParams.Split('|');
            foreach (var cl in cmdsList)
            {
                var pair = cl.Split('=');
                // Segments without '=' are dropped, and "a=b=c" keeps only b. A key that repeats
                // after lowercasing makes Add throw ArgumentException.
                if (pair.Length > 1)
                    commands.Add(pair[0].ToLower(), pair[1]);
            }
        }

        Dictionary<string, string> GetParameters()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (var c in commands.Where(c => !c.Key.Equals("command")))
            {
                result.Add(c.Key, c.Value);
            }

            // Added after copying, so an input that already holds an "autonomous" key makes this
            // Add throw.
            result.Add("autonomous", "true");
            return result;
        }

        string DictionaryAsParamString(Dictionary<string, string> d)
        {
            string result = "";
            foreach (var c in d.Where(c => !c.Key.Equals("command")))
            {
                // Each pair gets a leading '|', so {path: x} becomes "|path=x", and an empty
                // dictionary yields "".
                result += $"|{c.Key}={c.Value}";
            }
            return result;
        }

        bool GetBoolValue(string key,bool def = false)
        {
            if (commands.ContainsKey(key))
                return commands[key].Equals("true");
            return def;
        }

        IUserActionsService _userActionsService = null;

        public string Process()
        {
            // Without a service, no command is run and the caller gets null.
            if (_userActionsService != null)
            {
                UserActionsData userActionsData = new UserActionsData { Parameters = GetParameters() };
                // The input must contain a command pair; the indexer throws KeyNotFoundException
                // otherwise.
                string command = commands["command"];
                switch (command.ToLower())
                {
                    case "push":
                        _userActionsService.ExportToTestFiles(userActionsData);
                        break;
                    case "pull":
                        _userActionsService.CheckoutFromTestFiles(userActionsData);
                        break;
                    case "apply":
                        _userActionsService.ApplyChangesFromTestFiles(userActionsData);
                        break;
                    default:
                        userActionsData.Parameters.Add("result", "unknown command [" + command + "]");
                        break;
                }

                // The string reflects Parameters after the action runs, for example
                // "|path=x|autonomous=true".
                return DictionaryAsParamString(userActionsData.Parameters);
            }

            return null;
        }
    }
}

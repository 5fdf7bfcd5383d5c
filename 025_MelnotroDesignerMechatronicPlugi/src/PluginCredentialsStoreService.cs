/*
 * Saves and loads server connection parameters as an XML document. The whole document is encrypted
 * through ISecurityService and kept in a fixed file under the user's local application data
 * folder. The class is exported for MEF as ICredentialsStoreService and gets its services by field
 * import, so it works only after composition. SaveCredentials writes one element per setting and
 * overwrites the file; LoadCredentials decrypts and parses it, using defaults for missing or
 * unreadable elements. Password and refresh token are kept only when SavePassword is true.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Linq;
using NLog;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    [Export(typeof(ICredentialsStoreService))]
    internal class PluginCredentialsStoreService : ICredentialsStoreService
    {
        /// <summary>
        /// These element names are the saved file's format; if one is renamed, values saved under
        /// the old name read back as defaults.
        /// </summary>
        private const string RootElementName = "Params";
        private const string ServerElementName = "Server";
        private const string LoginElementName = "Login";
        private const string PwdElementName = "Pwd";
        private const string SavePasswordElementName = "SavePassword";
        private const string CustomServerElementName = "CustomsServer";
        private const string WSIndexElementName = "WSIndex";
        private const string LastWorkspaceIdElementName = "LastWorkspaceId";
        private const string ConnectionTypeName = "ConnectionType";
        private const string IsPersonalConnection = "IsPersonalConnection";
        private const string RefreshTokenElementName = "RefreshToken";

        [Import]
        private ISecurityService securityService;

        [Import]
        private IErrorHandlingService errorHandlingService;

        private string fileName = "";

        public PluginCredentialsStoreService()
        {
        }

        /// <summary>
        /// The path is built on first use and cached in fileName.
        /// </summary>
        private string FilePath
        {
            get
            {
                if (string.IsNullOrEmpty(fileName))
                {
                    fileName = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                        "Melnotro",
                        "Melnotro PCBWorks Collaboration for Solidworks",
                        "Srv.Params");
                }
                return fileName;
            }
        }

        /// <summary>
        /// Missing elements and text that bool.TryParse rejects read as false. Parsing ignores
        /// case, so the "True" written by SaveCredentials reads back.
        /// </summary>
        private bool ReadBoolElem(XElement root, string name)
        {
            var el = root.Element(name);
            if (el != null && bool.TryParse(el.Value, out bool val))
            {
                return val;
            }
            return false;
        }

        /// <summary>
        /// Missing, empty or unparsable values fall back to LegacyDataCenter.
        /// </summary>
        private AuthenticationTypes ReadConnectionType(XElement root)
        {
            string value = root.Element(ConnectionTypeName)?.Value;
            if (string.IsNullOrEmpty(value))
            {
                return AuthenticationTypes.LegacyDataCenter;
            }

            if (Enum.TryParse<AuthenticationTypes>(value, out AuthenticationTypes parsed))
            {
                return parsed;
            }

            return AuthenticationTypes.LegacyDataCenter;
        }

        /// <summary>
        /// Returns null when the file is absent, when there is no Server element, or when
        /// decryption or parsing throws; that exception is logged as a warning. The file is read
        /// before the try block, so errors while reading it reach the caller.
        /// </summary>
        private ServerConnectionParameters LoadCredentialsFrom(string filePath, bool secure)
        {
            if (!HasSavedCredentialsFrom(filePath))
            {
                return null;
            }

            var savedParams = new ServerConnectionParameters();

            string data = null;
            using (var reader = new StreamReader(filePath))
            {
                data = reader.ReadToEnd();
            }

            try
            {
                string dataValue = secure
                ? securityService.ToInsecureString(securityService.DecryptString(data))
                : data;

                XElement root = XElement.Parse(dataValue);

                var serverEl = root.Element(ServerElementName);
                // Without a Server element the whole load returns null, even if other settings are
                // present.
                if (serverEl == null) return null;

                savedParams.Address = serverEl.Value;
                savedParams.Login = root.Element(LoginElementName)?.Value;

                var pwdEl = root.Element(PwdElementName);
                savedParams.Password = securityService.ToSecureString(pwdEl != null ? pwdEl.Value : "");

                savedParams.SavePassword = ReadBoolElem(root, SavePasswordElementName);
                savedParams.CustomServer = ReadBoolElem(root, CustomServerElementName);
                // The value stays -1 when WSIndex is missing or not an integer.
                // SelectWorkspaceIndex treats -1 as out of range and picks the default workspace.
                savedParams.WorkspaceIndex = -1;
                savedParams.ConnectionType = ReadConnectionType(root);
                savedParams.RefreshToken = root.Element(RefreshTokenElementName)?.Value;

                var wsIndexEl = root.Element(WSIndexElementName);

                savedParams.IsPersonal = ReadBoolElem(root, IsPersonalConnection);
                // A null LastWorkspaceId is saved as an empty element and reads back as an empty
                // string, which ResolveRememberedWorkspace treats as no id.
                savedParams.LastWorkspaceId = root.Element(LastWorkspaceIdElementName)?.Value;

                if (wsIndexEl != null && int.TryParse(wsIndexEl.Value, out int wsIndex))
                {
                    savedParams.WorkspaceIndex = wsIndex;
                }

                return savedParams;
            }
            catch (Exception ex)
            {
                errorHandlingService.Logger.Warn(ex, $"Failed to load login information due to '{ex.Message}'");
                return null;
            }
        }

        /// <summary>
        /// Checks only that the file exists, not that it can be decrypted or parsed.
        /// </summary>
        public bool HasSavedCredentialsFrom(string filePath)
        {
            return File.Exists(filePath);
        }

        public void SaveCredentials(ServerConnectionParameters argParams)
        {
            string directory = Path.GetDirectoryName(FilePath);
            // The folder is created first because the StreamWriter below does not create missing
            // directories.
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            var root = new XElement(RootElementName);

            root.Add(new XElement(ServerElementName, argParams.Address));
            root.Add(new XElement(LoginElementName, argParams.Login));
            // The password goes into the XML as a normal string only when SavePassword is set and
            // a password exists; otherwise the element is empty.
            root.Add(new XElement(
                PwdElementName,
                argParams.SavePassword && argParams.Password != null
                    ? securityService.ToInsecureString(argParams.Password)
                    : ""));

            root.Add(new XElement(SavePasswordElementName, argParams.SavePassword.ToString()));
            root.Add(new XElement(CustomServerElementName, argParams.CustomServer.ToString()));
            root.Add(new XElement(WSIndexElementName, argParams.WorkspaceIndex.ToString()));
            root.Add(new XElement(LastWorkspaceIdElementName, argParams.LastWorkspaceId ?? string.Empty));
            root.Add(new XElement(ConnectionTypeName, argParams.ConnectionType.ToString()));
            // The refresh token follows the same SavePassword rule, and a null token is written as
            // empty.
            root.Add(new XElement(
                RefreshTokenElementName,
                argParams.SavePassword ? argParams.RefreshToken ?? string.Empty : string.Empty));

            root.Add(new XElement(IsPersonalConnection, argParams.IsPersonal.ToString()));

            // Encrypting the whole XML here matches the decrypt step that LoadCredentialsFrom runs
            // when secure is true.
            string encryptedData = this.securityService.EncryptString(
                this.securityService.ToSecureString(root.ToString()));

            using (StreamWriter sw = new StreamWriter(FilePath, append: false))
            {
                sw.Write(encryptedData);
            }
        }

        public ServerConnectionParameters LoadCredentials()
        {
            // Always reads the encrypted default file, so the unencrypted branch of
            // LoadCredentialsFrom is not used from here.
            return LoadCredentialsFrom(FilePath, true);
        }

        public bool HasSavedCredentials()
        {
            return HasSavedCredentialsFrom(FilePath);
        }
    }
}

/*
 * Persists one set of server login parameters to a per-user file under local application data. The
 * file holds an XML element tree encrypted as a whole through the imported security service.
 * SaveCredentials builds the tree and overwrites the file. LoadCredentials decrypts, parses and
 * maps it back, filling defaults for absent or unreadable elements, and returns null when the file
 * or its Server element is missing or when decryption or parsing fails. Saving and loading share
 * the element name constants, so renaming one makes existing files lose that value on load.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Linq;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    [Export(typeof(ICredentialsStoreService))]
    class PluginCredentialsStoreService : ICredentialsStoreService
    {
        const string RootElementName = "Params";
        const string ServerElementName = "Server";
        const string LoginElementName = "Login";
        const string PwdElementName = "Pwd";
        const string SavePasswordElementName = "SavePassword";
        const string CustomServerElementName = "CustomsServer";
        const string WSIndexElementName = "WSIndex";
        const string LastWorkspaceIdElementName = "LastWorkspaceId";
        const string ConnectionTypeName = "ConnectionType";
        const string IsPersonalConnection = "IsPersonalConnection";
        const string RefreshTokenElementName = "RefreshToken";

        /// <summary>
        /// Cached path, built once on first FilePath access; an empty string means it is not yet
        /// computed.
        /// </summary>
        string fileName = "";

        /// <summary>
        /// Both services are filled in by MEF composition after construction, so the store must
        /// come from the container before any save or load.
        /// </summary>
        [Import]
        ISecurityService securityService = null;

        [Import]
        IErrorHandlingService errorHandlingService = null;

        string FilePath
        {
            get
            {
                if (string.IsNullOrEmpty(fileName))
                {
                    fileName = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                        "Melnotro",
                        string.Format("Melnotro {0} {1} Storage", PlatformStrings.PlatformName, PlatformStrings.FeatureName),
                        string.Format("Srv.Params"));
                }
                return fileName;
            }
        }

    

        /// <summary>
        /// A missing element and text that bool.TryParse rejects both read as false, so a damaged
        /// flag comes back turned off.
        /// </summary>
        bool ReadBoolElem(XElement root, string name)
        {
            var elem = root.Element(name);
            if (elem != null)
                if (bool.TryParse(elem.Value, out bool x))
                    return x;
            return false;
        }

        /// <summary>
        /// Absent, empty or unrecognised text yields Undefined rather than throwing. This
        /// Enum.TryParse overload is case-sensitive and also accepts numeric text.
        /// </summary>
        AuthenticationTypes ReadConnectionType(XElement root)
        {
            string val = root.Element(ConnectionTypeName)?.Value;

            if (string.IsNullOrEmpty(val))
                return AuthenticationTypes.Undefined;

            if (Enum.TryParse(val, out AuthenticationTypes res))
                return res;

            return AuthenticationTypes.Undefined;
        }

        /// <summary>
        /// The secure flag chooses between decrypting the content first and parsing it as plain
        /// XML. The file is read outside the try, so only decryption, parsing and mapping errors
        /// are logged and turned into null.
        /// </summary>
        ServerConnectionParameters LoadCredentialsFrom(string filePath, bool secure)
        {
            if (!HasSavedCredentialsFrom(filePath))
                return null;
            ServerConnectionParameters result = new ServerConnectionParameters();
            string content = null;
            using (StreamReader streamReader = new StreamReader(filePath))
            {
                content = streamReader.ReadToEnd();
            }
            try
            {
                XElement xml = XElement.Parse(secure ? securityService.ToInsecureString(securityService.DecryptString(content)) : content);
                var elem = xml.Element(ServerElementName);
                if (elem == null)
                    return null;
                result.Address = elem.Value;
                result.Login = xml.Element(LoginElementName)?.Value;
                XElement pwXml = xml.Element(PwdElementName);
                // A missing Pwd element gives an empty secure string, not null.
                result.Password = securityService.ToSecureString(pwXml != null ? pwXml.Value : "");
                result.SavePassword = ReadBoolElem(xml, SavePasswordElementName);
                result.CustomServer = ReadBoolElem(xml, CustomServerElementName);
                // -1 is the default when WSIndex is missing or not an integer. For example, text
                // "abc" leaves it at -1, while "2" sets 2.
                result.WorkspaceIndex = -1;
                result.ConnectionType = ReadConnectionType(xml);
                result.RefreshToken = xml.Element(RefreshTokenElementName)?.Value;
                var wsIndexElem = xml.Element(WSIndexElementName);
                var isPersonalElem = ReadBoolElem(xml, IsPersonalConnection);
                result.IsPersonal = isPersonalElem;
                result.LastWorkspaceId = xml.Element(LastWorkspaceIdElementName)?.Value;
                if (wsIndexElem != null)
                {
                    if (int.TryParse(wsIndexElem.Value, out int ind))
                        result.WorkspaceIndex = ind;
                }
                return result;
            }
            catch (Exception ex)
            {
                errorHandlingService.Logger.Warn(ex, "Failed to load login information due to '" + ex.Message + "'");
                return null;
            }
        }

        public bool HasSavedCredentialsFrom(string filePath)
        {
            return File.Exists(filePath);
        }

        public void SaveCredentials(ServerConnectionParameters argParams)
        {
            var directory = Path.GetDirectoryName(FilePath);
            if(!Directory.Exists(directory))
                Directory.CreateDirectory(directory);

            XElement root = new XElement(RootElementName);

            root.Add(new XElement(ServerElementName, argParams.Address));
            root.Add(new XElement(LoginElementName, argParams.Login));
            // The password is written only when SavePassword is set and a password exists.
            // Otherwise the element holds empty text, which loads back as an empty password.
            root.Add(new XElement(PwdElementName, (argParams.SavePassword && argParams.Password != null) ? securityService.ToInsecureString(argParams.Password) : ""));
            root.Add(new XElement(SavePasswordElementName, argParams.SavePassword.ToString()));
            root.Add(new XElement(CustomServerElementName, argParams.CustomServer.ToString()));
            root.Add(new XElement(WSIndexElementName, argParams.WorkspaceIndex.ToString()));
            root.Add(new XElement(LastWorkspaceIdElementName, argParams.LastWorkspaceId ?? string.Empty));
            root.Add(new XElement(ConnectionTypeName, argParams.ConnectionType.ToString()));
            // Like the password, the refresh token is kept only with SavePassword, so clearing
            // SavePassword also drops the stored token.
            root.Add(new XElement(RefreshTokenElementName, argParams.SavePassword ? (argParams.RefreshToken ?? string.Empty) : string.Empty));
            root.Add(new XElement(IsPersonalConnection, argParams.IsPersonal.ToString()));

            // The whole XML text is encrypted, and the writer opens with append set to false, so
            // each save replaces the previous file entirely.
            string result = securityService.EncryptString(securityService.ToSecureString(root.ToString()));
            using (StreamWriter streamWriter = new StreamWriter(FilePath, false))
            {
                streamWriter.Write(result);
            }
        }

        /// <summary>
        /// Reads the encrypted form that SaveCredentials writes.
        /// </summary>
        public ServerConnectionParameters LoadCredentials()
        {
            return LoadCredentialsFrom(FilePath, true);
        }

        public bool HasSavedCredentials()
        {
            return HasSavedCredentialsFrom(FilePath);
        }
    }
}

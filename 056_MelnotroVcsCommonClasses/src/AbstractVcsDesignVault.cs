/*
 * Provides the shared base for a version-control design vault: a set of repository settings
 * exposed to a COM host through dispatch IDs. These settings are name, address, credentials,
 * default working copy, create kind, repository type and managed repository GUID. Each public COM
 * method casts its Object arguments to the typed interface and forwards to a protected ...Impl
 * method that subclasses may override; ImportImpl and InitializeImpl must be supplied by them.
 * Settings round-trip through an options reader and writer under keys built from section name,
 * field tag and suffix. For automatically created internal repositories, the user name and
 * password come from the server user info instead of the stored fields.
 */
using System;
using DXP;
using EDP;
using System.Windows;
using System.Runtime.InteropServices;

namespace Melnotro.Vcs.Common.Classes
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public abstract class AbstractVcsDesignVault : SupportService, IVcsDesignVault
    {
        #region Actual attributes
        /// <summary>
        /// Set only by the constructor. It is neither read from nor written to the options file,
        /// and CopyTo leaves the target's own value, but it takes part in IsEqual and in the
        /// provider lookup.
        /// </summary>
        private TProviderType providerType;
        private String name;
        /// <summary>
        /// Starts true. It is not persisted by SaveToIni or LoadFromIni; it is only carried by
        /// CopyTo and compared in IsEqual.
        /// </summary>
        private Boolean activated;
        private String repositoryAddress;
        private String userName; // !!! Sharing site only
        private String password; // !!! Sharing site only
        private String defaultWorkingCopy;
        private TCreateKind createKind; // !!! WIP-Sharing site only
        private TRepositoryType repositoryType;  // !!! WIP-Sharing site only
        private String managedRepositoryGUID;  // !!! WIP-Sharing site only
        #endregion

        #region Private methoden
        /// <summary>
        /// Fetched once in the constructor and may be null, in which case the credential lookup
        /// yields empty strings.
        /// </summary>
        protected IEDMS_DXPServerManager DxpServerManager { get; private set; }

        /// <summary>
        /// Returns false with both outputs left as "" when there is no server manager or no user
        /// info. When the user info carries a domain, the password output receives the user's GUID
        /// instead of the password value.
        /// </summary>
        private Boolean GetDXPAppsCredentials(out String userName, out String password)
        {
            Boolean result = false;
            userName = String.Empty;
            password = String.Empty;

            if (DxpServerManager!=null)
            {
                IEDMS_DXPServerUserInfo userInfo = IEDMS_DXPServerManagerHelper.GetUserInfo(DxpServerManager);
                if (userInfo != null)
                {
                    userName = userInfo.GetUserName();
                    if (!string.IsNullOrEmpty(userInfo.GetDomain()))
                        password = userInfo.GetGUID();
                    else
                        password = userInfo.GetPassword();

                    result = true;
                }
            }

            return result;
        }

        #endregion
        #region Getter, Setter

        #region IVcsDesignVault Member

        public String RepositoryAddress
        {
            get { return repositoryAddress; }
            set { repositoryAddress = value; }
        }

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public String DefaultWorkingCopy
        {
            get { return defaultWorkingCopy; }
            set { defaultWorkingCopy = value; }
        }

        public TCreateKind CreateKind
        {
            get { return createKind; }
            set { createKind = value; }
        }

        #endregion
        #endregion

        #region IVcsDesignVault Member

        #region Methods
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(1081)]
        public String CommitCreation()
        {
            return CommitCreationImpl();
        }
        protected virtual String CommitCreationImpl()
        {

            return "NOT IMPLEMENTED";
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(1082)]
        public void CopyTo(Object vault)
        {
            // The argument must implement IVcsDesignVault; otherwise the as-cast yields null and
            // the first call in CopyToImpl throws.
            CopyToImpl(vault as IVcsDesignVault);
        }
        /// <summary>
        /// Copies the raw fields, not the results of the overridable getters, so server-derived
        /// credentials are not what gets copied. The target keeps its own provider type.
        /// </summary>
        protected virtual void CopyToImpl(IVcsDesignVault vault)
        {
            // Copy other values
            vault.SetName(name);
            vault.SetActivated(activated);
            vault.SetRepositoryAddress(repositoryAddress);
            vault.SetUserName(userName);
            vault.SetPassword(password);
            vault.SetDefaultWorkingCopy(defaultWorkingCopy);

            DXP.IVcsDesignVaultHelper.SetCreateKindKind(vault, createKind);
            DXP.IVcsDesignVaultHelper.SetRepositoryType(vault , repositoryType);
            vault.SetManagedRepositoryGUID(managedRepositoryGUID);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(1083)]
        public String GetName()
        {
            return name;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(1084)]
        public Boolean GetActivated()
        {
            return activated;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(1085)]
        public Object Internal_GetProvider()
        {
            // Resolves the provider instance for this vault's provider type through the VCS
            // manager, and returns null when no manager can be obtained.
            IVcsManager manager = null;
            if (VcsUtils.GetVcsManager(ref manager))
            {
                return IVcsManagerHelper.GetProviderByType(manager, providerType);
            }
            return null;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(1086)]
        public int Internal_GetProviderType()
        {
            // Returns the enum as its integer value for COM callers.
            return (int)providerType;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(1087)]
        public String GetRepositoryAddress()
        {
            return GetRepositoryAddressImpl();
        }
        protected virtual String GetRepositoryAddressImpl()
        {
            return repositoryAddress;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(1088)]
        public String Import(Object vcsProject, String path, String localPath, Object fileNames, String comment)
        {
            return ImportImpl(vcsProject as IVcsProject
                                 , path
                                 , localPath, fileNames as IVcsFileNames
                                 , comment);
        }

        protected abstract String ImportImpl(IVcsProject vcsProject
                                      , String path
                                      , String localPath
                                      , IVcsFileNames fileNames
                                      , String comment);

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(1089)]
        public void Initialize(Object vcsProject, String path, String localPath)
        {
            InitializeImpl(vcsProject as IVcsProject
                          , path
                          , localPath);
        }

        protected abstract void InitializeImpl(IVcsProject vcsProject
                                        , String path
                                        , String localPath);

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(1090)]
        public Boolean IsEqual(Object vault)
        {
            return IsEqualImpl(vault as IVcsDesignVault);
        }
        /// <summary>
        /// Trimmed names and default working copies must always match. Past that, a pair where one
        /// side is ckManual and the other ckAuto is equal with no further checks. Otherwise,
        /// provider type, activation, address, create kind and repository type must match, and
        /// either the credentials match or this vault is auto and internal with the same managed
        /// GUID. Example: names " Repo" and "Repo", same working copy, this ckManual and the other
        /// ckAuto gives true even with different addresses.
        /// </summary>
        protected virtual Boolean IsEqualImpl(IVcsDesignVault vault)
        {
            // memo: for comparing all relevant attributes
            return (CheckEqualityNameAttribute(vault) && CheckEqualityDefaultWorkingCopyAttribute(vault) && (CheckEqualityWipShareAttribute(vault) || (CheckEqualityGeneralAttribute(vault) && (CheckEqualitySharingUserPasswordAttribute(vault) || CheckEqualityWipShareSpecialAttribute(vault)))));
        }

        private Boolean CheckEqualityNameAttribute(IVcsDesignVault vault)
        {
            // The null-conditional Trim keeps a null name from throwing; SameText then receives
            // null.
            return VcsUtils.SameText(this.name?.Trim(), vault.GetName()?.Trim());
        }
        private Boolean CheckEqualityDefaultWorkingCopyAttribute(IVcsDesignVault vault)
        {
            return VcsUtils.SameText(this.defaultWorkingCopy, vault.GetDefaultWorkingCopy());
        }
        private Boolean CheckEqualityGeneralAttribute(IVcsDesignVault vault)
        {
            // The address is compared with ==, which is an ordinal, case-sensitive string
            // comparison, through the overridable getters on both sides, unlike the SameText name
            // check.
            return this.providerType == IVcsDesignVaultHelper.GetProviderType(vault) && this.activated == vault.GetActivated() && this.GetRepositoryAddress() == vault.GetRepositoryAddress() && this.createKind == IVcsDesignVaultHelper.GetCreateKindKind(vault) && this.repositoryType == IVcsDesignVaultHelper.GetRepositoryType(vault);
        }
        private Boolean CheckEqualitySharingUserPasswordAttribute(IVcsDesignVault vault)
        {
            // Compares this vault's stored fields with the other vault's getters. For an auto
            // internal counterpart, that means its server-derived credentials are what gets
            // compared.
            return this.userName == vault.GetUserName() && this.password == vault.GetPassword();
        }
        private Boolean CheckEqualityWipShareSpecialAttribute(IVcsDesignVault vault)
        {
            // Checks only this vault's create kind and repository type. When reached from
            // IsEqualImpl, CheckEqualityGeneralAttribute has already required both sides to share
            // those values.
            return this.createKind == TCreateKind.ckAuto && this.repositoryType == TRepositoryType.rtInternal && this.managedRepositoryGUID == vault.GetManagedRepositoryGUID();
        }
        private Boolean CheckEqualityWipShareAttribute(IVcsDesignVault vault)
        {
            // True exactly when one side is ckManual and the other ckAuto, in either direction;
            // two equal kinds give false.
            return (this.createKind == TCreateKind.ckManual && IVcsDesignVaultHelper.GetCreateKindKind(vault) == TCreateKind.ckAuto) ||
                   (this.createKind == TCreateKind.ckAuto && IVcsDesignVaultHelper.GetCreateKindKind(vault) == TCreateKind.ckManual);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(1091)]
        public Boolean LoadFromIni(Object reader, String sectionName, String suffix)
        {
            return LoadFromIniImpl(reader as IOptionsReader, sectionName, suffix);
        }
        /// <summary>
        /// Keys concatenate section name, tag and suffix, so section "VCS" with suffix "2" reads
        /// "VCSRepoName2". Missing string keys give "", while missing integer keys keep the current
        /// create kind and repository type. The password and activated flag are not read. Returns
        /// true only for a non-empty name, which is what ends the loading loop in the preferences
        /// class.
        /// </summary>
        protected virtual Boolean LoadFromIniImpl(IOptionsReader reader, String sectionName, String suffix)
        {
            name = reader.ReadString(sectionName, sectionName + "RepoName" + suffix, "");
            repositoryAddress = reader.ReadString(sectionName, sectionName + "RepoRoot" + suffix, "");
            userName = reader.ReadString(sectionName, sectionName + "UserName" + suffix, "");
            defaultWorkingCopy = reader.ReadString(sectionName, sectionName + "DefaultWorkingCopy" + suffix, "");
            createKind = (TCreateKind)reader.ReadInteger(sectionName, sectionName + "ProviderKind" + suffix, (int)createKind);
            repositoryType = (TRepositoryType)reader.ReadInteger(sectionName, sectionName + "RepositoryType" + suffix, (int)repositoryType);
            managedRepositoryGUID = reader.ReadString(sectionName, sectionName + "RepositoryGUID" + suffix, "");

            return !String.IsNullOrEmpty(name);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(1092)]
        public Boolean RunPropertiesForm(Object existingNames, Boolean createNew)
        {
            return RunPropertiesFormImpl(existingNames as IVcsFileNames, createNew);
        }
        /// <summary>
        /// The base version shows nothing and reports false.
        /// </summary>
        protected virtual Boolean RunPropertiesFormImpl(IVcsFileNames existingNames, Boolean createNew)
        {
            return false;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(1093)]
        public void SaveToIni(Object writer, String sectionName, String suffix)
        {
            SaveToIniImpl(writer as IOptionsWriter, sectionName, suffix);
        }
        /// <summary>
        /// Writes the same seven keys LoadFromIniImpl reads. The user name is written from the
        /// field rather than through GetUserName, and no password or activated key is written.
        /// </summary>
        protected virtual void SaveToIniImpl(IOptionsWriter writer, String sectionName, String suffix)
        {
            writer.WriteString(sectionName, sectionName + "RepoName" + suffix, name);
            writer.WriteString(sectionName, sectionName + "RepoRoot" + suffix, repositoryAddress);
            writer.WriteString(sectionName, sectionName + "UserName" + suffix, userName);
            writer.WriteString(sectionName, sectionName + "DefaultWorkingCopy" + suffix, defaultWorkingCopy);
            writer.WriteInteger(sectionName, sectionName + "ProviderKind" + suffix, (int)createKind);
            writer.WriteInteger(sectionName, sectionName + "RepositoryType" + suffix, (int)repositoryType);
            writer.WriteString(sectionName, sectionName + "RepositoryGUID" + suffix, managedRepositoryGUID);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(1094)]
        public void SetName(String value)
        {
            name = value;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(1095)]
        public void SetActivated(Boolean value)
        {
            activated = value;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(1096)]
        public void SetRepositoryAddress(String value)
        {
            SetRepositoryAddressImpl(value);
        }
        /// <summary>
        /// SetRepositoryAddress goes through this hook, while the RepositoryAddress property setter
        /// writes the field directly.
        /// </summary>
        protected virtual void SetRepositoryAddressImpl(String value)
        {
            repositoryAddress = value;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(1097)]
        public String Status()
        {
            return StatusImpl();
        }

        protected virtual String StatusImpl()
        {

            return "NOT IMPLEMENTED";
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(2294)]
        public String GetUserName()
        {
            return GetUserNameImpl();
        }
        /// <summary>
        /// For ckAuto or ckAutoProject with an internal repository, the name comes from the server
        /// user info; in every other case, it comes from the stored field. GetDXPAppsCredentials
        /// fills its first out argument with the user name, and here that argument is the local
        /// named password, so the returned value is the server user name. Without server user info,
        /// the result is "" rather than the stored field.
        /// </summary>
        protected virtual String GetUserNameImpl()
        {
            if (this.createKind == TCreateKind.ckAuto || this.createKind == TCreateKind.ckAutoProject)
            {
                if (this.repositoryType == TRepositoryType.rtInternal)
                {
                    String userName;
                    String password;
                    GetDXPAppsCredentials(out password, out userName);
                    return password;
                }
            }
            return userName;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(2295)]
        public void SetUserName(String value)
        {
            SetUserNameImpl(value);
        }
        protected virtual void SetUserNameImpl(String value)
        {
            userName = value;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(2296)]
        public String GetPassword()
        {
            return GetPasswordImpl();
        }
        /// <summary>
        /// Follows the same rule as GetUserNameImpl. Auto kinds with an internal repository return
        /// the server password, or the GUID for a domain user. If no server user info is available,
        /// the result is "" rather than the stored field.
        /// </summary>
        protected virtual String GetPasswordImpl()
        {
            if (this.createKind == TCreateKind.ckAuto || this.createKind == TCreateKind.ckAutoProject)
            {
                if (this.repositoryType == TRepositoryType.rtInternal)
                {
                    String userName;
                    String password;
                    GetDXPAppsCredentials(out userName, out password);
                    return password;
                }
            }
            return password;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(2297)]
        public void SetPassword(String value)
        {
            SetPasswordImpl(value);
        }
        protected virtual void SetPasswordImpl(String value)
        {
            password = value;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(2298)]
        public String GetDefaultWorkingCopy()
        {
            return GetDefaultWorkingCopyImpl();
        }
        protected virtual String GetDefaultWorkingCopyImpl()
        {
            return defaultWorkingCopy;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(2299)]
        public void SetDefaultWorkingCopy(String value)
        {
            SetDefaultWorkingCopyImpl(value);
        }
        protected virtual void SetDefaultWorkingCopyImpl(String value)
        {
            defaultWorkingCopy = value;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(2300)]
        public int Internal_GetCreateKindKind()
        {
            return (int)GetCreateKindKindImpl();
        }
        protected virtual TCreateKind GetCreateKindKindImpl()
        {
            return createKind;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(2301)]
        public void SetCreateKindKind(int value)
        {
            // Any int is cast to TCreateKind without a range check, so values outside the enum are
            // stored as they are.
            SetCreateKindKindImpl((TCreateKind)value);
        }
        protected virtual void SetCreateKindKindImpl(TCreateKind value)
        {
            createKind = value;
        }

        [DispId(2302)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public String GetRepositoryAddressOnly()
        {
            return GetRepositoryAddressOnlyImpl();
        }

        /// <summary>
        /// A separate override point from GetRepositoryAddressImpl; in this base class both return
        /// the stored field.
        /// </summary>
        protected virtual String GetRepositoryAddressOnlyImpl()
        {
            return repositoryAddress;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(2303)]
        public int Internal_GetRepositoryType()
        {
            return (int)GetRepositoryTypeImpl();
        }
        protected virtual TRepositoryType GetRepositoryTypeImpl()
        {
            return repositoryType;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(2304)]
        public void SetRepositoryType(int value)
        {
            // The int is cast to TRepositoryType without a range check.
            SetRepositoryTypeImpl((TRepositoryType)value);
        }

        protected virtual void SetRepositoryTypeImpl(TRepositoryType value)
        {
            repositoryType = value;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(2305)]
        public String GetManagedRepositoryGUID()
        {
            return managedRepositoryGUID;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DispId(2306)]
        public void SetManagedRepositoryGUID(String value)
        {
            managedRepositoryGUID = value;
        }
        #endregion

        #endregion

        #region SupportService Member
        protected override bool SupportsServiceImpl(string argServiceName)
        {
            // Adds "VcsDesignVault" to whatever service names the base already answers for.
            return base.SupportsServiceImpl(argServiceName) || argServiceName == "VcsDesignVault";
        }

        /// <summary>
        /// Defaults are an external repository, activated true, and create kind left at the enum's
        /// default value. The server manager is fetched here, so credential lookups use the manager
        /// present at construction.
        /// </summary>
        public AbstractVcsDesignVault(TProviderType providerType)
        {
            this.providerType = providerType;
            // Default setting
            this.repositoryType = TRepositoryType.rtExternal;
            this.activated = true;
            this.DxpServerManager = EDP.Utils.GetDXPServerManager();

        }
        #endregion
    }
}

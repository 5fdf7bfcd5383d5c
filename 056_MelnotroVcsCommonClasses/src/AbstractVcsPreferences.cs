/*
 * Keeps an ordered list of design vaults and loads them from, or saves them to, one options
 * section. Subclasses supply the concrete vault through CreateDesignVault, and may add extra
 * options through LoadFromIni_Options and SaveToIni_Options, which run after the vaults. Vaults of
 * kind ckAuto or ckAutoProject are kept in memory across a reload, and are stored only as a
 * default working copy keyed by their managed GUID.
 */
using System;
using System.Collections.Generic;
using DXP;

namespace Melnotro.Vcs.Common.Classes
{
    public abstract class AbstractVcsPreferences
    {
        /// <summary>
        /// A live list that the DesignVault property hands out, so callers can change it directly.
        /// </summary>
        private List<IVcsDesignVault> designVaults;

        public AbstractVcsPreferences()
        {
            designVaults = new List<IVcsDesignVault>();
        }

        //
        // Diese Methode von CustomPreferences überschreiben!!!
        //
        protected abstract IVcsDesignVault CreateDesignVault();

        public abstract void LoadFromIni();

        public abstract void SaveToIni();

        public IVcsDesignVault AddDesignVault()
        {
            IVcsDesignVault designVault = CreateDesignVault();
            designVaults.Add(designVault);
            return designVault;
        }

        /// <summary>
        /// Removes the first element equal to value; nothing happens if it is absent.
        /// </summary>
        public void DeleteDesignVault(IVcsDesignVault value)
        {
            designVaults.Remove(value);
        }

        public void ClearDesignVaults()
        {
            RemoveDesignVaults(false);
        }

        public int DesignVaultCount()
        {
            return designVaults.Count;
        }

        /// <summary>
        /// An index outside 0..Count-1 throws from the list indexer.
        /// </summary>
        public IVcsDesignVault GetDesignVault(int i)
        {
            return designVaults[i];
        }

        public void LoadFromIni(IOptionsReader reader, string sectionName)
        {
            this.LoadFromIni_DesignVaults(reader, sectionName);
            this.LoadFromIni_Options(reader, sectionName);
        }

        public void LoadFromIni_DesignVaults(IOptionsReader reader, string sectionName)
        {
            // Drops manual and auto-WIP-share vaults but keeps auto ones already in memory, since
            // those are not read back from the file.
            this.RemoveDesignVaults(true);

            // add new
            int index = 0;
            String suffix = "0";
            IVcsDesignVault designVault = AddDesignVault();
            // Reads suffixes 0, 1, 2 and so on until a vault has no name. For example, with
            // RepoName0 and RepoName1 present and RepoName2 missing, two vaults are loaded.
            // Auto-kind entries read from the file are dropped again, but the index still
            // advances. The vault that failed to load is the last element and is removed after the
            // loop.
            while (designVault.LoadFromIni(reader, sectionName, suffix))
            {
                TCreateKind createKind = IVcsDesignVaultHelper.GetCreateKindKind(designVault);
                if (createKind == TCreateKind.ckAuto || createKind == TCreateKind.ckAutoProject)
                {
                    int currentIndex = this.designVaults.IndexOf(designVault);
                    if (currentIndex >= 0) this.designVaults.RemoveAt(currentIndex);
                }


                index++;
                suffix = index.ToString();
                designVault = AddDesignVault();
            }
            // Remove last (empty) vault
            if (designVaults.Count > 0) designVaults.RemoveAt(designVaults.Count - 1);
        }

        public virtual void LoadFromIni_Options(IOptionsReader reader, string sectionName)
        {
        }

        public void SaveToIni(IOptionsWriter writer, string sectionName)
        {
            this.SaveToIni_DesignVaults(writer, sectionName);
            this.SaveToIni_Options(writer, sectionName);
        }

        public void SaveToIni_DesignVaults(IOptionsWriter writer, string sectionName)
        {
            // erase all old first
            writer.EraseSection(sectionName);

            // save new
            int index = 0;
            for (int i = 0, count = DesignVaultCount(); i < count; i++)
            {
                IVcsDesignVault designVault = this.DesignVault[i];
                TCreateKind createKind = IVcsDesignVaultHelper.GetCreateKindKind(designVault);
                // Non-auto vaults get consecutive suffixes that skip auto ones. With [manual A,
                // auto B, manual C], A is saved with 0 and C with 1, while B writes only the
                // DefaultWorkingCopy key followed by its managed GUID.
                if (createKind != TCreateKind.ckAuto && createKind != TCreateKind.ckAutoProject)
                {
                    String suffix = index.ToString();
                    designVault.SaveToIni(writer, sectionName, suffix);

                    index++;
                }
                else
                {
                    writer.WriteString(sectionName, sectionName + "DefaultWorkingCopy" + designVault.GetManagedRepositoryGUID(), designVault.GetDefaultWorkingCopy());
                }
            }
        }

        public virtual void SaveToIni_Options(IOptionsWriter writer, string sectionName)
        {
        }



        #region Member

        /// <summary>
        /// true removes only ckManual and ckAutoWipShare vaults and keeps every other kind; false
        /// empties the list.
        /// </summary>
        public void RemoveDesignVaults(Boolean removeOnlyManualAndWipShare)
        {

            if (removeOnlyManualAndWipShare)
            {
                this.designVaults.RemoveAll(designVault => (IVcsDesignVaultHelper.GetCreateKindKind(designVault) == TCreateKind.ckManual) || (IVcsDesignVaultHelper.GetCreateKindKind(designVault) == TCreateKind.ckAutoWipShare));
            }
            else
            {
                this.designVaults.Clear();
            }
        }

        public List<IVcsDesignVault> DesignVault
        {
            get { return designVaults; }
        }

        #endregion
    }
}

/*
 * Describes one version-control conflict on a file: the file's path, how each side (ours and
 * theirs) changed it, and optional paths to the ancestor, our and their copies. The constructor
 * fills the path and both modification kinds, and the three copy paths stay null until their
 * setters run. COM clients reach every value through late-bound getters and setters, where
 * modification kinds travel as plain ints.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using DXP;

namespace Melnotro.Vcs.Common.Classes
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class VcsConflictData : SupportService, IVcsConflictData
    {
        /// <summary>
        /// Takes the enum values directly, unlike the int-based dispatch setters below.
        /// </summary>
        public VcsConflictData(String filePath, TFileModificationKind ourFileModification,
            TFileModificationKind theirFileModification)
        {
            this.filePath = filePath;
            this.ourFileModification = ourFileModification;
            this.theirFileModification = theirFileModification;
        }

        [DispId(6519)]
        public String GetFilePath()
        {
            return filePath;
        }

        [DispId(6526)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Internal_GetOurFileModification()
        {
            // Casting to int lets dispatch clients receive the kind without knowing the enum type.
            return (int)ourFileModification;
        }

        [DispId(6517)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Internal_GetTheirFileModification()
        {
            return (int)theirFileModification;
        }

        [DispId(6524)]
        public void SetFilePath(String argValue)
        {
            filePath = argValue;
        }

        [DispId(6521)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetOurFileModification(int argValue)
        {
            // The cast does not check the value, so an int that matches no named kind is stored
            // unchanged and returned as-is by the getter.
            ourFileModification = (TFileModificationKind)argValue;
        }

        [DispId(6529)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetTheirFileModification(int argValue)
        {
            theirFileModification = (TFileModificationKind)argValue;
        }

        [DispId(6531)]
        public String GetAncestorFilePath()
        {
            return ancestorFilePath;
        }

        [DispId(6534)]
        public String GetOurFilePath()
        {
            return ourFilePath;
        }

        [DispId(6530)]
        public String GetTheirFilePath()
        {
            return theirFilePath;
        }

        [DispId(6533)]
        public void SetAncestorFilePath(String argValue)
        {
            ancestorFilePath = argValue;
        }

        [DispId(6532)]
        public void SetOurFilePath(String argValue)
        {
            ourFilePath = argValue;
        }

        [DispId(6535)]
        public void SetTheirFilePath(String argValue)
        {
            theirFilePath = argValue;
        }

        protected override bool SupportsServiceImpl(String argServiceName)
        {
            // Reports support when the base class does, or when the name equals "VcsConflictData"
            // exactly; the string comparison is ordinal and case-sensitive.
            return base.SupportsServiceImpl(argServiceName) || argServiceName == "VcsConflictData";
        }

        String filePath;
        String ancestorFilePath;
        String ourFilePath;
        String theirFilePath;
        TFileModificationKind ourFileModification;
        TFileModificationKind theirFileModification;
    }
}

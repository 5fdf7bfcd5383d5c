/*
 * Holds the latest revision details for one file: its path, its remote, base and local revisions,
 * and a status set. Managed code fills the properties, and COM clients read them through
 * late-bound getters that are identified by fixed DispId values.
 */
using System;
using System.Runtime.InteropServices;

using DXP;

namespace Melnotro.Vcs.Common.Classes
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class LastRevisionsInfo : SupportService, ILastRevisionsInfo
    {
        public String FilePath { get; set; }
        public IVcsRevisionInfo RemoteRevision { get; set; }
        public IVcsRevisionInfo BaseRevision { get; set; }
        public IVcsRevisionInfo LocalRevision { get; set; }
        public TVCSStatusSet Status { get; set; }

        [DispId(6419)]
        public String GetFilePath()
        {
            return FilePath;
        }

        [DispId(6418)]
        public object Internal_GetBaseRevision()
        {
            return BaseRevision;
        }

        [DispId(6415)]
        public object Internal_GetLocalRevision()
        {
            return LocalRevision;
        }

        [DispId(6420)]
        public object Internal_GetRemoteRevision()
        {
            return RemoteRevision;
        }

        [DispId(6421)]
        public ITransportSet Internal_GetVCSStatus()
        {
            // The status is converted anew on each call, so the result always follows the current
            // Status value.
            return VcsUtils.ToTransportSet(Status);
        }
    }
}

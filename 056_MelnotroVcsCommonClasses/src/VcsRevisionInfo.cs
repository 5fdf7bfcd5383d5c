using DXP;
using System;
using System.Runtime.InteropServices;

namespace Melnotro.Vcs.Common.Classes
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class VcsRevisionInfo : SupportService, IVcsRevisionInfo
    {
        private string revision;
        private string userName;
        private string comment;
        private DateTime dateTime;
        private bool checkedOut;
        private string lifeCyclePhase;

        [DispId(1156)]
        public string GetRevision()
            => revision;

        [DispId(1157)]
        public string GetUserName()
            => userName;

        [DispId(1158)]
        public string GetComment()
            => comment;

        /// <summary>
        /// Converts to an OLE Automation date: days since 30 December 1899 with the time of day as
        /// the fraction, so noon on 1 January 1900 gives 2.5.
        /// </summary>
        [DispId(1159)]
        public double GetDateTime()
            => dateTime.ToOADate();

        [DispId(1160)]
        public bool GetCheckedOut()
            => checkedOut;

        [DispId(1161)]
        public string GetLifeCyclePhase()
            => lifeCyclePhase;

        /// <summary>
        /// All six values are set only here; no member of the class changes them afterwards.
        /// </summary>
        public VcsRevisionInfo(string revision, string userName, string comment, DateTime dateTime, bool checkedOut, string lifeCyclePhase)
        {
            this.revision = revision;
            this.userName = userName;
            this.comment = comment;
            this.dateTime = dateTime;
            this.checkedOut = checkedOut;
            this.lifeCyclePhase = lifeCyclePhase;
        }

        /// <summary>
        /// Adds VcsRevisionInfo, matched case-sensitively, to the service names the base accepts.
        /// </summary>
        protected override bool SupportsServiceImpl(string argServiceName)
            => base.SupportsServiceImpl(argServiceName) || argServiceName == "VcsRevisionInfo";
    }
}

using PCB;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// Board revision info data structure
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class VcsBoardRevisionInfo : IVcsBoardRevisionInfo
    {
        /// <summary>
        /// Backing structure holding one board revision entry: the revision label, the user, the
        /// comment, the time, the checkout flag and the life-cycle phase.
        /// </summary>
        private SVcsBoardRevisionInfo data;

        public VcsBoardRevisionInfo()
        {

        }

        /// <summary>
        /// Copies the structure by value; the string fields share the caller's string references.
        /// </summary>
        public VcsBoardRevisionInfo( SVcsBoardRevisionInfo argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// A null source leaves every string null, DateTime at zero and CheckedOut false.
        /// </summary>
        public VcsBoardRevisionInfo(IVcsBoardRevisionInfo argVal)
        {
            if(argVal == null)
                return;

            // Every field is copied as given, with no check on the strings and no conversion of
            // the time value.
            data.Revision = argVal.GetRevision();
            data.UserName = argVal.GetUserName();
            data.Comment = argVal.GetComment();
            // The time is kept as a plain double, and its encoding is decided by whatever produced
            // it; this class never interprets it.
            data.DateTime = argVal.GetDateTime();
            data.CheckedOut = argVal.GetCheckedOut();
            data.LifeCyclePhase = argVal.GetLifeCyclePhase();
        }
        
        /// <summary>
        /// Board revision info data structure
        /// </summary>
        public SVcsBoardRevisionInfo Data
        {
            // Returns a copy of the structure; edits made to it are not written back.
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }
        
        /// <summary>
        /// Board revision info data structure
        /// </summary>
        public string Revision
        {
            get
            {
                // May return null when the wrapper was built from nothing or from a null source.
                return data.Revision;
            }
            set
            {
                data.Revision = value;
            }
        }
        
        /// <summary>
        /// Board revision info data structure
        /// </summary>
        public string UserName
        {
            get
            {
                return data.UserName;
            }
            set
            {
                data.UserName = value;
            }
        }
        
        /// <summary>
        /// Board revision info data structure
        /// </summary>
        public string Comment
        {
            get
            {
                return data.Comment;
            }
            set
            {
                data.Comment = value;
            }
        }
        
        /// <summary>
        /// Board revision info data structure
        /// </summary>
        public double DateTime
        {
            get
            {
                return data.DateTime;
            }
            set
            {
                data.DateTime = value;
            }
        }
        
        /// <summary>
        /// Board revision info data structure
        /// </summary>
        public bool CheckedOut
        {
            get
            {
                return data.CheckedOut;
            }
            set
            {
                data.CheckedOut = value;
            }
        }
        
        /// <summary>
        /// Board revision info data structure
        /// </summary>
        public string LifeCyclePhase
        {
            get
            {
                return data.LifeCyclePhase;
            }
            set
            {
                data.LifeCyclePhase = value;
            }
        }
        /// <summary>
        /// Board revision info data structure
        /// </summary>
        public string GetRevision()
        {            
            return data.Revision;
        }
        /// <summary>
        /// Board revision info data structure
        /// </summary>
        public string GetUserName()
        {            
            return data.UserName;
        }
        /// <summary>
        /// Board revision info data structure
        /// </summary>
        public string GetComment()
        {            
            return data.Comment;
        }
        /// <summary>
        /// Board revision info data structure
        /// </summary>
        public double GetDateTime()
        {            
            return data.DateTime;
        }
        /// <summary>
        /// Board revision info data structure
        /// </summary>
        public bool GetCheckedOut()
        {            
            return data.CheckedOut;
        }
        /// <summary>
        /// Board revision info data structure
        /// </summary>
        public string GetLifeCyclePhase()
        {            
            return data.LifeCyclePhase;
        }
    }
}

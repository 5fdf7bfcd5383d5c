using PCB;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// [Transmission line combined id structure]
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class LsmSdkTLId : ILsmSdkTLId
    {
        /// <summary>
        /// Backing structure holding the three string ids that together identify a transmission
        /// line.
        /// </summary>
        private SLsmSdkTLId data;

        public LsmSdkTLId()
        {

        }

        /// <summary>
        /// Copies the structure by value; the string fields share the caller's string references.
        /// </summary>
        public LsmSdkTLId( SLsmSdkTLId argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// A null source leaves all three ids null, not empty.
        /// </summary>
        public LsmSdkTLId(ILsmSdkTLId argVal)
        {
            if(argVal == null)
                return;

            // Ids are copied as given, with no trimming and no check for null or empty values.
            data.ProfileId = argVal.GetProfileId();
            data.LayerId = argVal.GetLayerId();
            data.StackId = argVal.GetStackId();
        }
        
        /// <summary>
        /// [Transmission line combined id structure]
        /// </summary>
        public SLsmSdkTLId Data
        {
            // Returns a copy of the structure; assigning new ids on it does not change this
            // object.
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
        /// [Transmission line combined id structure]
        /// </summary>
        public string ProfileId
        {
            get
            {
                // May return null when the wrapper was built from nothing or from a null source.
                return data.ProfileId;
            }
            set
            {
                data.ProfileId = value;
            }
        }
        
        /// <summary>
        /// [Transmission line combined id structure]
        /// </summary>
        public string LayerId
        {
            get
            {
                return data.LayerId;
            }
            set
            {
                data.LayerId = value;
            }
        }
        
        /// <summary>
        /// [Transmission line combined id structure]
        /// </summary>
        public string StackId
        {
            get
            {
                return data.StackId;
            }
            set
            {
                data.StackId = value;
            }
        }
        /// <summary>
        /// [Transmission line combined id structure]
        /// </summary>
        public string GetProfileId()
        {            
            return data.ProfileId;
        }
        /// <summary>
        /// [Transmission line combined id structure]
        /// </summary>
        public string GetLayerId()
        {            
            return data.LayerId;
        }
        /// <summary>
        /// [Transmission line combined id structure]
        /// </summary>
        public string GetStackId()
        {            
            return data.StackId;
        }
    }
}

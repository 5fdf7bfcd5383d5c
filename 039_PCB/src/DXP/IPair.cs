using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Melnotro.SDK;

namespace DXP
{

    // A key/value pair is used as the basis for returning information
    // about an Item or a Revision. The parameter values are returned using
    // a Key/Value pair structure supporting the IEDMS_PairWideString interface.

    // The type of data structure for returning name/value pairs to the client.
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class EDMS_PairWideString : SupportService, IEDMS_PairWideString
    {
        /// <summary>
        /// Both fields are stored as given, so a null key or value stays null until replaced.
        /// </summary>
        private string key;
        private string value;

        public EDMS_PairWideString(string argKey, string argValue)
        {
            key = argKey;
            value = argValue;
        }

        [DispId(3768)]
        public string GetKey()
        {
            return key;
        }

        [DispId(3769)]
        public string GetValue()
        {
            return value;
        }

        [DispId(3770)]
        public void SetKey(string argValue)
        {
            key = argValue;
        }

        [DispId(3771)]
        public void SetValue(string argValue)
        {
            value = argValue;
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) || argServiceName == "EDMS_PairWideString";
        }
    }


    // A collection of Pairs. Essentially a dictionary.
    // The Pairs in this implementation are EDMS_PairWideString objects.
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class EDMS_DictionaryWideString : InterfaceList, IEDMS_DictionaryWideString, IInterfaceList
    {
        [DispId(3772), EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetPair(int argi)
        {
            return Get(argi);
        }

        [DispId(3774), EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_NewPair(string argKey, string argValue, out int argIndex)
        {
            // The pair is created here so the caller gets both the object and the index Add
            // assigned to it.
            EDMS_PairWideString temp = new EDMS_PairWideString(argKey, argValue);
            argIndex = Add(temp);
            return temp;
        }

        // case insensitive search by PairValue, returns the PairKey
        [DispId(3847)]
        public bool TryGetKey(string argValue, out string argKey)
        {
            int i;

            // Linear scan in list order; when several pairs share a value, the first one added
            // wins.
            for (i = 0; i < GetCount(); i++)
            {
                IEDMS_PairWideString e = Get(i) as IEDMS_PairWideString;

                // Entries that are not IEDMS_PairWideString are skipped rather than failing the
                // lookup.
                if ((e != null) && (string.Equals(e.GetValue(), argValue, StringComparison.OrdinalIgnoreCase)))
                {
                    argKey = e.GetKey();
                    return true;
                }
            }

            // On a miss the out value is an empty string, so callers must check the return value,
            // not the key.
            argKey = string.Empty;
            return false;
        }


        // case insensitive search by PairKey, returns the PairValue
        [DispId(3773)]
        public bool TryGetValue(string argKey, out string argValue)
        {
            int i;

            // Keys are not kept unique, so with duplicate keys differing only by case the earliest
            // pair is returned.
            for (i = 0; i < GetCount(); i++)
            {
                IEDMS_PairWideString e = Get(i) as IEDMS_PairWideString;

                if ((e != null) && (string.Equals(e.GetKey(), argKey, StringComparison.OrdinalIgnoreCase)))
                {
                    argValue = e.GetValue();
                    return true;
                }
            }

            // On a miss the out value is an empty string, which cannot be told apart from a pair
            // whose value is empty.
            argValue = string.Empty;
            return false;
        }


        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) || argServiceName == "EDMS_DictionaryWideString";
        }
    }

    // A class that passes the item GUID and revision GUID to the notification listener
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class DataForEDMNotification : SupportService, IDataForEDM_Notification
    {
        private string itemGUID;
        private string revisionGUID;

        // public methods
        public DataForEDMNotification(string itemGUID, string revisionGUID)
        {
            this.itemGUID = itemGUID;
            this.revisionGUID = revisionGUID;
        }

        [DispId(749)]
        public string GetDItemGUID()
        {
            return itemGUID;
        }

        [DispId(750)]
        public string GetDItemRevisionGUID()
        {
            return revisionGUID;
        }
    }


    // A notification in the EDM category that carries an item GUID and a revision GUID.
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class EDMNotification : BaseNotification
    {
        /// <summary>
        /// With no identifiers the payload still exists, holding empty strings, so listeners can
        /// read it without a null check.
        /// </summary>
        public EDMNotification(int argCode) : base("melnotro.dxp.edm", argCode, new DataForEDMNotification(string.Empty, string.Empty))
        {
        }

        public EDMNotification(int argCode, string argItemGUID, string argRevisionGUID) :
               base("melnotro.dxp.edm", argCode, new DataForEDMNotification(argItemGUID, argRevisionGUID))
        {
        }
    }
}

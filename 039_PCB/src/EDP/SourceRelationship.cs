/*
 * Defines an abstract base for supplier and manufacturer data on a part source that can be called
 * late-bound through COM. Each public GetState_ method carries a fixed DispId and forwards to a
 * protected abstract Impl method that a subclass supplies. Six of the values are also exposed as
 * properties whose getters call the same Impl methods, so COM callers and .NET callers read the
 * same data.
 */
namespace EDP
{
    /// <summary>
    /// AutoDispatch makes the class reachable through late-bound IDispatch calls. Serializable lets
    /// subclasses take part in .NET serialization, provided their own fields allow it.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    [System.Serializable]
    public abstract class SourceRelationship : DXP.SupportService, ISourceRelationship
    {
        /// <summary>
        /// The DispId is the number late-bound callers use to reach this method, so it must stay
        /// unique within the class and unchanged once clients depend on it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(501696)]
        public string GetState_SupplierName()
        {
            return GetState_SupplierNameImpl();
        }
        /// <summary>
        /// Subclasses supply the value here. The public wrapper adds nothing, so anything returned,
        /// including null, reaches the caller as is.
        /// </summary>
        protected abstract string GetState_SupplierNameImpl();

        [System.Runtime.InteropServices.DispId(501697)]
        public string GetState_SupplierPartNumber()
        {
            return GetState_SupplierPartNumberImpl();
        }
        protected abstract string GetState_SupplierPartNumberImpl();

        [System.Runtime.InteropServices.DispId(501698)]
        public string GetState_ManufacturerName()
        {
            return GetState_ManufacturerNameImpl();
        }
        protected abstract string GetState_ManufacturerNameImpl();

        [System.Runtime.InteropServices.DispId(501699)]
        public string GetState_ManufacturerPartNumber()
        {
            return GetState_ManufacturerPartNumberImpl();
        }
        protected abstract string GetState_ManufacturerPartNumberImpl();

        [System.Runtime.InteropServices.DispId(501700)]
        public string GetState_RoHS()
        {
            return GetState_RoHSImpl();
        }
        protected abstract string GetState_RoHSImpl();

        /// <summary>
        /// This count pairs with GetState_SupportingDocumentIdAt, which hands its index to the
        /// subclass without checking it. The range of valid indices is whatever that subclass
        /// accepts, and this count is the only size the class exposes.
        /// </summary>
        [System.Runtime.InteropServices.DispId(501701)]
        public int GetState_SupportingDocumentsIdsCount()
        {
            return GetState_SupportingDocumentsIdsCountImpl();
        }
        protected abstract int GetState_SupportingDocumentsIdsCountImpl();

        [System.Runtime.InteropServices.DispId(501702)]
        public string GetState_SupportingDocumentIdAt(int argi)
        {
            return GetState_SupportingDocumentIdAtImpl(argi);
        }
        protected abstract string GetState_SupportingDocumentIdAtImpl(int argi);

        /// <summary>
        /// DispIds are fixed identifiers rather than a sequence, so any new method needs a fresh
        /// value not already used in this class.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508203)]
        public string GetState_SupplierSource()
        {
            return GetState_SupplierSourceImpl();
        }
        protected abstract string GetState_SupplierSourceImpl();

        [System.Runtime.InteropServices.DispId(513720)]
        public string GetState_ProviderName()
        {
            return GetState_ProviderNameImpl();
        }
        protected abstract string GetState_ProviderNameImpl();

        [System.Runtime.InteropServices.DispId(513722)]
        public string GetState_PartId()
        {
            return GetState_PartIdImpl();
        }
        protected abstract string GetState_PartIdImpl();

        [System.Runtime.InteropServices.DispId(513773)]
        public string GetState_ProviderGUID()
        {
            return GetState_ProviderGUIDImpl();
        }
        protected abstract string GetState_ProviderGUIDImpl();

        [System.Runtime.InteropServices.DispId(513941)]
        public string GetState_SupplierPartNumberAlias()
        {
            return GetState_SupplierPartNumberAliasImpl();
        }
        protected abstract string GetState_SupplierPartNumberAliasImpl();


        /// <summary>
        /// The getter calls the Impl method directly rather than GetState_SupplierName, so
        /// behaviour a subclass changes lives only in the Impl methods.
        /// </summary>
        public string SupplierName
        {
            get
            {
                return GetState_SupplierNameImpl();
            }
            set
            {
            }
        }
        public string SupplierPartNumber
        {
            get
            {
                return GetState_SupplierPartNumberImpl();
            }
            set
            {
            }
        }
        public string ManufacturerName
        {
            get
            {
                return GetState_ManufacturerNameImpl();
            }
            set
            {
            }
        }
        public string ManufacturerPartNumber
        {
            get
            {
                return GetState_ManufacturerPartNumberImpl();
            }
            set
            {
            }
        }
        public string RoHS
        {
            get
            {
                return GetState_RoHSImpl();
            }
            set
            {
            }
        }
        public string SupplierSource
        {
            get
            {
                return GetState_SupplierSourceImpl();
            }
            set
            {
            }
        }
    }
}

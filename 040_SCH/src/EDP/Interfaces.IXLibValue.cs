using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Com = System.Runtime.InteropServices.ComTypes;



namespace EDP
{
    /// <summary>
    ///
    /// A Value object holds some data described by the type described in the Type property.
    ///
    /// This object abstracts the data and allows the automation to dynamically retrieve the
    /// value.
    ///
    /// Access to the Value portion of this object is deprecated. It allows a string value to be
    /// used to set this object. Setting this value causes the internals of this data object to
    /// be cleared.
    ///
    /// To set a string value for a Value object, the Value object's Serialization property should be set.
    ///
    /// Using the Value property to inspect the value of the object is still safe.
    ///
    /// </summary>
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IXLibValue : IXLibObject
    {


        /// <summary>
        /// Provides access to the Common Programming Language runtime type name for a Value.
        /// </summary>
        ///
        /// <returns>
        /// A string holding the type name
        /// </returns>
        [DispId(522864)]
        string GetState_TypeName();

        /// <summary>
        /// Provides access to the Serialization Method that a Value should use for Serialization/deserialization.
        /// </summary>
        ///
        /// <returns>
        /// A string holding the name of the serialization method that a Value should use for Serialization/deserialization
        /// </returns>
        [DispId(522865)]
        string GetState_SerMethod();

        /// <summary>
        /// String form of the held value. The class remarks describe it as still valid for reading,
        /// while setting a value as a string goes through Serialization, which clears the object's
        /// internal data.
        /// </summary>
        [DispId(522866)]
        string GetState_StrVal();

        /// <summary>
        /// Name of the measured dimension for the value, if it has one; it is read together with
        /// DimStdValue.
        /// </summary>
        [DispId(522867)]
        string GetState_Dimension();

        /// <summary>
        /// Numeric value expressed in the standard unit of Dimension, which lets values entered in
        /// different units be compared directly.
        /// </summary>
        [DispId(522868)]
        double GetState_DimStdValue();

        /// <summary>
        /// Untyped list content, hidden from editors like the other Internal_ members; callers cast
        /// or enumerate it themselves.
        /// </summary>
        [DispId(522910)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_List();

        /// <summary>
        /// Entity the value refers to, returned as an untyped object; callers must cast the result.
        /// </summary>
        [DispId(523139)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_EntityReference();
    }
}

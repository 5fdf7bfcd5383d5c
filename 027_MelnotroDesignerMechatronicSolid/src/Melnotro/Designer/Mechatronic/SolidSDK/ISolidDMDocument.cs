using System;

namespace Melnotro.Designer.Mechatronic.SolidSDK
{

    /// <summary>
    /// Marks an object as referring outside its own document.
    /// </summary>
    public interface IExternalRef
    {
        bool IsExtenral { get; set; }
    }

    /// <summary>
    /// A document wrapper that must be disposed. Properties are read and written as strings by
    /// name.
    /// </summary>
    interface ISolidDMDocument : IDisposable
    {
        #region Methods

        /// <summary>
        /// Method returns a property value specified by the propertyname.
        /// </summary>
        /// <param name="name">
        /// Name of the property whose value is to be returned.
        /// </param>
        /// <returns>Value of the property</returns>
        string GetProperty(string name);

        /// <summary>
        /// Method sets the value specified by the propname to
        /// the value specified.
        /// </summary>
        /// <param name="name">
        /// Name of the property whose value is to be set.
        /// </param>
        /// <param name="value">
        /// Property value to be set .
        /// </param>
        void SetProperty(string name, string value);

        /// <summary>
        /// Method returns document properties name and values, if
        /// <componentTypeOnly></componentTypeOnly> is true, returns
        /// document types properties.
        /// </summary>
        /// <param name="componentTypeOnly"></param>
        /// <returns>Document property names and document property values</returns>
        Tuple<string, string>[] GetProperties(bool componentTypeOnly = true);

        #endregion
    }
}

/*
 * Declares a COM dispatch interface for one model choice. It links a required-model object and a
 * model-link object, each with a hidden Object getter and a Set method, and holds a map and an
 * excluded-parts value as strings. All object links are untyped at this boundary, so callers cast
 * what the Internal_ getters return.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IModelChoice : IAbstractObject
    {
        [DispId(510578)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_GetRequiredModel();

        [DispId(510579)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetRequiredModel(Object argValue);

        [DispId(510580)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_GetModelLink();

        [DispId(510581)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetModelLink(Object argValue);

        /// <summary>
        /// The map is exposed only in string form, through GetMapAsString and SetMapAsString.
        /// </summary>
        [DispId(510582)]
        String GetMapAsString();
        [DispId(510583)]
        void SetMapAsString(String argValue);

        [DispId(510584)]
        String GetExcludedParts();
        [DispId(510585)]
        void SetExcludedParts(String argValue);
    }
}

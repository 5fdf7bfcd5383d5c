/*
 * Defines the base dispatch contract that every interface in these files except
 * ISch_CustomConnector inherits: text, ids, child add and remove, iteration, replication and
 * string identities. Calls go through IDispatch using the DispId on each attribute, so changing a
 * DispId breaks callers while a C# rename does not. Hidden members pass raw int or object values
 * that callers must interpret or cast themselves.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    /// <summary>
    /// Every interface in these files carries this same Guid, so COM interface identity cannot tell
    /// them apart.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISch_BasicContainer
    {
        #region Property

        
        [DispId(501973)]
        void SetState_Text(string argValue);
        
        [DispId(501974)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_ObjectId();
        
        [DispId(501975)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_SchBasicContainer();
        
        [DispId(501976)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_OwnerSchDocument();
        
        [DispId(501977)]
        string GetState_Text();
        
        /// <summary>
        /// Children are passed as untyped objects, so passing the wrong kind of object can be
        /// caught, if at all, only by the callee at run time.
        /// </summary>
        [DispId(501978)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddSchObject(object argObject);
        
        [DispId(501979)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddAndPositionSchObject(object argObject);
        
        [DispId(501980)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void RemoveSchObject(object argObject);
        
        /// <summary>
        /// Returns an untyped iterator. SchIterator_Destroy at 507076 takes such an object by ref,
        /// marshalled as an interface pointer, so the callee can change the caller's own variable.
        /// </summary>
        [DispId(501981)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_SchIterator_Create();
        
        [DispId(501982)]
        void DeleteAll();
        
        [DispId(501983)]
        void FreeAllContainedObjects();
        
        [DispId(501984)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Setstate_Default(int argUnit);
        
        [DispId(501985)]
        bool Import_FromUser();
        
        [DispId(501986)]
        String GetState_IdentifierString();
        
        [DispId(501987)]
        String GetState_DescriptionString();
        
        [DispId(501988)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Replicate();
        
        [DispId(501989)]
        String ExportToParameters();

        #endregion

        
        /// <summary>
        /// This member and those below sit outside the property region, with DispIds outside 501973
        /// to 501989; each keeps its own fixed number wherever it appears in the file.
        /// </summary>
        [DispId(507076)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SchIterator_Destroy([MarshalAs(UnmanagedType.Interface)] ref object argIterator);

        
        [DispId(510180)]
        void SetState_UniqueId(string argValue);
        
        [DispId(510181)]
        string GetState_Handle();
        
        [DispId(510182)]
        string GetState_UniqueId();
        
        [DispId(529183)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void CopyTo(object argContainer);
        
        [DispId(526266)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_SchParameterByName(string argName);
        
        [DispId(526562)]
        string GetState_WiringDiagramOriginUniqueId();
    }
}

/*
 * Describes a set of embedded memories behind a late-bound COM dispatch interface. It covers a
 * read target held as an int, memories reached by index alongside a separate count, a ROM lookup,
 * and loaders that fill the set from an embedded project or from an encoded text configuration.
 * Calls resolve by DispId rather than by name, so each number must stay as it is.
 */
namespace Embedded
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using EDP;
    
    
    #pragma warning disable 1591
    
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEmbeddedMemories
    {
        [System.Runtime.InteropServices.DispIdAttribute(508612)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetReadTarget();
        
        /// <summary>
        /// This is the setter counterpart of Internal_GetReadTarget, and both carry the target as a
        /// plain int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508613)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetReadTarget(int argValue);
        
        /// <summary>
        /// The memory comes back as an untyped object, so the caller casts it before use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508614)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetMemory(int argIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(508615)]
        int GetMemoryCount();
        
        [System.Runtime.InteropServices.DispIdAttribute(508616)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FindRom();
        
        [System.Runtime.InteropServices.DispIdAttribute(508617)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void FromEmbeddedProject(object argEmbeddedProject, bool argCanUseDefault);
        
        [System.Runtime.InteropServices.DispIdAttribute(508618)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void FromEmbeddedProjectDefault(object argEmbeddedProject);
        
        /// <summary>
        /// Unlike the project-based loaders, this one takes plain text and is not hidden from the
        /// editor.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508619)]
        void FromEncodedMemoryConfiguration(string argEncodedConfiguration);
    }
}

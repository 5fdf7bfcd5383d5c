using System;
using System.Runtime.InteropServices;

namespace Embedded
{
    /// <summary>
    /// Represents an Embedded toolchain addin module. This interface may be implemented by each toolchain addin
    /// to be registered by Embedded as toolchain specific code.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046") ]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch) ]
    public interface IEmbeddedModule
    {
        /// <summary>
        /// Compile Melnotro Guided UI Design.
        /// </summary>
        /// <param name="argServerDocument">An object that represents the Melnotro Guided UI Design document</param>
        /// <param name="argProject">The Embedded Project that is going to use this Melnotro Guided UI</param>
        /// <returns>Returns true if CompileAGUIDesign succeeded; false otherwise.</returns>
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
        [ DispId( 508843 ) ]
        bool CompileAGUIDesign( object argServerDocument, object argProject );
    }
}

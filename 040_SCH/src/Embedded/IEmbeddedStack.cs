using System;
using System.Runtime.InteropServices;

namespace Embedded
{
    /// <summary>
    /// Provides access to the Embedded Stack, providing build operations for Embedded Projects.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046") ]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch) ]
    public interface IEmbeddedStack
    {
        /// <summary>
        /// Compiles the project associated with the stack.
        /// </summary>
        /// <returns>Returns true if the compile operation succeeded; false otherwise.</returns>
        [ DispId( 508784 ) ]
        Boolean Compile( );

        /// <summary>
        /// Re-Compiles the project associated with the stack.
        /// </summary>
        /// <returns>Returns true if the re-compile operation succeeded; false otherwise.</returns>
        [ DispId( 508785 ) ]
        Boolean ReCompile( );

        /// <summary>
        /// Gets the compilation options from the Embedded Client, returning them as a formatted string.
        /// </summary>
        /// <returns>Compile options in a string</returns>
        [ DispId( 508786 ) ]
        string GetCompileOptions( );

        /// <summary>
        /// Gets the linker options from the Embedded Client, returning them as a formatted string.
        /// </summary>
        /// <returns>Linker options in a string</returns>
        [ DispId( 508787 ) ]
        string GetLinkerOptions( );

        /// <summary>
        /// Gets an <see cref="object"/> implementing the <see cref="IEmbeddedStackSync"/> interface. This sync object
        /// allows embedded to track changes in the stack when new files are loaded or saved.
        /// </summary>
        /// <returns>An <see cref="object"/> that implements the <see cref="IEmbeddedStackSync"/> interface</returns>
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
        [ DispId( 508788 ) ]
        object Internal_GetEmbeddedStackSyncInterface( );

        /// <summary>
        /// Gets the count of the source locations ( file paths ) provided from the Embedded Stack.
        /// </summary>
        /// <returns>The source location count</returns>
        [ DispId( 508789 ) ]
        int GetSourceLocationCount( );

        /// <summary>
        /// Gets the source location ( file path ) that is associated with a specified number. New source locations
        /// are accessible from the Embedded Stack if,for example, new toolchains locations are provided.
        /// </summary>
        /// <param name="argIndex">The index to query</param>
        /// <returns>The source location given by the specified index</returns>
        [ DispId( 508790 ) ]
        string GetSourceLocation( int argIndex );

        /// <summary>
        /// Gets the <see cref="int"/> indicating the count of any generated files associated with the stack.
        /// </summary>
        /// <returns>The count of the generated files</returns>
        [ DispId( 508791 ) ]
        int GetGeneratedFileCount( );

        /// <summary>
        /// Gets the file path of the generated file associated with a specified index.
        /// </summary>
        /// <param name="argIndex">The index to query</param>
        /// <returns>The generated file path, given by the specified index</returns>
        [ DispId( 508792 ) ]
        string GetGeneratedFile( int argIndex );
    }
}

using System;
using System.Runtime.InteropServices;

namespace Embedded
{
    /// <summary>
    /// Provides access to the memories of an <see cref="IEmbeddedProject"/>.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046") ]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch) ]
    public interface IEmbeddedMemories
    {
        /// <summary>
        /// Gets the name of the location that is currently being processed when parsing files into the memory database.
        /// This is only valid during execution of <see cref="IEmbeddedMemoryManager.ConfigureComponent"/>.
        /// </summary>
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
        [ DispId( 508612 ) ]
        int Internal_GetReadTarget( );

        /// <summary>
        /// Sets the name of the location that is currently being processed when parsing files into the memory database.
        /// This is only valid during execution of <see cref="IEmbeddedMemoryManager.ConfigureComponent"/>.
        /// </summary>
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
        [ DispId( 508613 ) ]
        void SetReadTarget( int argValue );

        /// <summary>
        /// Gets the <see cref="IEmbeddedMemory"/> addressable by a specified index.
        /// </summary>
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
        [ DispId( 508614 ) ]
        object Internal_GetMemory( int argIndex );

        /// <summary>
        /// Gets the count of <see cref="IEmbeddedMemory"/> specified.
        /// </summary>
        [ DispId( 508615 ) ]
        int GetMemoryCount( );

        /// <summary>
        /// Returns an object rather than a typed interface, so the caller must cast the result
        /// before use. It is hidden from editors like the other Internal_ members.
        /// </summary>
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
        [ DispId( 508616 ) ]
        object Internal_FindRom( );

        /// <param name="argEmbeddedProject">EmbeddedProject object</param>
        /// <param name="argCanUseDefault">Indicates if one can use the default configuration</param>
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
        [ DispId( 508617 ) ]
        void FromEmbeddedProject( object argEmbeddedProject, bool argCanUseDefault );

        /// <param name="argEmbeddedProject">EmbeddedProject object</param>
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
        [ DispId( 508618 ) ]
        void FromEmbeddedProjectDefault( object argEmbeddedProject );

        /// <summary>
        /// Sets the <see cref="IEmbeddedMemories"/> object from the specified string.
        /// </summary>
        [ DispId( 508619 ) ]
        void FromEncodedMemoryConfiguration( string argEncodedConfiguration );

    }
}

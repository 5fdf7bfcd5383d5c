using System;
using System.Runtime.InteropServices;

namespace Embedded
{
    /// <summary>
    /// Describes an Embedded memory.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046") ]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch) ]
    public interface IEmbeddedMemory
    {
        /// <summary>
        /// Gets the name of the <see cref="IEmbeddedMemory"/>.
        /// </summary>
        [ DispId( 508601 ) ]
        string GetName( );

        /// <summary>
        /// Gets the memory type of the <see cref="IEmbeddedMemory"/>, either ROM or RAM.
        /// </summary>
        /// <remarks>
        /// See also the EDEmbeddedMemoryTypes constants.
        /// </remarks>
        [ DispId( 508602 ) ]
        string GetMemType( );

        /// <summary>
        /// Gets the memory target platform of the <see cref="IEmbeddedMemory"/>, in a string representation. For example ARM or MSP430.
        /// </summary>
        [ DispId( 508603 ) ]
        string GetMemConfig( );

        /// <summary>
        /// [Internal].
        /// </summary>
        [ DispId( 508604 ) ]
        int GetMemConfigCount( );

        /// <summary>
        /// Gets the details of the memory associated with a specified index.
        /// </summary>
        [ DispId( 508605 ) ]
        bool GetIndexedMemConfig( int argnIndex, ref string argName, ref long argnAddress, ref long argValue, ref long argSize );

        /// <summary>
        /// Returns the name of the physical memory matched to this memory, as a string. Its pairing
        /// with GetIsExternal is not stated by this interface.
        /// </summary>
        [ DispId( 508606 ) ]
        string GetMatchedPhysicalMemName( );

        /// <summary>
        /// Returned as a plain object over IDispatch, so the caller must cast it to the interrupt
        /// interface it expects.
        /// </summary>
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
        [ DispId( 508607 ) ]
        object Internal_GetInterrupts( );

        /// <summary>
        /// Lets callers tell external memory devices apart from others. GetHexFileName is described
        /// as returning a file name only for an external ROM.
        /// </summary>
        [ DispId( 508608 ) ]
        bool GetIsExternal( );

        /// <summary>
        /// Gets the memory address (as a <see cref="System.Int64"/>) of the <see cref="IEmbeddedMemory"/>.
        /// </summary>
        [ DispId( 508609 ) ]
        long GetAddressAsInt( );

        /// <summary>
        /// Gets the memory size (as a <see cref="System.Int64"/>) of the <see cref="IEmbeddedMemory"/>.
        /// </summary>
        [ DispId( 508610 ) ]
        long GetSizeAsInt( );

        /// <summary>
        /// Returns the hex file name if the ROM at address is an external memory device.
        /// </summary>
        /// <param name="argEmbeddedProject">The <see cref="IEmbeddedProject"/> context</param>
        [ DispId( 508611 ) ]
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
        string GetHexFileName( object argEmbeddedProject );
    }
}

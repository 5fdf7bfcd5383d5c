using System;
using System.Runtime.InteropServices;

namespace Embedded
{
    /// <summary>
    /// Provides the memory configuration description.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046") ]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch) ]
    public interface IEmbeddedMemoryManager
    {
        /// <summary>
        /// argTarget is an int, matching the int that Internal_GetReadTarget and SetReadTarget use
        /// on IEmbeddedMemories. The read target is documented as valid only while this call runs.
        /// </summary>
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
        [ DispId( 508620 ) ]
        Boolean ConfigureComponent( object argComponent, int argTarget );

        /// <summary>
        /// Takes the component as an untyped object, so the caller must pass the COM object that
        /// the implementation expects.
        /// </summary>
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
        [ DispId( 508621 ) ]
        void ConfigureEmbeddedProject( object argComponent );

        /// <summary>
        /// The returned object is meant to be cast to IEmbeddedMemories. argTarget uses the same
        /// int as the read target of that interface.
        /// </summary>
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
        [ DispId( 508622 ) ]
        object Internal_CreateEmbeddedMemories( int argTarget );

        /// <summary>
        /// Check this before calling EraseEmbeddedProjectMemoryConfiguration, so that an existing
        /// configuration is not dropped unawares.
        /// </summary>
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
        [ DispId( 508623 ) ]
        bool EmbeddedProjectHasExistingMemoryConfiguration( object argEmbeddedProject );

        /// <summary>
        /// Removes the memory configuration stored on the project. Afterwards
        /// EmbeddedProjectHasExistingMemoryConfiguration can be used to confirm the project has
        /// none.
        /// </summary>
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
        [ DispId( 508624 ) ]
        void EraseEmbeddedProjectMemoryConfiguration( object argEmbeddedProject );

        /// <summary>
        /// Gets the name of the toolchain that the specified <see cref="IEmbeddedProject"/> uses.
        /// </summary>
        /// <param name="argEmbeddedProject">The <see cref="IEmbeddedProject"/> to query</param>
        /// <returns>The toolchain name of the toolchain. Returns an empty string if the toolchain name cannot be determined.</returns>
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
        [ DispId( 508625 ) ]
        string GetToolchainNameFromEmbeddedProject( object argEmbeddedProject );

        /// <summary>
        /// Gets the name of the toolchain that implements a specific schematic library reference.
        /// </summary>
        /// <param name="argSchLibRef">Identifier for the schematic library, e.g, Microchip_PIC24F_FJ.SchLib</param>
        /// <returns>The toolchain name of the toolchain. Returns an empty string if the toolchain name cannot be determined.</returns>
        [ DispId( 508626 ) ]
        string GetToolchainNameFromSchLibRef( string argSchLibRef );

        /// <summary>
        /// Determines whether a file is a schematic library usable by Embedded.
        /// </summary>
        /// <param name="argLibRef">The schematic library file path</param>
        /// <returns>True if the schematic library is defined and usable by Embedded.</returns>
        [ DispId( 508627 ) ]
        bool IsDefinedSchLibRef( string argLibRef );

        /// <summary>
        /// The processor is passed as an untyped object. It is hidden from editors, as is
        /// AutoConfigureOpenBusProcessor.
        /// </summary>
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
        [ DispId( 508628 ) ]
        void UpdateComponentBuses( object argProcessor );

        /// <summary>
        /// Hidden from editors, like the other methods here that take untyped processor or project
        /// objects.
        /// </summary>
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
        [ DispId( 508629 ) ]
        void AutoConfigureOpenBusProcessor( object argProcessor );
    }
}

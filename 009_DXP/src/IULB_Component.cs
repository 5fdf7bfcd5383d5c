using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>  
    /// IULB_Component Interface  
    /// </summary>  
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_Component : IEDM_ParameterizedRecord
    {
        #region methods

        #region methods

        /// <summary>
        /// Calls IULB_Component.Internal_GetRevision
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2917)]
        object Internal_GetRevision();

        /// <summary>
        /// Calls IULB_Component.Internal_GetSymbols
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2918)]
        object Internal_GetSymbols();

        /// <summary>
        /// Calls IULB_Component.Internal_GetFootprints
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2919)]
        object Internal_GetFootprints();

        /// <summary>
        /// Sets the value of IULB_Component for property Revision.
        /// </summary>
        /// <param name="argValue">Variant argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2920)]
        void SetRevision(object argValue);

        /// <summary>
        /// Sets the value of IULB_Component for property Symbols.
        /// </summary>
        /// <param name="argValue">Variant argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2921)]
        void SetSymbols(object argValue);

        /// <summary>
        /// Sets the value of IULB_Component for property Footprints.
        /// </summary>
        /// <param name="argValue">Variant argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2922)]
        void SetFootprints(object argValue);

        /// <summary>
        /// Calls IULB_Component.Internal_GetSimulations
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(3141)]
        object Internal_GetSimulations();

        /// <summary>
        /// Sets the value of IULB_Component for property Simulations.
        /// </summary>
        /// <param name="argValue">Variant argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(3142)]
        void SetSimulations(object argValue);

        #endregion

        #endregion



    }
}

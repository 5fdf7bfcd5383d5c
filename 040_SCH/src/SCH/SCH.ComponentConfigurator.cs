using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DXP;

namespace SCH
{
    // Description:  To allow custom implementation of configuration,
    //                GenerateNetlist, naming and Offset for Core based instances. 
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentConfigurator
    {
        // Description:  return the configurator name 
        [DispId(508800)]
        string GetState_ConfiguratorName();

        // Description:  argSchComponent is SchComponent object.
        //                Note: - SchComponent is an outO/P argument. 
        //                        - Hence, SchComponent object 
        //                        must be created externally and 
        //                        passed to the following function.  
        [DispId(508801)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string GetParameters(object argSchComponent);

        /// <summary>
        /// Fills the externally created SchComponent; the bool reports whether configuration
        /// succeeded.
        /// </summary>
        [DispId(508802)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ConfigureComponent(object argSchComponent);

        // Description:  argSchComponent is SchComponent object 
        //                Note: - SchComponent is an outO/P argument. 
        //                        - Hence, SchComponent object 
        //                        must be created externally and 
        //                        passed to the following function. 
        [DispId(508803)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetConfigurationParametersToDefault(object argSchComponent);

        // Description:  Generates target configuration in the form of EDIF or HDL format. 
        [DispId(508804)]
        bool GenerateNetlist(string argParameters, string argFileName);

        /// <summary>
        /// Same as ConfigureComponent, but the configuration comes from argParamString rather than
        /// from interaction.
        /// </summary>
        [DispId(508805)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ConfigureComponentParametrically(object argSchComponent, string argParamString);

        // Description:  Generates target configuration in the form of EDIF or HDL format. 
        [DispId(508806)]
        bool GenerateNetlist_1(string argParameters, string argExtendedParams, string argFileName);

        // Description:  used to determine if a child core is used by this core. 
        [DispId(508807)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IsChildCoreUsed(string argChildCoreName, object argSchComponent);

        // Description:  used to determine this core supports Verilog netlist or not. 
        [DispId(508808)]
        bool IsVerilogSupported();

        // Description:  creates detailed report about core configuration 
        [DispId(508809)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string GenerateReport(object argSchComponent);

        // Description:  generates configurable values in specified format. 
        [DispId(508810)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string GetConfigurationValues(object argSchComponent);

        /// <summary>
        /// Writes generated code into the two file objects the caller supplies; the instance name
        /// and configuration values come first.
        /// </summary>
        [DispId(508811)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool GenerateSoftwareCode(string argInstanceName, string argConfigurationValues, object argHeaderFile, object argSourceFile);

        /// <summary>
        /// The encoded parameter string is passed by reference, so the dialog's result replaces the
        /// caller's value.
        /// </summary>
        [DispId(508812)]
        void Import_FromDialog(ref string argEncodedParamString);

        // Description:  Updates the symbol 
        [DispId(508813)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool UpdateSymbol(object argSchComponent);

        // Description:  Determines if the given configurable parameters are same or not. 
        [DispId(508814)]
        bool AreConfigurableParametersEquivalent(string argEncodedParamString, string argBEncodedParamString);

        // Description:  return paramater string from a part . if argPart is nothing, then it returns the paramater string from all parts 
        [DispId(510265)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string GetParametersFromPart(object argPart);

        /// <summary>
        /// Part-level form of IsChildCoreUsed, checking a single part rather than the whole
        /// component.
        /// </summary>
        [DispId(510266)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IsChildCoreUsedByPart(string argChildCoreName, object argPart);
    }
}

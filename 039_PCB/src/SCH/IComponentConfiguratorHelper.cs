/*
 * Extension methods let an IComponentConfigurator be driven with typed arguments: an
 * ISch_Component, an IPart, or two IEmbeddedCode objects. Each method upcasts those arguments to
 * object, which hands over the same reference and keeps null as null. It then forwards them,
 * together with any strings, in the original order and returns the configurator's string or
 * Boolean result unchanged. The methods share no state and check nothing, so any sequence of
 * calls, such as configuring a component and then reading its values or report, is left entirely
 * to the configurator.
 */
using EDP;
using WSM;

namespace SCH
{
    /// <summary>
    /// NODOC GLOBALHELPERSTART
    /// </summary>
    public static class IComponentConfiguratorHelper
    {
        public static System.String GetParameters(this IComponentConfigurator componentconfiguratorIntf, ISch_Component argSchComponent)
        {
            object _argSchComponent = (object)argSchComponent;
            System.String Result = componentconfiguratorIntf.GetParameters(_argSchComponent);
            return Result;
        }

        public static System.Boolean ConfigureComponent(this IComponentConfigurator componentconfiguratorIntf, ISch_Component argSchComponent)
        {
            object _argSchComponent = (object)argSchComponent;
            System.Boolean Result = componentconfiguratorIntf.ConfigureComponent(_argSchComponent);
            return Result;
        }

        /// <summary>
        /// This method returns nothing, so a caller cannot learn from it whether resetting the
        /// parameters to their defaults took effect.
        /// </summary>
        public static void SetConfigurationParametersToDefault(this IComponentConfigurator componentconfiguratorIntf, ISch_Component argSchComponent)
        {
            object _argSchComponent = (object)argSchComponent;
            componentconfiguratorIntf.SetConfigurationParametersToDefault(_argSchComponent);
        }

        /// <summary>
        /// argParamString is passed through as is; a null or empty string is handed on without any
        /// check.
        /// </summary>
        public static System.Boolean ConfigureComponentParametrically(this IComponentConfigurator componentconfiguratorIntf, ISch_Component argSchComponent, System.String argParamString)
        {
            object _argSchComponent = (object)argSchComponent;
            System.Boolean Result = componentconfiguratorIntf.ConfigureComponentParametrically(_argSchComponent, argParamString);
            return Result;
        }

        /// <summary>
        /// In both this wrapper and the underlying call, the child core name comes first and the
        /// component second, the same order IsChildCoreUsedByPart uses below.
        /// </summary>
        public static System.Boolean IsChildCoreUsed(this IComponentConfigurator componentconfiguratorIntf, System.String argChildCoreName, ISch_Component argSchComponent)
        {
            object _argSchComponent = (object)argSchComponent;
            System.Boolean Result = componentconfiguratorIntf.IsChildCoreUsed(argChildCoreName, _argSchComponent);
            return Result;
        }

        public static System.String GenerateReport(this IComponentConfigurator componentconfiguratorIntf, ISch_Component argSchComponent)
        {
            object _argSchComponent = (object)argSchComponent;
            System.String Result = componentconfiguratorIntf.GenerateReport(_argSchComponent);
            return Result;
        }

        public static System.String GetConfigurationValues(this IComponentConfigurator componentconfiguratorIntf, ISch_Component argSchComponent)
        {
            object _argSchComponent = (object)argSchComponent;
            System.String Result = componentconfiguratorIntf.GetConfigurationValues(_argSchComponent);
            return Result;
        }

        /// <summary>
        /// Unlike the other methods, this one takes no component. It forwards an instance name and
        /// a configuration values string as given, then the two IEmbeddedCode objects, header first
        /// and source second, upcast to object.
        /// </summary>
        public static System.Boolean GenerateSoftwareCode(this IComponentConfigurator componentconfiguratorIntf, System.String argInstanceName, System.String argConfigurationValues, IEmbeddedCode argHeaderFile, IEmbeddedCode argSourceFile)
        {
            object _argHeaderFile = (object)argHeaderFile;
            object _argSourceFile = (object)argSourceFile;
            System.Boolean Result = componentconfiguratorIntf.GenerateSoftwareCode(argInstanceName, argConfigurationValues, _argHeaderFile, _argSourceFile);
            return Result;
        }

        public static System.Boolean UpdateSymbol(this IComponentConfigurator componentconfiguratorIntf, ISch_Component argSchComponent)
        {
            object _argSchComponent = (object)argSchComponent;
            System.Boolean Result = componentconfiguratorIntf.UpdateSymbol(_argSchComponent);
            return Result;
        }

        /// <summary>
        /// This method and IsChildCoreUsedByPart below mirror GetParameters and IsChildCoreUsed,
        /// taking an IPart in place of a schematic component.
        /// </summary>
        public static System.String GetParametersFromPart(this IComponentConfigurator componentconfiguratorIntf, IPart argPart)
        {
            object _argPart = (object)argPart;
            System.String Result = componentconfiguratorIntf.GetParametersFromPart(_argPart);
            return Result;
        }

        public static System.Boolean IsChildCoreUsedByPart(this IComponentConfigurator componentconfiguratorIntf, System.String argChildCoreName, IPart argPart)
        {
            object _argPart = (object)argPart;
            System.Boolean Result = componentconfiguratorIntf.IsChildCoreUsedByPart(argChildCoreName, _argPart);
            return Result;
        }
    }
    /// <summary>
    /// NODOC GLOBALHELPEREND
    /// </summary>
}

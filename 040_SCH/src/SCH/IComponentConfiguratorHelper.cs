/*
 * Gives IComponentConfigurator typed overloads that accept ISch_Component, IEmbeddedCode and
 * EDP.IPart values and hand them on as object to the interface's own members of the same name.
 * Each method copies its typed argument into an object local and calls the interface member with
 * the other arguments in the same order. It returns whatever that call returns. No state is kept
 * between calls, and no call has to come before another.
 */
namespace SCH;

public static class IComponentConfiguratorHelper
{
	public static string GetParameters(this IComponentConfigurator componentconfiguratorIntf, ISch_Component argSchComponent)
	{
		object i = argSchComponent;
		return componentconfiguratorIntf.GetParameters(i);
	}

	public static bool ConfigureComponent(this IComponentConfigurator componentconfiguratorIntf, ISch_Component argSchComponent)
	{
		object i = argSchComponent;
		return componentconfiguratorIntf.ConfigureComponent(i);
	}

	public static void SetConfigurationParametersToDefault(this IComponentConfigurator componentconfiguratorIntf, ISch_Component argSchComponent)
	{
		object i = argSchComponent;
		componentconfiguratorIntf.SetConfigurationParametersToDefault(i);
	}

	public static bool ConfigureComponentParametrically(this IComponentConfigurator componentconfiguratorIntf, ISch_Component argSchComponent, string argParamString)
	{
		object i = argSchComponent;
		return componentconfiguratorIntf.ConfigureComponentParametrically(i, argParamString);
	}

	/// <summary>
	/// The name comes first and the component second, as in the interface member; only the
	/// component is widened.
	/// </summary>
	public static bool IsChildCoreUsed(this IComponentConfigurator componentconfiguratorIntf, string argChildCoreName, ISch_Component argSchComponent)
	{
		object i = argSchComponent;
		return componentconfiguratorIntf.IsChildCoreUsed(argChildCoreName, i);
	}

	public static string GenerateReport(this IComponentConfigurator componentconfiguratorIntf, ISch_Component argSchComponent)
	{
		object i = argSchComponent;
		return componentconfiguratorIntf.GenerateReport(i);
	}

	public static string GetConfigurationValues(this IComponentConfigurator componentconfiguratorIntf, ISch_Component argSchComponent)
	{
		object i = argSchComponent;
		return componentconfiguratorIntf.GetConfigurationValues(i);
	}

	/// <summary>
	/// Header and source are widened separately. The header object goes third and the source object
	/// fourth, so swapping the two locals would swap header and source.
	/// </summary>
	public static bool GenerateSoftwareCode(this IComponentConfigurator componentconfiguratorIntf, string argInstanceName, string argConfigurationValues, IEmbeddedCode argHeaderFile, IEmbeddedCode argSourceFile)
	{
		object i = argHeaderFile;
		object j = argSourceFile;
		return componentconfiguratorIntf.GenerateSoftwareCode(argInstanceName, argConfigurationValues, i, j);
	}

	public static bool UpdateSymbol(this IComponentConfigurator componentconfiguratorIntf, ISch_Component argSchComponent)
	{
		object i = argSchComponent;
		return componentconfiguratorIntf.UpdateSymbol(i);
	}

	/// <summary>
	/// Works from an EDP.IPart rather than a schematic component; the part also reaches the
	/// interface as object.
	/// </summary>
	public static string GetParametersFromPart(this IComponentConfigurator componentconfiguratorIntf, EDP.IPart argPart)
	{
		object i = argPart;
		return componentconfiguratorIntf.GetParametersFromPart(i);
	}

	public static bool IsChildCoreUsedByPart(this IComponentConfigurator componentconfiguratorIntf, string argChildCoreName, EDP.IPart argPart)
	{
		object i = argPart;
		return componentconfiguratorIntf.IsChildCoreUsedByPart(argChildCoreName, i);
	}
}

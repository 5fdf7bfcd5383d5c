using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;

namespace Melnotro.Controls.Wpf;

public class IoCResolver : MarkupExtension
{
	/// <summary>
	/// Must be set before XAML that uses this extension loads. While it is null, every target
	/// receives null.
	/// </summary>
	public static Func<Type, string, object> Resolve { get; set; }

	[ConstructorArgument("contractName")]
	public string ContractName { get; set; }

	public IoCResolver()
	{
	}

	public IoCResolver(string contractName)
	{
		ContractName = contractName;
	}

	public override object ProvideValue(IServiceProvider serviceProvider)
	{
		DesignerProperties.GetIsInDesignMode(new DependencyObject());
		IProvideValueTarget obj = (IProvideValueTarget)serviceProvider.GetService(typeof(IProvideValueTarget));
		// Only CLR property targets work. A dependency property target fails this cast.
		PropertyInfo propertyInfo = (PropertyInfo)obj.TargetProperty;
		Type propertyType = propertyInfo.PropertyType;
		return Resolve?.Invoke(propertyType, ContractName);
	}
}

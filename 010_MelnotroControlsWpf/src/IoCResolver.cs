/*
 * A XAML markup extension that asks the static Resolve hook for an object of the target property's
 * type, optionally narrowed by ContractName. Without a hook it yields null.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;

namespace Melnotro.Controls.Wpf;

public class IoCResolver : MarkupExtension
{
	/// <summary>
	/// Read on every ProvideValue call, so it must be set before the markup is loaded.
	/// </summary>
	public static Func<Type, string, object> Resolve { get; set; }

	/// <summary>
	/// Lets XAML writers emit ContractName as the positional constructor argument.
	/// </summary>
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
		// CLR property targets and dependency property targets both work.
		PropertyInfo propertyInfo = obj.TargetProperty as PropertyInfo;
		Type propertyType = propertyInfo?.PropertyType ?? ((DependencyProperty)obj.TargetProperty).PropertyType;
		return Resolve?.Invoke(propertyType, ContractName);
	}
}

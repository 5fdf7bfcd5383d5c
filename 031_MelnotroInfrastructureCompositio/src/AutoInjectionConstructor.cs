using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Unity;
using Unity.Builder;
using Unity.Builder.Policy;
using Unity.Injection;
using Unity.Policy;
using Unity.Registration;

namespace Melnotro.Infrastructure.Composition.Unity
{
	/// <summary>
	/// Fixes which constructor Unity uses for a registration and supplies its arguments: named
	/// overrides become fixed values, all other parameters are resolved from the container.
	/// </summary>
	public class AutoInjectionConstructor : InjectionMember
	{
		private readonly CtorParameterOverride[] ctorParameterOverrides;

		public AutoInjectionConstructor(params CtorParameterOverride[] ctorParameterOverrides)
		{
			// A null params array is treated as no overrides, so the lookups below never see null.
			this.ctorParameterOverrides = ctorParameterOverrides ?? new CtorParameterOverride[0];
		}

		public override void AddPolicies(Type serviceType, Type implementationType, string name, IPolicyList policies)
		{
			var ctor = Melnotro.Infrastructure.Composition.Configuration.Implementation.CtorCache.FindConstructor(implementationType, ctorParameterOverrides);
			var ctorParameters = GetSelectedConstructorParameterValues(ctor, ctorParameterOverrides);
			// The policy is keyed by implementation type and registration name, so it applies only
			// to that one named mapping.
			policies.Set<IConstructorSelectorPolicy>(new SpecifiedConstructorSelectorPolicy(ctor, ctorParameters.ToArray()), new NamedTypeBuildKey(implementationType, name));
        }

		private static IEnumerable<InjectionParameterValue> GetSelectedConstructorParameterValues(ConstructorInfo ctor, IEnumerable<CtorParameterOverride> ctorParameterOverrides)
		{
			var result = new List<InjectionParameterValue>();

			foreach (var ctorParameter in ctor.GetParameters())
			{
				// Matching is by exact, case-sensitive parameter name; if two overrides share a
				// name, only the first is used.
				var ctorParameterOverride = ctorParameterOverrides.FirstOrDefault(x => x.Name == ctorParameter.Name);
				if (ctorParameterOverride != null)
				{
					result.Add(InjectionParameterValue.ToParameter(ctorParameterOverride.Value));
				}
				else
				{
					result.Add(new ResolvedParameter(ctorParameter.ParameterType));
				}
			}

			return result;
		}
	}
}

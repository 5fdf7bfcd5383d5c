/*
 * Pins a registration to one constructor with fixed and container-resolved arguments. AddPolicies
 * takes the constructor that CtorCache.FindConstructor picks for the implementation type and the
 * overrides, then builds one value per parameter: a fixed InjectionParameter where an override
 * names it, otherwise a ResolvedParameter. It stores a SpecifiedConstructorSelectorPolicy in the
 * registration's policy set, and that policy hands Unity the same InjectionConstructor on every
 * build.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Unity;
using Unity.Injection;
using Unity.Policy;

namespace Melnotro.Infrastructure.Composition.Unity
{
	public class AutoInjectionConstructor : InjectionMember
	{
		private readonly CtorParameterOverride[] ctorParameterOverrides;

		public AutoInjectionConstructor(params CtorParameterOverride[] ctorParameterOverrides)
		{
			// A null params array becomes empty, so FindConstructor and the override lookup below
			// never receive null.
			this.ctorParameterOverrides = ctorParameterOverrides ?? new CtorParameterOverride[0];
		}

		public override void AddPolicies<TContext, TPolicySet>(Type serviceType, Type implementationType, string name, ref TPolicySet policies)
		{
			var ctor = Melnotro.Infrastructure.Composition.Configuration.Implementation.CtorCache.FindConstructor(implementationType, ctorParameterOverrides);
			var ctorParameters = GetSelectedConstructorParameterValues(ctor, ctorParameterOverrides);
			// The policy is set on the registration's own policy set, so it applies only to that
			// one named mapping.
			policies.Set(typeof(ISelect<ConstructorInfo>), new SpecifiedConstructorSelectorPolicy(new InjectionConstructor(ctor, ctorParameters.ToArray())));
        }

		private static IEnumerable<object> GetSelectedConstructorParameterValues(ConstructorInfo ctor, IEnumerable<CtorParameterOverride> ctorParameterOverrides)
		{
			var result = new List<object>();

			foreach (var ctorParameter in ctor.GetParameters())
			{
				// Overrides match parameters by exact name, and the first match wins. Example: for
				// a constructor (string conn, ILogger log) with an override conn="x", the result
				// is [InjectionParameter(string, "x"), ResolvedParameter(ILogger)].
				var ctorParameterOverride = ctorParameterOverrides.FirstOrDefault(x => x.Name == ctorParameter.Name);
				if (ctorParameterOverride != null)
				{
					result.Add(new InjectionParameter(ctorParameter.ParameterType, ctorParameterOverride.Value));
				}
				else
				{
					result.Add(new ResolvedParameter(ctorParameter.ParameterType));
				}
			}

			return result;
		}
	}

	/// <summary>
	/// Constructor selection of one registration: always the constructor, with its parameter
	/// values, that <see cref="AutoInjectionConstructor"/> chose.
	/// </summary>
	internal class SpecifiedConstructorSelectorPolicy : ISelect<ConstructorInfo>
	{
		private readonly InjectionConstructor injectionConstructor;

		public SpecifiedConstructorSelectorPolicy(InjectionConstructor injectionConstructor)
		{
			this.injectionConstructor = injectionConstructor;
		}

		public IEnumerable<object> Select(Type type, IPolicySet registration)
		{
			// Exactly one selection is yielded, whatever type or registration is passed.
			yield return injectionConstructor;
		}
	}
}

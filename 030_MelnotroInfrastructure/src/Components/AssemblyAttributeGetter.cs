/*
 * Loads an assembly file and describes its attributes as flat string dictionaries. The first
 * dictionary is a synthetic entry for the assembly version. Each custom attribute then adds one
 * dictionary with its type names, the target file, and its constructor and named argument values
 * keyed by parameter or member name. Deriving from MarshalByRefObject lets callers in another
 * AppDomain use the instance by reference.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Melnotro.Infrastructure.Components
{
  public class AssemblyAttributeGetter : MarshalByRefObject, IAssemblyAttributeGetter
  {
    public IEnumerable<IEnumerable<KeyValuePair<string, string>>> GetAssemblyAttributes(string assemblyFile)
    {
      IList<IDictionary<string, string>> data = new List<IDictionary<string, string>>();

      Assembly assembly = Assembly.LoadFrom(assemblyFile);
      IEnumerable<CustomAttributeData> assemblyAttributes = CustomAttributeData.GetCustomAttributes(assembly);

      data.Add(new Dictionary<string, string>()
      {
        { "AttrFullName", typeof(AssemblyVersionAttribute).FullName },
        { "AttrName", typeof(AssemblyVersionAttribute).Name },
        { "AttrNamespace",  typeof(AssemblyVersionAttribute).Namespace },
        { "AttrTargetAssembly", assemblyFile },
        { "Version", assembly.GetName().Version.ToString() },
        { "MajorVersion", assembly.GetName().Version.Major.ToString() },
        { "MinorVersion", assembly.GetName().Version.Minor.ToString() },
        { "BuildVersion",  assembly.GetName().Version.Build.ToString() },
        { "RevisionVersion", assembly.GetName().Version.Revision.ToString() }
      });

      foreach (var attr in assemblyAttributes)
      {
        Dictionary<string, string> attrDict = new Dictionary<string, string>()
        {
          { "AttrTargetAssembly", assemblyFile }
        };

        attrDict["AttrFullName"] = attr.Constructor.DeclaringType.FullName;
        attrDict["AttrName"] = attr.Constructor.DeclaringType.Name;
        attrDict["AttrNamespace"] = attr.Constructor.DeclaringType.Namespace;

        data.Add(attrDict);

        ParameterInfo[] ctorParams = attr.Constructor.GetParameters();

        // Constructor values pair with parameter names by position. A parameter or named member
        // whose name matches an existing key, such as AttrName, overwrites that key's value.
        for (int counter = 0; counter < attr.ConstructorArguments.Count; counter++)
        {
          attrDict[ctorParams[counter].Name] = Convert.ToString(attr.ConstructorArguments[counter].Value);
        }

        if (attr.NamedArguments != null)
        {
          foreach (var nAttr in attr.NamedArguments)
          {
            attrDict[nAttr.MemberInfo.Name] = Convert.ToString(nAttr.TypedValue.Value);
          }
        }
      }

      return data;
    }
  }
}

/*
 * Reads the attributes of an assembly file, giving each attribute as its own sequence of string
 * name-value pairs.
 */
using System.Collections.Generic;

namespace Melnotro.Infrastructure.Components
{
  internal interface IAssemblyAttributeGetter
  {
    IEnumerable<IEnumerable<KeyValuePair<string, string>>> GetAssemblyAttributes(string assemblyFile);
  }
}

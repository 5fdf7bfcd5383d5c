using System;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Marks a view model property, under the given name, as one the properties visitors go through.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class VisitableAttribute : Attribute
    {
        public VisitableAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

namespace Melnotro.Infrastructure.Composition
{
    /// <summary>
    /// A value given for the constructor parameter of this name when the container builds an
    /// object, instead of resolving that parameter.
    /// </summary>
    public class CtorParameterOverride
    {
        public CtorParameterOverride(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; }
    }
}

/*
 * Contract for applying a decoration to any object; the parameter may be null.
 */
namespace Melnotro.Controls.Wpf.Core
{
    public interface IDecorator
    {
        void ApplyTo(object? obj);
    }
}

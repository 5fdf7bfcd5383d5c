/*
 * Declares a CounterLogic getter contract, a parameterless callback delegate and a name-value-to-T
 * delegate.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    public interface ICounterLogicProvider
    {
        CounterLogic GetCounterLogic();
    }

    public delegate void OnDisposeHandler();

    public delegate T ParameterSelector<T>(string parameterName, string parameterValue);
}

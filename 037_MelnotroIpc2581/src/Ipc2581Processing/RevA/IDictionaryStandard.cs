using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    /// <summary>
    /// Dictionary of standard pad shapes; features refer to an entry by the returned id.
    /// </summary>
    public interface IDictionaryStandard
    {
        string AddCachedShape(IStandard shape);
    }
}

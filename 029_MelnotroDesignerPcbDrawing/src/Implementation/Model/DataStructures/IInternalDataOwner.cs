/*
 * Lets an owner hand out and replace its IInternalData through a get and set method pair.
 */
using System.Runtime.CompilerServices;

namespace Melnotro.Designer.PcbDrawing.Implementation.Model.DataStructures
{
    public interface IInternalDataOwner
    {
        IInternalData GetInternalData();

        void SetInternalData(IInternalData internalData);
    }
}

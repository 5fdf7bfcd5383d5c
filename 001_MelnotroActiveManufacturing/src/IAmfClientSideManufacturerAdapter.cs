/*
 * Contract for a manufacturer's client-side adapter. It is initialized with the running
 * application and builds data triggers that apply an operation and value to a property of a target
 * object.
 */
using System.Threading.Tasks;
using Melnotro.Infrastructure.Data.Triggers;

namespace Melnotro.ActiveManufacturing
{
    public interface IAmfClientSideManufacturerAdapter
    {
        Task Initialize(IAmfApplication amfApplication);

        DataTrigger CreateUITrigger(string name, object target, string targetProperty, 
                                    DataTriggerTargetOperation targetOperation, 
                                    object targetValue, object bindingContext);
    }
}

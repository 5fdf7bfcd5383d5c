/*
 * Common base for these view models; it adds nothing to ObservableObject.
 */
namespace Melnotro.ActiveManufacturing.ViewModels
{
    using Melnotro.Infrastructure.Data;

    public abstract class ViewModelBase : ObservableObject
    {
    }
}

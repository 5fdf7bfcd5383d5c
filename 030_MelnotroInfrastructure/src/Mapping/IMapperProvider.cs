/*
 * Returns a mapper, optionally chosen by configuration name, which defaults to null.
 */
namespace Melnotro.Infrastructure.Mapping
{
    public interface IMapperProvider
    {
        IMapper GetMapper(string configurationName = null);
    }
}

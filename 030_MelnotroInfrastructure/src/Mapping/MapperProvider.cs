/*
 * Holds one default mapper plus mappers keyed by name. A null or empty name reads or writes the
 * default, and any other name uses the dictionary. Registering a name again replaces the earlier
 * mapper.
 */
using System.Collections.Generic;

namespace Melnotro.Infrastructure.Mapping
{
    public class MapperProvider : IMapperProvider
    {
        private IMapper defaultMapper;
        private readonly Dictionary<string, IMapper> namedMappers = new Dictionary<string, IMapper>();

        public void RegisterMapper(IMapper mapper, string name = null)
        {
            if (string.IsNullOrEmpty(name))
                defaultMapper = mapper;
            else
                namedMappers[name] = mapper;
        }

        public IMapper GetMapper(string name = null)
        {
            if (string.IsNullOrEmpty(name))
                return defaultMapper;
            
            // An unregistered name throws KeyNotFoundException from the dictionary indexer, while
            // an unset default simply returns null.
            return namedMappers[name];
        }
    }
}

using System.Collections.Generic;
using System.Linq;

using Melnotro.Infrastructure.Globalization;

using AutoMapper;

namespace Melnotro.Data.XLibraries.LocalLibrary
{
    /// <summary>
    /// Convert XLibrary internal XML like string resource to XLib DTO string resource object.
    /// </summary>
    public class LStringToDtoTypeConverter :
        ITypeConverter<LString, IEnumerable<DataContracts.StringResourceDto>>
    {
        /// <summary>
        /// Convert `LString` to `IEnumerable&lt;StringResourceDto&gt;`
        /// </summary>
        /// <param name="source">String resource object</param>
        /// <param name="destination">Converted object</param>
        /// <param name="context">Resolution context</param>
        /// <returns>Converted object</returns>
        public IEnumerable<DataContracts.StringResourceDto> Convert(LString source, IEnumerable<DataContracts.StringResourceDto> destination, ResolutionContext context)
        {
            // A null LString maps to a null collection, not an empty one.
            if (source == null)
                return null;

            // Each culture key becomes one DTO entry; ToList fixes the result so it is not
            // evaluated lazily.
            return source.Select(x => new DataContracts.StringResourceDto { Culture = x.Key, Value = x.Value }).ToList();
        }
    }

    /// <summary>
    /// Convert XLib DTO string resource to XLibrary internal XML like string resource object.
    /// </summary>
    public class LStringFromDtoTypeConverter :
        ITypeConverter<IEnumerable<DataContracts.StringResourceDto>, LString>
    {
        /// <summary>
        /// Convert `IEnumerable&lt;StringResourceDto&gt;` to `LString`
        /// </summary>
        /// <param name="source">string resource object</param>
        /// <param name="destination">Converted object</param>
        /// <param name="context">Resolution context</param>
        /// <returns>Converted object</returns>
        public LString Convert(IEnumerable<DataContracts.StringResourceDto> source,
            LString destination, ResolutionContext context)
        {
            // A null DTO collection maps to an empty LString, not null, so the two directions are
            // not symmetric for null.
            if (source == null)
                return new LString();

            // ToDictionary throws on a duplicate Culture and on a null Culture key.
            var d = source.ToDictionary(x => x.Culture, x => x.Value);

            return new LString(d);
        }
    }
}

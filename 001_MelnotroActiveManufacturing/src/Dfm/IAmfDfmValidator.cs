using System.Collections.Generic;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;

namespace Melnotro.ActiveManufacturing.Dfm
{
    /// <summary>
    /// Fabrication profile validator.
    /// </summary>
    public interface IAmfDfmValidator
    {
        /// <summary>
        /// Validates given PCB design data against given fabrication profile by DFM rules.
        /// </summary>
        /// <param name="profile">Fabrication profile.</param>
        /// <param name="options">DFM options.</param>
        /// <returns>Task that represents validation action.</returns>
        Task<IReadOnlyList<IAmfDfmRuleViolation>> Validate(IAmfFabProfile profile, IAmfDfmCheckOptions options);
    }
}

/*
 * Plain data holder for one manufacturer: its info record, its loaded library and the assembly of
 * its client-side adapter package. All three are settable and are filled in by the creator without
 * checks.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.ActiveManufacturing.Libraries;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Infrastructure.Globalization;
using Melnotro.Infrastructure.IO;

namespace Melnotro.ActiveManufacturing.Manufacturers
{
    public class AmfManufacturer : IAmfManufacturer
    {
        #region Ctor

        public AmfManufacturer()
        {
        }

        #endregion

        #region IAmfManufacturer

        #region Properties

        public AmfManufacturerInfoDto ManufacturerInfo { get; set; }

        public IAmfLibrary AmfLibrary { get; set; }

        /// <summary>
        /// Null when the manufacturer has no client-side adapter package; the factory allows for
        /// this.
        /// </summary>
        public Assembly AdapterAssembly { get; set; }
        #endregion
        #endregion
    }
}

/*
 * Answers every product-specific flag with false and every string query with null, and is exported
 * as the implementation of that flags interface.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Platform.Services
{
    [Export(typeof(IProductSpecificFlags))]
    class Melnotro_PSF : IProductSpecificFlags
    {
        public bool this[PSF index] { get { return false; } }

        public string GetString(PSF flag) { return null; }
    }
}

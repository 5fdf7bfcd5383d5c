/*
 * Reports product-specific flags for this platform. The indexer returns true only for
 * PSF.NoUILogin and false for every other flag, and GetString returns null for any flag.
 */
namespace Melnotro.Designer.Mechatronic.Platform.Services
{
    using System.ComponentModel.Composition;
    using Contracts;

    [Export(typeof(IProductSpecificFlags))]
    class SWPCB_PSF : IProductSpecificFlags
    {
        public bool this[PSF index]
        {
            get
            {
                switch (index)
                {
                    case PSF.NoUILogin:
                        return true;
                }

                return false;
            }
        }

        public string GetString(PSF flag)
        {
            return null;
        }

    }
}

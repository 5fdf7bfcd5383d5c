/*
 * Reuses every CreoV124 file set, rename and path rule under version 13.4.
 */
using Microsoft.Win32;

namespace Melnotro.Designer.PtcCreo.InstallUI
{
    internal class CreoV134 : CreoV124
    {
        public CreoV134() : base("13.4", "<any datecodes>") { }
    }
}

using System;
using System.Linq;
using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Library Component Full Info Reader interface is implemented internally by Melnotro Designer.
   ///
   ///  An ILibCompFullInfoReader object takes a CSV file that contains full component information,
   ///  parses the data, and stores the relevant information in a collection accessed by this interface,
   ///  including:
   ///
   /// ""<br/>
   ///  * Localization (localized) component descriptions
   ///  * Symbols (library references, symbol localizations, component pins)
   ///  * Footprints (library localization, references)
   ///  * 3D models (offset relative to the associated component body)
   ///  * Pin/Pad mapping (minor shifts in the locations of pads, multiple pads), and the
   ///  * Models associated to each symbol pin (this allows you to associates one model to multiple symbol pin).
   ///
   ///  Typical input files are derived from a PLM system. You can attach a library to another document.
   ///  Doing so loads the stored information instead of reading external libraries, which is helpful
   ///  for preserving the exact component information used by the schematic.
   ///  You can obtain a reference to this interface by calling ISch_ServerInterface.LibraryFullInfoReader.
   /// </summary>
   public static class ILibCompFullInfoReaderHelper
   {
         /// <summary>
         ///  Get Component Full Info at Specific Index.
         ///  <param name="argI">Index</param>
         /// </summary>
         public static SCH.IComponentFullInfo GetState_ComponentFullInfo(this SCH.ILibCompFullInfoReader libcompfullinforeaderIntf, int argI) => libcompfullinforeaderIntf.Internal_GetState_ComponentFullInfo(argI) as SCH.IComponentFullInfo;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE

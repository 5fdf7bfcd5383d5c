/*
 * Declares schematic-side enumerations for arcs, selection areas, line endings and styles, font
 * styles, value formatters, guide alignment, barrel display, file versions and sheet sizes, with
 * no logic or state. All of them except TSheetStyle take implicit values, so a member's number is
 * its position from zero. Inserting a member into one of those enums shifts the values after it.
 */
namespace SCH
{
  public enum TArcCenterType
  {
      /// <summary>
      /// notCenter is 0, so an unset arc center type names no center.
      /// </summary>
      notCenter,
      startCenter,
      endCenter,
  }
  public enum TArcType
  {
      eBasicArc,
      eRoundedRectangleArc,
      eEllipticalArc,
  }
  public enum TAreaType
  {
      Inside,
      Border,         // Needed in many selects plus Region Move (junctions and one button ports move?)
      Outside,
      All,            // Basically for AllObjects Only; needed for copy off board objects.
      InsidePartial,  // Needed in Net Label Renumbering (and AddDesignator)
      AllExceptWires  // Needed in Global Copy(SCH_SCKT).
  }
  public enum TEndingType
  {
    eFree,
    eArrowHalf,
    eArrow,
    eDoubleArrow,
  }
  public enum TFontStylePlus
  {
    eStPlusNormal,
    eStPlusItalic,
    eStPlusBoldItalic,
    eStPlusBold,
  }
  public enum TFormatterType
  {
    eFormatterType_Currency,
    eFormatterType_Date,
    eFormatterType_Decimal,
    eFormatterType_Exponential,
    eFormatterType_Flags,
    eFormatterType_General,
    eFormatterType_Resistance,
    eFormatterType_Scientific,
    eFormatterType_Time
  }
  public enum THorizGuideAlignMode
  {
      eLeftAlignHorizGuideLine,
      eCenterAlignHorizGuideLine,
      eRightAlignHorizGuideLine
  }
  public enum TLineStyle
  {
      eLineStyleSolid,
      eLineStyleDash,
      eLineStyleDot,
      eLineStyleDashDotDot,
      eLineStyleDashDashDot
  }
  public enum TSCHDisplayModeBarrel
  {
      eBarrelModeSingleColor,
      eBarrelModeAllColors,
  }
  public enum TSCHVersion
  {
      /// <summary>
      /// eSCHUndefined is 0 and is the default of an unset version. The named versions take 1 to 5,
      /// with eSCH99SE last.
      /// </summary>
      eSCHUndefined,
      eSCH60,
      eSCH69,
      eSCH70,   // ReadWrite
      eSCH95,
      eSCH99SE,
  }
  public enum TSheetStyle
  {
      /// <summary>
      /// Values are explicit and contiguous from 0 to 22, so members can be reordered without
      /// renumbering. A new size needs an unused number, the next free one being 23.
      /// </summary>
      SheetStyleA4 = 0,
      SheetStyleA3 = 1,
      SheetStyleA2 = 2,
      SheetStyleA1 = 3,
      SheetStyleA0 = 4,
      SheetStyleA  = 5,
      SheetStyleB  = 6,
      SheetStyleC  = 7,
      SheetStyleD  = 8,
      SheetStyleE  = 9,
      SheetStyleLetter              = 10,
      SheetStyleLegal               = 11,
      SheetStyleTabloid             = 12,
      SheetStyleOrCAD_A             = 13,
      SheetStyleOrCAD_B             = 14,
      SheetStyleOrCAD_C             = 15,
      SheetStyleOrCAD_D             = 16,
      SheetStyleOrCAD_E             = 17,
      SheetStyleUSLetter            = 18,
      SheetStyleUSLegal             = 19,
      SheetStyleUSTabloid           = 20,
      SheetStyleDesignerStandard    = 21,
      SheetStyleDesignerStandardAsm = 22,
  }

}

/*
 * Models a configurable library check through dispatch. Eight boolean flags choose which problems
 * to look for: duplicate pins or components, or missing pin numbers, default designators,
 * footprints, descriptions, pin names or pins in sequence. A ninth flag controls showing a report.
 * The flags can be set one by one, from a parameter string or from the user, and Run returns a
 * bool.
 */
namespace SCH
{
    using System;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISch_LibraryRuleChecker
    {
        [DispId(0x7aabb)]
        bool GetState_Duplicate_Pins();
        [DispId(0x7aabc)]
        bool GetState_Duplicate_Component();
        [DispId(0x7aabd)]
        bool GetState_Missing_Pin_Number();
        [DispId(0x7aabe)]
        bool GetState_Missing_Default_Designator();
        [DispId(0x7aabf)]
        bool GetState_Missing_Footprint();
        [DispId(0x7aac0)]
        bool GetState_Missing_Description();
        [DispId(0x7aac1)]
        bool GetState_Missing_Pin_Name();
        [DispId(0x7aac2)]
        bool GetState_Missing_Pins_In_Sequence();
        [DispId(0x7aac3)]
        bool GetState_ShowReport();
        [DispId(0x7aac4)]
        void SetState_Duplicate_Pins(bool argValue);
        [DispId(0x7aac5)]
        void SetState_Duplicate_Component(bool argValue);
        [DispId(0x7aac6)]
        void SetState_Missing_Pin_Number(bool argValue);
        [DispId(0x7aac7)]
        void SetState_Missing_Default_Designator(bool argValue);
        [DispId(0x7aac8)]
        void SetState_Missing_Footprint(bool argValue);
        [DispId(0x7aac9)]
        void SetState_Missing_Description(bool argValue);
        [DispId(0x7aaca)]
        void SetState_Missing_Pin_Name(bool argValue);
        [DispId(0x7aacb)]
        void SetState_Missing_Pins_In_Sequence(bool argValue);
        [DispId(0x7aacc)]
        void SetState_ShowReport(bool argValue);
        /// <summary>
        /// Returns bool rather than void, so a caller can tell whether the parameter string was
        /// accepted before calling Run.
        /// </summary>
        [DispId(0x7aacd)]
        bool SetState_FromParameters(string argParameters);
        [DispId(0x7aace)]
        bool Import_FromUser();
        [DispId(0x7aacf)]
        bool Run();
    }
}

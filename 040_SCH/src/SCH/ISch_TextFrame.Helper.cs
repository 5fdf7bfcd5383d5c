/*
 * Text-frame accessors: the text colour passes through as an int, alignment is exchanged as the
 * int of THorizontalAlign, and text margins travel as an ICoordRect and come back as a new
 * CoordRect.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_TextFrameHelper
    {
        public static  void SetState_TextColor(this ISch_TextFrame sch_textframeIntf, int argValue)
        {
          int i = argValue;
          sch_textframeIntf.SetState_TextColor(i);
        }

        public static  void SetState_Alignment(this ISch_TextFrame sch_textframeIntf, THorizontalAlign argValue)
        {
          int i = (int)argValue;
          sch_textframeIntf.SetState_Alignment(i);
        }

        public static  int GetState_TextColor(this ISch_TextFrame sch_textframeIntf)
        {
          return (int)
            (sch_textframeIntf.Internal_GetState_TextColor() as int?);
        }

        public static  THorizontalAlign GetState_Alignment(this ISch_TextFrame sch_textframeIntf)
        {
          return (THorizontalAlign)
            (sch_textframeIntf.Internal_GetState_Alignment() as int?);
        }

        public static  void SetState_TextMargins(this ISch_TextFrame sch_textframeIntf, CoordRect argValue)
        {
          ICoordRect i = argValue;
          // The margins go in as one rectangle value; the helper leaves their meaning to the
          // frame.
          sch_textframeIntf.SetState_TextMargins(i);
        }

        public static  CoordRect GetState_TextMargins(this ISch_TextFrame sch_textframeIntf)
        {
          // The ICoordRect from the frame is handed to the CoordRect constructor, matching the
          // margins setter above.
          return new CoordRect(
            sch_textframeIntf.Internal_GetState_TextMargins() as ICoordRect
            );
        }
    }
}

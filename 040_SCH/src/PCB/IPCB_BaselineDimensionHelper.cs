/*
 * Exposes the parts of a baseline dimension with typed results. Text locations are read by index
 * as CoordPoint values wrapped around the returned ICoordPoint, set by index, or appended with
 * TextLocations_Add. Text, Texts and the arrow, line and extension accessors cast the returned
 * object to IPCB_Text or IPCB_Track, yielding null for anything else. Every indexed accessor
 * passes argI straight through, so its range is set by the dimension itself.
 */
namespace PCB
{
    public static class IPCB_BaselineDimensionHelper
    {
        public static CoordPoint GetState_TextLocations(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI)
        {
            object retValue = pcb_baselinedimensionIntf.Internal_GetState_TextLocations(argI);

            // The CoordPoint is constructed whatever the cast gives, including null.
            return new CoordPoint(retValue as ICoordPoint);
        }
        /// <summary>
        /// argI selects which text location is set; the index is not checked here.
        /// </summary>
        public static void SetState_TextLocations(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI, CoordPoint argValue)
        {
            ICoordPoint argValue_I = argValue;

            // Passing the interface-typed local means this call cannot bind back to this helper,
            // which needs a CoordPoint.
            pcb_baselinedimensionIntf.SetState_TextLocations(argI, argValue_I);
        }
        /// <summary>
        /// Text takes no index, unlike Texts, which selects one text by argI.
        /// </summary>
        public static IPCB_Text Text(this IPCB_BaselineDimension pcb_baselinedimensionIntf)
        {
            object retValue = pcb_baselinedimensionIntf.Internal_Text();

            return (retValue as IPCB_Text);
        }
        public static IPCB_Text Texts(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI)
        {
            object retValue = pcb_baselinedimensionIntf.Internal_Texts(argI);

            return (retValue as IPCB_Text);
        }
        /// <summary>
        /// Arrow1 and Arrow2 each expose two track accessors, Track1 and Track2, all indexed by
        /// argI.
        /// </summary>
        public static IPCB_Track Arrow1_Track1(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI)
        {
            object retValue = pcb_baselinedimensionIntf.Internal_Arrow1_Track1(argI);

            return (retValue as IPCB_Track);
        }
        public static IPCB_Track Arrow1_Track2(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI)
        {
            object retValue = pcb_baselinedimensionIntf.Internal_Arrow1_Track2(argI);

            return (retValue as IPCB_Track);
        }
        public static IPCB_Track Arrow2_Track1(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI)
        {
            object retValue = pcb_baselinedimensionIntf.Internal_Arrow2_Track1(argI);

            return (retValue as IPCB_Track);
        }
        public static IPCB_Track Arrow2_Track2(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI)
        {
            object retValue = pcb_baselinedimensionIntf.Internal_Arrow2_Track2(argI);

            return (retValue as IPCB_Track);
        }
        /// <summary>
        /// The two line tracks and the two extension tracks follow the same pattern: one Internal_
        /// call per part, indexed by argI and cast to IPCB_Track.
        /// </summary>
        public static IPCB_Track Line_Track1(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI)
        {
            object retValue = pcb_baselinedimensionIntf.Internal_Line_Track1(argI);

            return (retValue as IPCB_Track);
        }
        public static IPCB_Track Line_Track2(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI)
        {
            object retValue = pcb_baselinedimensionIntf.Internal_Line_Track2(argI);

            return (retValue as IPCB_Track);
        }
        public static IPCB_Track Extension1_Track(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI)
        {
            object retValue = pcb_baselinedimensionIntf.Internal_Extension1_Track(argI);

            return (retValue as IPCB_Track);
        }
        public static IPCB_Track Extension2_Track(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI)
        {
            object retValue = pcb_baselinedimensionIntf.Internal_Extension2_Track(argI);

            return (retValue as IPCB_Track);
        }
        public static void TextLocations_Add(this IPCB_BaselineDimension pcb_baselinedimensionIntf, CoordPoint argPoint)
        {
            // Unlike SetState_TextLocations, this takes no index.
            ICoordPoint argPoint_I = argPoint;

            pcb_baselinedimensionIntf.TextLocations_Add(argPoint_I);
        }
    }
}

/*
 * Wraps a StagLOGFONTW font description behind ItagLOGFONTW and exposes thirteen of its values
 * both as read-write properties and as Get methods. Every accessor reads or writes the single
 * private data field directly, with no range checks or conversions, so values pass through exactly
 * as set. An instance can be built empty, from a StagLOGFONTW value, or by copying another
 * ItagLOGFONTW object through its getters.
 */
using System.Runtime.InteropServices;

namespace DXP
{
    [ClassInterface(ClassInterfaceType.None)]
    public class TagLOGFONTW : ItagLOGFONTW
    {
        private StagLOGFONTW data;

        public TagLOGFONTW() { }
        
        public TagLOGFONTW(StagLOGFONTW argVal)
        {
            data = argVal;
        }
        
        /// <summary>
        /// Copies the thirteen values in declaration order, from height and width through to pitch
        /// and family; nothing else the source exposes is read. With a null argVal it returns
        /// before the first copy, leaving data at its default.
        /// </summary>
        public TagLOGFONTW(ItagLOGFONTW argVal)
        {
            if (argVal == null) return;
            data.LfHeight = argVal.GetLfHeight();
            data.LfWidth = argVal.GetLfWidth();
            data.LfEscapement = argVal.GetLfEscapement();
            data.LfOrientation = argVal.GetLfOrientation();
            data.LfWeight = argVal.GetLfWeight();
            data.LfItalic = argVal.GetLfItalic();
            data.LfUnderline = argVal.GetLfUnderline();
            data.LfStrikeOut = argVal.GetLfStrikeOut();
            data.LfCharSet = argVal.GetLfCharSet();
            data.LfOutPrecision = argVal.GetLfOutPrecision();
            data.LfClipPrecision = argVal.GetLfClipPrecision();
            data.LfQuality = argVal.GetLfQuality();
            data.LfPitchAndFamily = argVal.GetLfPitchAndFamily();
        }

        /// <summary>
        /// Assigning Data replaces the whole record in one step. Reading it returns the record for
        /// code that works with StagLOGFONTW directly.
        /// </summary>
        public StagLOGFONTW Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// Height, width, escapement, orientation and weight are signed ints, so negative values
        /// are stored as given.
        /// </summary>
        public int LfHeight
        {
            get { return data.LfHeight; }
            set { data.LfHeight = value; }
        }

        public int LfWidth
        {
            get { return data.LfWidth; }
            set { data.LfWidth = value; }
        }

        public int LfEscapement
        {
            get { return data.LfEscapement; }
            set { data.LfEscapement = value; }
        }

        public int LfOrientation
        {
            get { return data.LfOrientation; }
            set { data.LfOrientation = value; }
        }

        public int LfWeight
        {
            get { return data.LfWeight; }
            set { data.LfWeight = value; }
        }

        /// <summary>
        /// The style, character-set, precision, quality and pitch fields are kept as raw bytes. The
        /// wrapper neither maps them to booleans nor limits them, so any value from 0 to 255
        /// round-trips unchanged.
        /// </summary>
        public byte LfItalic
        {
            get { return data.LfItalic; }
            set { data.LfItalic = value; }
        }

        public byte LfUnderline
        {
            get { return data.LfUnderline; }
            set { data.LfUnderline = value; }
        }

        public byte LfStrikeOut
        {
            get { return data.LfStrikeOut; }
            set { data.LfStrikeOut = value; }
        }

        public byte LfCharSet
        {
            get { return data.LfCharSet; }
            set { data.LfCharSet = value; }
        }

        public byte LfOutPrecision
        {
            get { return data.LfOutPrecision; }
            set { data.LfOutPrecision = value; }
        }

        public byte LfClipPrecision
        {
            get { return data.LfClipPrecision; }
            set { data.LfClipPrecision = value; }
        }

        public byte LfQuality
        {
            get { return data.LfQuality; }
            set { data.LfQuality = value; }
        }

        public byte LfPitchAndFamily
        {
            get { return data.LfPitchAndFamily; }
            set { data.LfPitchAndFamily = value; }
        }

        /// <summary>
        /// The Get methods mirror the properties and serve ItagLOGFONTW callers, including the copy
        /// constructor of another TagLOGFONTW.
        /// </summary>
        public int GetLfHeight()
        {
            return data.LfHeight;
        }

        public int GetLfWidth()
        {
            return data.LfWidth;
        }

        public int GetLfEscapement()
        {
            return data.LfEscapement;
        }

        public int GetLfOrientation()
        {
            return data.LfOrientation;
        }

        public int GetLfWeight()
        {
            return data.LfWeight;
        }

        public byte GetLfItalic()
        {
            return data.LfItalic;
        }

        public byte GetLfUnderline()
        {
            return data.LfUnderline;
        }

        public byte GetLfStrikeOut()
        {
            return data.LfStrikeOut;
        }

        public byte GetLfCharSet()
        {
            return data.LfCharSet;
        }

        public byte GetLfOutPrecision()
        {
            return data.LfOutPrecision;
        }

        public byte GetLfClipPrecision()
        {
            return data.LfClipPrecision;
        }

        public byte GetLfQuality()
        {
            return data.LfQuality;
        }

        public byte GetLfPitchAndFamily()
        {
            return data.LfPitchAndFamily;
        }
    }
}

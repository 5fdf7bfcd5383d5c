/*
 * Holds a font description in a single data field and exposes each of its thirteen numeric fields
 * two ways: a GetX method and a read/write property of the same name. The int fields come first
 * and the byte fields follow. Both forms read the same field, so a write through a property shows
 * at once through the matching getter. The instance can be built empty, from a StagLOGFONTW value,
 * or by copying from any ItagLOGFONTW.
 */
using System.Runtime.InteropServices;

namespace DXP {
    /// <summary>
    /// With ClassInterfaceType.None, COM generates no class interface, so COM clients reach this
    /// object only through the interfaces it implements, such as ItagLOGFONTW.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class tagLOGFONTW : ItagLOGFONTW {
        /// <summary>
        /// The parameterless constructor leaves data at its default value.
        /// </summary>
        private StagLOGFONTW data;public tagLOGFONTW() { }
        /// <summary>
        /// Stores the given value as data.
        /// </summary>
        public tagLOGFONTW(StagLOGFONTW argVal) {
            this.data = argVal;
        }
        /// <summary>
        /// Copies the thirteen fields one by one through the source's getters. For example, a
        /// source with LfHeight 16 gives a new object whose GetLfHeight() and LfHeight both read
        /// 16.
        /// </summary>
        public tagLOGFONTW(ItagLOGFONTW argVal) {
            // A null source returns early and leaves data at its default, the same as the
            // parameterless constructor.
            if (argVal == null) { return; }
            this.data.LfHeight = argVal.GetLfHeight();
            this.data.LfWidth = argVal.GetLfWidth();
            this.data.LfEscapement = argVal.GetLfEscapement();
            this.data.LfOrientation = argVal.GetLfOrientation();
            this.data.LfWeight = argVal.GetLfWeight();
            this.data.LfItalic = argVal.GetLfItalic();
            this.data.LfUnderline = argVal.GetLfUnderline();
            this.data.LfStrikeOut = argVal.GetLfStrikeOut();
            this.data.LfCharSet = argVal.GetLfCharSet();
            this.data.LfOutPrecision = argVal.GetLfOutPrecision();
            this.data.LfClipPrecision = argVal.GetLfClipPrecision();
            this.data.LfQuality = argVal.GetLfQuality();
            this.data.LfPitchAndFamily = argVal.GetLfPitchAndFamily();
        }
        /// <summary>
        /// Reading or assigning Data works with all the fields at once, while the properties below
        /// change one field at a time.
        /// </summary>
        public StagLOGFONTW Data { get { return this.data; } set { this.data = value; } }
        public int GetLfHeight() { return this.data.LfHeight; }
        /// <summary>
        /// Assigning LfHeight = 20 makes a later GetLfHeight() return 20, because both read
        /// data.LfHeight.
        /// </summary>
        public int LfHeight { get { return this.data.LfHeight; } set { this.data.LfHeight = value; } }
        public int GetLfWidth() { return this.data.LfWidth; }
        public int LfWidth { get { return this.data.LfWidth; } set { this.data.LfWidth = value; } }
        public int GetLfEscapement() { return this.data.LfEscapement; }
        public int LfEscapement { get { return this.data.LfEscapement; } set { this.data.LfEscapement = value; } }
        public int GetLfOrientation() { return this.data.LfOrientation; }
        public int LfOrientation { get { return this.data.LfOrientation; } set { this.data.LfOrientation = value; } }
        public int GetLfWeight() { return this.data.LfWeight; }
        public int LfWeight { get { return this.data.LfWeight; } set { this.data.LfWeight = value; } }
        /// <summary>
        /// From here on the fields are bytes rather than ints, but each follows the same
        /// getter-and-property pattern.
        /// </summary>
        public byte GetLfItalic() { return this.data.LfItalic; }
        public byte LfItalic { get { return this.data.LfItalic; } set { this.data.LfItalic = value; } }
        public byte GetLfUnderline() { return this.data.LfUnderline; }
        public byte LfUnderline { get { return this.data.LfUnderline; } set { this.data.LfUnderline = value; } }
        public byte GetLfStrikeOut() { return this.data.LfStrikeOut; }
        public byte LfStrikeOut { get { return this.data.LfStrikeOut; } set { this.data.LfStrikeOut = value; } }
        public byte GetLfCharSet() { return this.data.LfCharSet; }
        public byte LfCharSet { get { return this.data.LfCharSet; } set { this.data.LfCharSet = value; } }
        public byte GetLfOutPrecision() { return this.data.LfOutPrecision; }
        public byte LfOutPrecision { get { return this.data.LfOutPrecision; } set { this.data.LfOutPrecision = value; } }
        public byte GetLfClipPrecision() { return this.data.LfClipPrecision; }
        public byte LfClipPrecision { get { return this.data.LfClipPrecision; } set { this.data.LfClipPrecision = value; } }
        public byte GetLfQuality() { return this.data.LfQuality; }
        public byte LfQuality { get { return this.data.LfQuality; } set { this.data.LfQuality = value; } }
        public byte GetLfPitchAndFamily() { return this.data.LfPitchAndFamily; }
        public byte LfPitchAndFamily { get { return this.data.LfPitchAndFamily; } set { this.data.LfPitchAndFamily = value; } }
    }
}

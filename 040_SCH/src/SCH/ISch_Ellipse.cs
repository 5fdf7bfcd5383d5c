using System.Runtime.InteropServices;

namespace SCH
{
    // Dispatch Interface - Ellipse object, derived from Circle using a second radius
    [
		ComImport,
		Guid("00020400-0000-0000-C000-000000000046"),
		InterfaceType(ComInterfaceType.InterfaceIsIDispatch)
	]
    public interface ISch_Ellipse : ISch_Circle
    {
        // Methods & Properties
        [DispId(0x7AC3E)]
        void SetState_SecondaryRadius(int argRadius);

        /// <summary>
        /// The secondary radius is separate from the primary radius inherited from ISch_Circle.
        /// </summary>
        [DispId(0x7AC3F)]
        int GetState_SecondaryRadius();
    }
}

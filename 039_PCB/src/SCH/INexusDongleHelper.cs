/*
 * Initializes a dongle with a driver, which is passed as object.
 */
namespace SCH {
    public static class INexusDongleHelper {
        public static void ND_InitWithDriver(this INexusDongle nexusdongleIntf, INexusFTDIDriver argDriver) {
            object d = argDriver;
            nexusdongleIntf.ND_InitWithDriver(d);
        }
    }
}

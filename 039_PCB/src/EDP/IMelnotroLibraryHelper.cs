/*
 * Loads and saves library data at a path through an IStream, which is passed as object. The
 * library's bool result is returned unchanged.
 */
namespace EDP {
    public static class IMelnotroLibraryHelper {
        public static bool LoadData(this IMelnotroLibrary altiumlibraryIntf, string argPath, IStream argStream) {
            object d = argStream;
            return altiumlibraryIntf.LoadData(argPath, d);
        }
        public static bool SaveData(this IMelnotroLibrary altiumlibraryIntf, string argPath, IStream argStream) {
            object d = argStream;
            return altiumlibraryIntf.SaveData(argPath, d);
        }
    }
}

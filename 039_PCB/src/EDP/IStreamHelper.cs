/*
 * Extension wrappers over IStream's Clone and CopyTo. Both return the stream's int result
 * unchanged.
 */
namespace EDP {
    public static class IStreamHelper {
        public static int Clone(this IStream streamIntf, out IStream argstm) {
            return streamIntf.Clone(out argstm);
        }
        public static int CopyTo(this IStream streamIntf, IStream argstm, long argcb, out long argcbRead, out long argcbWritten) {
            // CopyTo passes argcb through, and the read and written counts come back through the
            // out parameters.
            object d = argstm;
            return streamIntf.CopyTo(d, argcb, out argcbRead, out argcbWritten);
        }
    }
}

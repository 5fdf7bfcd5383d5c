/*
 * Integer result codes for provider operations: SCCOK is zero, SCCERROR is the int with only the
 * top bit set, and the specific failures count down from -1 to -25.
 */
namespace Melnotro.Vcs.Common.Classes
{
    public static class SCCErrorCode
    {
        public const int SCCOK = 0;
        /// <summary>
        /// unchecked is required because 0x80000000 exceeds int.MaxValue; the cast wraps it to
        /// int.MinValue, -2147483648, so it is negative like the other error codes.
        /// </summary>
        public const int SCCERROR = unchecked((int)0x80000000);
        public const int SCCEINITIALIZEFAILED = -1;
        public const int SCCEUNKNOWNPROJECT = -2;
        public const int SCCECOULDNOTCREATEPROJECT = -3;
        public const int SCCENOTCHECKEDOUT = -4;
        public const int SCCEALREADYCHECKEDOUT = -5;
        public const int SCCEFILEISLOCKED = -6;
        public const int SCCEFILEOUTEXCLUSIVE = -7;
        public const int SCCEACCESSFAILURE = -8;
        public const int SCCECHECKINCONFLICT = -9;
        public const int SCCEFILEALREADYEXISTS = -10;
        public const int SCCEFILENOTCONTROLLED = -11;
        public const int SCCEFILEISCHECKEDOUT = -12;
        public const int SCCENOSPECIFIEDVERSION = -13;
        public const int SCCEOPNOTSUPPORTED = -14;
        /// <summary>
        /// This is the value the default CheckOutImpl in AbstractVcsProvider returns.
        /// </summary>
        public const int SCCENONSPECIFICERROR = -15;
        public const int SCCEOPNOTPERFORMED = -16;
        public const int SCCETYPENOTSUPPORTED = -17;
        public const int SCCEVERIFYMERGE = -18;
        public const int SCCEFIXMERGE = -19;
        public const int SCCESHELLFAILURE = -20;
        public const int SCCEINVALIDUSER = -21;
        public const int SCCEPROJECTALREADYOPEN = -22;
        public const int SCCEPROJSYNTAXERR = -23;
        public const int SCCEINVALIDFILEPATH = -24;
        public const int SCCEPROJNOTOPEN = -25;
    }
}

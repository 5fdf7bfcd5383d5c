/*
 * Pairs a source member with a destination member and exposes their names, which are null when a
 * member is null.
 */
using System;
using System.Reflection;

namespace Melnotro.Infrastructure.Linq
{
	public class MemberMap {
		public MemberMap(MemberInfo srcMember, MemberInfo dstMember) {
			SrcMember = srcMember;
			DstMember = dstMember;
		}
		
		public MemberInfo SrcMember         { get; }
		public MemberInfo DstMember         { get; }
		
		public String SrcMemberName 		=> SrcMember?.Name;
		public String DstMemberName 		=> DstMember?.Name;
	}
}

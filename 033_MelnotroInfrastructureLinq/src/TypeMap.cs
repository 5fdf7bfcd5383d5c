/*
 * Holds the member mappings between a source type and a destination type. Each MemberMap is
 * indexed in two collections, one keyed by source member name and one by destination member name.
 * A map whose name on one side is null or empty is stored only under the other side's name.
 * Removing by either name finds the map on that side and takes it out of both collections when it
 * also has a name on the other side.
 */
using System;
using System.Collections.Generic;
using Melnotro.Infrastructure.Collections;

namespace Melnotro.Infrastructure.Linq
{
    public class TypeMap
    {
        private readonly HashedCollection<string, MemberMap> srcMemberMaps =
            new HashedCollection<string, MemberMap>(x => x.SrcMemberName);

        private readonly HashedCollection<string, MemberMap> dstMemberMaps =
            new HashedCollection<string, MemberMap>(x => x.DstMemberName);

        public TypeMap(Type srcType, Type dstType)
        {
            SrcType = srcType;
            DstType = dstType;
        }

        public Type SrcType { get; }
        public Type DstType { get; }

        public IReadOnlyHashedCollection<string, MemberMap> SrcMemberMaps => srcMemberMaps;

        public IReadOnlyHashedCollection<string, MemberMap> DstMemberMaps => dstMemberMaps;

        public void AddMemberMap(MemberMap memberMap)
        {
            if (!string.IsNullOrEmpty(memberMap.SrcMemberName))
            {
                srcMemberMaps.AddOrReplace(memberMap);
            }
            if (!string.IsNullOrEmpty(memberMap.DstMemberName))
            {
                dstMemberMaps.AddOrReplace(memberMap);
            }
        }

        /// <summary>
        /// Returns false and changes nothing when no map is stored under that source name.
        /// </summary>
        public bool RemoveMapForSrcMember(string srcMemberName)
        {
            MemberMap memberMap;
            if (!srcMemberMaps.TryGetByKey(srcMemberName, out memberMap))
            {
                return false;
            }
            srcMemberMaps.Remove(memberMap);
            // A map with no destination name was never added to the destination index, so there is
            // nothing to remove there.
            if (!string.IsNullOrEmpty(memberMap.DstMemberName))
            {
                dstMemberMaps.Remove(memberMap);
            }
            return true;
        }

        public bool RemoveMapForDstMember(string dstMemberName)
        {
            MemberMap memberMap;
            if (!dstMemberMaps.TryGetByKey(dstMemberName, out memberMap))
            {
                // Returns false and changes nothing when no map is stored under that destination
                // name.
                return false;
            }
            dstMemberMaps.Remove(memberMap);
            if (!string.IsNullOrEmpty(memberMap.SrcMemberName))
            {
                srcMemberMaps.Remove(memberMap);
            }
            return true;
        }
    }
}

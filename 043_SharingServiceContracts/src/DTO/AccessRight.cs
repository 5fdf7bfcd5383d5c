/*
 * Declares combinable access-right bit flags for data contracts: members join with bitwise OR, so
 * ReadWrite is 0x03 and Full is 0x0F.
 */
using System;
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    [DataContract]
    [Flags]
    public enum AccessRight
    {
        [EnumMember]
        None = 0x00,

        [EnumMember]
        Read = 0x01,
        
        [EnumMember]
        Update = 0x02,

        [EnumMember]
        Create = 0x04,

        [EnumMember]
        Delete = 0x08,

        [EnumMember]
        ReadWrite = (Read | Update),

        [EnumMember]
        Full  = ReadWrite | Create | Delete
    }
}

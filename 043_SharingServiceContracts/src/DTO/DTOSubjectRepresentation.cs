using System;
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Represents format of subject representation.
    /// </summary>
    [DataContract]
    public class DTOSubjectRepresentation
    {
        /// <summary>
        /// Format of representation.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DTOSubjectRepresentationFormat Format { get; set; }

        /// <summary>
        /// Indicates, whether file is available for download.
        /// </summary>
        [DataMember(IsRequired = true, Name = "Availability")]
        public string _Availability { get; set; }

        /// <summary>
        /// Typed view over the serialized string; only the string travels on the wire.
        /// </summary>
        [IgnoreDataMember]
        public DTOSubjectRepresentationAvailability Availability {
            // Never throws on bad input; text that does not parse falls back to Undefined.
            get
            {
                // Null, empty or whitespace text reads as Undefined.
                if (string.IsNullOrWhiteSpace(_Availability))
                {
                    return DTOSubjectRepresentationAvailability.Undefined;
                }

                // TryParse also accepts numeric strings, so a value like "5" parses even when no
                // member has that value.
                DTOSubjectRepresentationAvailability _result;

                // TryParse is case sensitive here, so a different casing falls back to Undefined.
                if (!Enum.TryParse<DTOSubjectRepresentationAvailability>(_Availability, out _result))
                {
                    // Unknown names read as Undefined instead of raising an error.
                    return DTOSubjectRepresentationAvailability.Undefined; //default value
                }
                else
                {
                    // The parsed member.
                    return _result;
                }
            }
            // Writing stores the enum's name, so reading it back yields the same member.
            set
            {
                // A value with no named member is stored as its number.
                _Availability = value.ToString();
            }
        }
        /// <summary>
        /// Contains info about associated download.
        /// </summary>
        [DataMember]
        public DTOSubjectRepresentationDownload Download { get; set; }

    }
}

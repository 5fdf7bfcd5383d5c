// Message contracts of the MCAD collaboration SOAP service (namespace http://tempuri.org/) that the
// generated client in Reference.cs sends and receives: Pull, GetRevisionsCount and GetRevisions, each a
// request/response wrapper around a body, and the revision record MCADCSRequest. Written from the
// client's use and the same-name body types of the service reference in 041 (McadService).
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Melnotro.Designer.Mechatronic.McadCollaborationServiceClient
{
    /// <summary>
    /// One pushed revision of a project in the repository.
    /// </summary>
    [DataContract(Namespace = "http://tempuri.org/")]
    public class MCADCSRequest
    {
        /// <summary>
        /// EmitDefaultValue = false leaves a null string out of the message. Order fixes the
        /// element sequence from ID through DataURL, and DataContractSerializer expects that
        /// sequence when reading.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string ID { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string ProjectID { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string Domain { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string ParentRequestID { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// IsRequired means CreatedAt is always written, even DateTime.MinValue. A message without
        /// it fails to deserialize with a SerializationException.
        /// </summary>
        [DataMember(IsRequired = true, Order = 5)]
        public System.DateTime CreatedAt { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        public string Comment { get; set; }

        /// <summary>
        /// Same rule as CreatedAt: false is still sent, and a missing element fails
        /// deserialization.
        /// </summary>
        [DataMember(IsRequired = true, Order = 7)]
        public bool Compressed { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        public string DataURL { get; set; }
    }

    /// <summary>
    /// IsWrapped = false puts Body directly inside the SOAP body. Its Name "Pull" and the tempuri
    /// namespace make it the operation's element, so they must match what the service expects.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class PullRequest
    {
        [MessageBodyMember(Name = "Pull", Namespace = "http://tempuri.org/", Order = 0)]
        public PullRequestBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public class PullRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string SessionID;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string ProjectID;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string Domain;

        /// <summary>
        /// Without EmitDefaultValue = false, false is sent explicitly rather than left out.
        /// </summary>
        [DataMember(Order = 3)]
        public bool OnlyLast;
    }

    [MessageContract(IsWrapped = false)]
    public class PullResponse
    {
        [MessageBodyMember(Name = "PullResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public PullResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public class PullResponseBody
    {
        /// <summary>
        /// A response without this element leaves the field null, not an empty array, so callers
        /// must check for null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public MCADCSRequest[] PullResult;
    }

    [MessageContract(IsWrapped = false)]
    public class GetRevisionsCountRequest
    {
        [MessageBodyMember(Name = "GetRevisionsCount", Namespace = "http://tempuri.org/", Order = 0)]
        public GetRevisionsCountRequestBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public class GetRevisionsCountRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string SessionID;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string ProjectID;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string Domain;
    }

    [MessageContract(IsWrapped = false)]
    public class GetRevisionsCountResponse
    {
        [MessageBodyMember(Name = "GetRevisionsCountResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public GetRevisionsCountResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public class GetRevisionsCountResponseBody
    {
        /// <summary>
        /// Always sent and read, so 0 arrives as an explicit value.
        /// </summary>
        [DataMember(Order = 0)]
        public int GetRevisionsCountResult;
    }

    [MessageContract(IsWrapped = false)]
    public class GetRevisionsRequest
    {
        [MessageBodyMember(Name = "GetRevisions", Namespace = "http://tempuri.org/", Order = 0)]
        public GetRevisionsRequestBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public class GetRevisionsRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string SessionID;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string ProjectID;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string Domain;

        /// <summary>
        /// Offset and Count are always sent, 0 included, since neither sets EmitDefaultValue =
        /// false.
        /// </summary>
        [DataMember(Order = 3)]
        public int Offset;

        [DataMember(Order = 4)]
        public int Count;
    }

    [MessageContract(IsWrapped = false)]
    public class GetRevisionsResponse
    {
        [MessageBodyMember(Name = "GetRevisionsResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public GetRevisionsResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public class GetRevisionsResponseBody
    {
        /// <summary>
        /// Same as PullResult: an absent element leaves the field null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public MCADCSRequest[] GetRevisionsResult;
    }
}

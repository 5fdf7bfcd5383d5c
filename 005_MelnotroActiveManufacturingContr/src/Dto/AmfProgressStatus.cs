using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// Tasks status, identical to System.Threading.Task.TaskStatus.
    /// </summary>
    [DataContract(Namespace = "http://vendor.example/ns/ActiveManufacturing")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AmfProgressStatus
    {
        /// <summary>
        /// Waiting to run.
        /// </summary>
        [EnumMember]
        WaitingToRun = 2,

        /// <summary>
        /// Running.
        /// </summary>
        [EnumMember]
        Running = 3,

        /// <summary>
        /// Ran to completion.
        /// </summary>
        [EnumMember]
        RanToCompletion = 5,

        /// <summary>
        /// Canceling.
        /// </summary>
        [EnumMember]
        Canceling = 10,

        /// <summary>
        /// Canceled.
        /// </summary>
        [EnumMember]
        Canceled = 6,

        /// <summary>
        /// Faulted.
        /// </summary>
        [EnumMember]
        Faulted = 7
    }
}

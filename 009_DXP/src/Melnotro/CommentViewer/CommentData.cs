/*
 * DataContract struct pairing an action name with its ActionData payload; both fields serialize.
 */
using System.Runtime.Serialization;

namespace Melnotro.CommentViewer
{
    [DataContract]
    public struct CommentData
    {
        [DataMember]
        public string Action;
        [DataMember]
        public ActionData Data;
    }
}

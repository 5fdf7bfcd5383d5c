/*
 * Declares paired save and load of arbitrary objects through streams, and paired XML conversions
 * of history records and data changes; each Serialize call has a matching Deserialize that takes
 * an XmlElement.
 */
using IdxSchema2;
using System.IO;
using System.Xml;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.EdmdCollaboration.Interfaces
{
    internal interface IDataSerializationService
    {
        void SaveData(object data, Stream stream);

        object LoadData(Stream stream);

        XmlElement SerializeIdxHistoryRecords(HistoryRecord[] records);

        HistoryRecord[] DeserializeIdxHistoryRecords(XmlElement xml);
        
        XmlElement SerializeDataChanges(DataChanges changes);

        DataChanges DeserializeDataChanges(XmlElement xml);
    }
}

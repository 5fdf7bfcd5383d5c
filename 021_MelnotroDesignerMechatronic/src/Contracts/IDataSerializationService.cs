using System;
using System.IO;
using System.Xml;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// This interface provides some usefull serialization/deserialization
    /// functions.
    /// </summary>
    public interface IDataSerializationService
    {
        /// <summary>
        /// Save an arbitrary CLR object to the output stream.
        /// </summary>
        /// <param name="data">Object to be serialized.</param>
        /// <param name="stream">Output stream for the object.</param>
        void SaveData ( object data, Stream stream );

        /// <summary>
        /// Restores an arbitrary CLR object from the given input stream.
        /// </summary>
        /// <param name="stream">Input stream.</param>
        /// <returns>Deserialized object.</returns>
        object LoadData ( Stream stream );

        /// <summary>
        /// Serializes the provided history records and returns it in form of a DOM XmlElement.
        /// </summary>
        XmlElement SerializeIdxHistoryRecords ( HistoryRecord [ ] records );

        /// <summary>
        /// A counterpart of <see cref="SerializeIdxHistoryRecords"/>.
        /// </summary>
        HistoryRecord [ ] DeserializeIdxHistoryRecords ( XmlElement xml );
    }
}

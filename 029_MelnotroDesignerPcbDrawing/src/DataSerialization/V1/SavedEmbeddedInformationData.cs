/*
 * Stores and restores a SavedEmbeddedInformation as a data contract. The object's Index is saved
 * under the member name Identifier, so the serialized name differs from the in-memory property.
 * Only the two shown fields survive a round trip.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.EmbeddedBoard;


namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract(Name = "SavedEmbeddedInformation")]
internal class SavedEmbeddedInformationData
{
    [DataMember]
    public int Identifier { get; set; }

    [DataMember]
    public bool InCurrentProject { get; set; }

    public static SavedEmbeddedInformationData ToData(SavedEmbeddedInformation obj)
    {
        // Index maps to Identifier here and back in ToObject; renaming either side alters the
        // saved format.
        return new SavedEmbeddedInformationData
        {
            Identifier = obj.Index, InCurrentProject = obj.InCurrentProject
        };
    }

    public SavedEmbeddedInformation ToObject()
    {
        return new SavedEmbeddedInformation
        {
            Index = Identifier, InCurrentProject = InCurrentProject
        };
    }
}

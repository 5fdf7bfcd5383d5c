using System.Threading;
using System.Threading.Tasks;

namespace Melnotro.Data.XLibraries.Serialization
{
    /// <summary>
    /// Puts the implementer into a mode for restoring a dump at the given data and schema
    /// revisions, before deserialized content is written.
    /// </summary>
    public interface IXLibrarySerializationControl
    {
        /// <summary>
        /// This method is used to setup the caller in a "restore a dump" mode.
        /// </summary>
        Task SetRestoreDumpMode(int revisionId, int schemaRevisionId, CancellationToken cancellationToken = default(CancellationToken));
    }
}

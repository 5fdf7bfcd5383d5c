using System.IO;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Deserializes an .idx oject (<see cref="IDesignData"/>). This object shall be serialized using
    /// the complementary service - <see cref="IDesignExportService"/> if
    /// format-interoperability is required.
    /// </summary>
    public interface IDesignImportService
    {
        /// <summary>
        /// Imports design data from the supplied stream, using the supplied import context.
        /// </summary>
        IDesignData ImportDesign ( Stream stream, DataImportContext importContext );

        /// <summary>
        /// Imports design data as above; with a settings cache the import can read the server's
        /// MCAD settings (null: none).
        /// </summary>
        IDesignData ImportDesign ( Stream stream, DataImportContext importContext, Settings.Caching.ServerSettingsLazyCache serverSettingsCache );

        /// <summary>
        /// Imports a multiboard from the designated stream.
        /// </summary>
        /// <param name="targetStream">The stream containing the serialized multiboard design.</param>
        /// <param name="importContext">The import context with necessary meta-information.</param>
        /// <returns>The new multiboard design data</returns>
        IMbaDesignData ImportMBADesign ( Stream targetStream, DataImportContext importContext );
    }
}

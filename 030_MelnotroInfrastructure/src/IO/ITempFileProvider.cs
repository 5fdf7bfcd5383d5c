/*
 * Supplies a temporary file name, optionally ending in a given extension.
 */
namespace Melnotro.Infrastructure.IO
{
    public interface ITempFileProvider
    {
        string GetTempFileName(string extension = null);
    }
}

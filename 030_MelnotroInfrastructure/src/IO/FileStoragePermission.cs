/*
 * Access levels that a file storage service reports or sets per file.
 */
namespace Melnotro.Infrastructure.IO
{
    public enum FileStoragePermission
    {
        Default,
        Private,
        PublicRead,
        PublicReadWrite

    }
}

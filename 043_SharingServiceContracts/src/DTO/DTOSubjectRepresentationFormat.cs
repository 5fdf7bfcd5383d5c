/*
 * Selects the representation kind passed to ScheduleSubjectRepresentationConversion: Package is 1
 * and Thumbnail is 2.
 */
namespace SharingService.Contracts.DTO
{
    public enum DTOSubjectRepresentationFormat
    {
        None = 0,
        Package,
        Thumbnail
    }
}

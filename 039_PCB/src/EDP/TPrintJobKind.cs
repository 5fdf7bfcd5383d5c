/*
 * Two job kinds: single job is 0, multiple jobs 1.
 */
namespace EDP
{
  public enum TPrintJobKind
  {
    ePrintAsSingleJob,
    ePrintAsMultipleJobs
  }
}

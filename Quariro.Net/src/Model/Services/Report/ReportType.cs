/*
 * Enums for the kind of report requested and for a report response's outcome.
 */
namespace Quariro.Net.Model.Services.Report
{
    public enum ReportType
    {
        reportFromTemplate,
    }

    public enum ReportResponseStatus
    {
        success,
        error
    }
}

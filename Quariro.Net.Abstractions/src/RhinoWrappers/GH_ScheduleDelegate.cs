/*
 * Callback receiving the document, passed with a delay to IGH_Document.ScheduleSolution.
 */
namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public delegate void GH_ScheduleDelegate(IGH_Document doc);
}

/*
 * Version record of a digital service, holding integer references to a service, a version number
 * and a model version, plus update and creation timestamps.
 */
namespace Quariro.Net.Model.Api
{
    public class DigitalServiceVersion
    {
        public int Id { get; set; }
        public int Service { get; set; }
        public int Version { get; set; }
        public int ModelVersion { get; set; }
        public System.DateTime Updated { get; set; }
        public System.DateTime Created { get; set; }
    }
}

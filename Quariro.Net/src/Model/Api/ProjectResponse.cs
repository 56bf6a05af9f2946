/*
 * Project resource extending RestBase with slug, title, org and default_flow strings.
 */
namespace Quariro.Net.Model.Api
{
    public class ProjectResponse : RestBase
    {
        public string slug { get; set; }
        public string title { get; set; }
        public string org { get; set; }
        public string default_flow { get; set; }
    }
}

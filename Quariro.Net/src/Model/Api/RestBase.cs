/*
 * Base for REST resources that supplies the shared Url and integer Id.
 */
namespace Quariro.Net.Model.Api
{
    public class RestBase : IRestResource
    {
        public string Url { get; set; }
        public int Id { get; set; }
    }
}

/*
 * Typed paged list of IRestResource items, with a count and next and previous links.
 */
namespace Quariro.Net.Model.Api
{
    public class ResourceList<T> : IResourceList<T> where T : class, IRestResource
    {
        public int Count { get; set; }
        public string Next { get; set; }
        public string Previous { get; set; }
        public T[] Results { get; set; }
    }
}

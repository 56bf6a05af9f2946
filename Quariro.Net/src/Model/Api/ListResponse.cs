/*
 * Generic shape that pairs a count with an array of results limited to reference types.
 */
namespace Quariro.Net.Model.Api
{
    public class ListResponse<T> where T : class
    {
        public int Count { get; set; }
        public T[] Results { get; set; }
    }
}

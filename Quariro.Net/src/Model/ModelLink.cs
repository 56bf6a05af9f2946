/*
 * Downloadable with no members of its own.
 */
using System.Net.Http;
using Newtonsoft.Json;

namespace Quariro.Net.Model
{
    public class ModelLink : Downloadable, IModelLink
    {
        public ModelLink(HttpMessageHandler handler = null) : base(handler)
        {
        }
    }
}

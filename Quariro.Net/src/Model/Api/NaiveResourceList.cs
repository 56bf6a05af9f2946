/*
 * Paged list whose results stay untyped JObject instances, alongside a count and next and previous
 * strings.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Quariro.Net.Model.Api
{
    public class NaiveResourceList
    {
        public int count { get; set; }
        public String next { get; set; }
        public String previous { get; set; }
        public JObject[] results { get; set; }
    }
}

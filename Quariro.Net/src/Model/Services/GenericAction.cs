/*
 * Pairs an action type with an optional payload of any reference type.
 */
using Google.FlatBuffers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Quariro.Net.Model.Services;

public class GenericAction<T> where T : class
{
    public ActionType Type { get; set; }
    public T? Payload { get; set; }
}

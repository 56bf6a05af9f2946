/*
 * Exception for failed geometry conversions. Its message names the input's runtime type and the
 * quoted reason, and it can wrap the underlying exception.
 */
namespace Quariro.Net.GH.Convert
{
    using System;

    public class RhinoTypeError : ConvertException
    {
        public RhinoTypeError(object input, string reason) : base(
            $"Failed to convert geometry {input.GetType()} '{reason}'") {
        }

        public RhinoTypeError(object input, string reason, Exception innerException) : base(
            $"Failed to convert geometry {input.GetType()} '{reason}'", innerException) {
        }
    }
}

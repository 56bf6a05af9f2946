/*
 * Exception for failed conversions on the Grasshopper side. Its message names either the
 * DataObject's declared type or the goo's runtime type, followed by the reason in quotes.
 */
namespace Quariro.Net.GH.Convert
{
    using System;
    using global::Grasshopper.Kernel.Types;
    using Quariro.Net.Model.Structures;

    public class GrasshopperTypeError : ConvertException
    {
        /// <summary>
        /// The input is dereferenced to build the message, so it must not be null.
        /// </summary>
        public GrasshopperTypeError(DataObject input, string reason) :
            base(string.Format("Failed to convert DataObject({0}) '{1}'", input.Type, reason)) {
        }
        public GrasshopperTypeError(DataObject input, string reason, Exception innerException) :
            base(string.Format("Failed to convert DataObject({0}) '{1}'", input.Type, reason), innerException) {
        }
        public GrasshopperTypeError(IGH_Goo input, string reason) :
            base(string.Format("Failed to convert Grasshopper type({0}) '{1}'", input.GetType(), reason)) {
        }
        public GrasshopperTypeError(IGH_Goo input, string reason, Exception innerException) :
            base(string.Format("Failed to convert Grasshopper type({0}) '{1}'", input.GetType(), reason), innerException) {
        }
    }
}

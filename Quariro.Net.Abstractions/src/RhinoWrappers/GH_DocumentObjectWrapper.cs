using Grasshopper.Kernel;
using Grasshopper.Kernel.Special;
using GH_IO.Serialization;
using GH_IO.Types;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    // base wrapper for the other wrappers
    public class GH_DocumentObjectWrapper : IIGH_DocumentObject
    {
        /// <summary>
        /// Base wrapper holding the host object; subclasses keep their own typed reference to the
        /// same instance.
        /// </summary>
        private readonly Grasshopper.Kernel.IGH_DocumentObject _instance;

        public GH_DocumentObjectWrapper(Grasshopper.Kernel.IGH_DocumentObject existing)
        {
            _instance = existing;
        }

        public object Wrapped => _instance;
        public string NickName => _instance.NickName;
        public string Name => _instance.Name;
        public string Category => _instance.Category;
        public Guid InstanceGuid => _instance.InstanceGuid;
        public Guid ComponentGuid => _instance.ComponentGuid;
        /// <summary>
        /// Attributes are wrapped without a null check, so a null host value still yields a
        /// wrapper.
        /// </summary>
        public IIGH_Attributes Attributes => new GH_AttributesWrapper(_instance.Attributes);

        // type converter to get the right wrapper for the referenced object
        internal static IIGH_DocumentObject Wrap(IGH_DocumentObject source)
        {
            // Picks the most specific wrapper available; callers therefore may get a cluster,
            // param or component wrapper here.
            DocumentObjectTypeConverter converter = GetDocumentObjectTypeConverter(source);
            if (converter != null)
            {
                return converter.Invoke(source);
            }
            return new GH_DocumentObjectWrapper(source);
        }

        // Try to find the correct converter from the reflected classes or from the reflected type
        // Use fall back converter to the base wrapper
        internal static DocumentObjectTypeConverter GetDocumentObjectTypeConverter(IGH_DocumentObject source)
        {
            // An exact full-name match wins over assignability; placeholder types are matched only
            // by name, by string.
            if (!TypeNameConverters.ContainsKey(source.GetType().FullName))
            {
                // Dictionary order decides ties, so GH_Cluster must stay ahead of IGH_Component,
                // which it also satisfies, or clusters would get the component wrapper. Returns
                // null when nothing matches, and Wrap then uses the base wrapper.
                return TypeConverters.Where(d => d.Key.IsAssignableFrom(source.GetType())).Select(pair => pair.Value).FirstOrDefault();
            }
            else
                return TypeNameConverters[source.GetType().FullName];
        }

        // converter dictionaries to wrap the referenced subobjest
        // The origin dictionary (TypeConverter) filters mostly with "IsAssignableFrom"
        // which takes the inheritance to an unreferenced class into account.
        // E.g. GH_ClusterWrapper
        // TypeNameConverter use the fullname to compare 
        internal static Dictionary<Type, DocumentObjectTypeConverter> TypeConverters = new Dictionary<Type, DocumentObjectTypeConverter>
        {
            { typeof(GH_Cluster), (IGH_DocumentObject value) => new GH_ClusterWrapper((GH_Cluster)value) },
            { typeof(IGH_Param), (IGH_DocumentObject value) => new GH_ParamWrapper((IGH_Param)value) },
            { typeof(IGH_Component), (IGH_DocumentObject value) => new GH_ComponentWrapper((IGH_Component)value) },
        };
        /// <summary>
        /// A name that no longer matches the host type's full name silently falls back to the
        /// assignability converters.
        /// </summary>
        internal static Dictionary<string, DocumentObjectTypeConverter> TypeNameConverters = new Dictionary<string, DocumentObjectTypeConverter>
        {
            { "Grasshopper.Kernel.Components.GH_PlaceholderParameter", (IGH_DocumentObject value) => new GH_PlaceholderParameterWrapper((IGH_Param)value) },
            { "Grasshopper.Kernel.Components.GH_PlaceholderComponent", (IGH_DocumentObject value) => new GH_PlaceholderComponentWrapper((IGH_Component)value) }
        };

        /// <summary>
        /// The reader must wrap a host reader; otherwise the cast throws.
        /// </summary>
        public bool Read(IGH_IReader reader)
        {
            return _instance.Read((GH_IO.Serialization.GH_IReader)reader.Wrapped);
        }
    }
}

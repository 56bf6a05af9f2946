/*
 * Adapts a host active object to the wrapper interface, exposing its processor time, solution
 * phase, runtime messages and lock state. It extends the document-object wrapper, so the same host
 * instance is held both by the base class and by the _instance field here. Wrap chooses a more
 * specific wrapper through the shared converter lookup and falls back to this class.
 */
using Grasshopper.Kernel;
using GH_IO.Types;
using log4net;
using System;
using System.Collections.Generic;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public class GH_ActiveObjectWrapper : GH_DocumentObjectWrapper, IIGH_ActiveObject
    {
        private readonly IGH_ActiveObject _instance;
        public TimeSpan ProcessorTime
        {
            get { return _instance.ProcessorTime; }
        }

        /// <summary>
        /// The host enum is cast by value to the wrapper type, so the two must keep the same
        /// numbers.
        /// </summary>
        public GH_SolutionPhaseWrapper Phase
        {
            get { return (GH_SolutionPhaseWrapper)_instance.Phase; }
        }
        public GH_RuntimeMessageLevelWrapper RuntimeMessageLevel
        {
            get { return (GH_RuntimeMessageLevelWrapper)_instance.RuntimeMessageLevel; }
        }

        /// <summary>
        /// The wrapper level is cast to the host enum by its number, just as the getters above cast
        /// the other way.
        /// </summary>
        public IList<string> RuntimeMessages(GH_RuntimeMessageLevelWrapper level)
        {
            return _instance.RuntimeMessages((GH_RuntimeMessageLevel)level);
        }

        public bool Locked
        {
            get
            {
                return _instance.Locked;
            }
        }
        public GH_ActiveObjectWrapper(IGH_ActiveObject existing) : base(existing)
        {
            _instance = existing;
        }
        internal static new IIGH_ActiveObject Wrap(IGH_ActiveObject source)
        {
            DocumentObjectTypeConverter converter = GetDocumentObjectTypeConverter(source);
            // A match by full type name or assignable type gives the specific wrapper, for example
            // a component or a placeholder. A null converter means no match, so the generic
            // active-object wrapper is used.
            if (converter != null)
            {
                return converter.Invoke(source);
            }
            return new GH_ActiveObjectWrapper(source);
        }
    }
}

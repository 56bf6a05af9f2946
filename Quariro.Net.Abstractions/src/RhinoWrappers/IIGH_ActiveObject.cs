using System;
using System.Collections.Generic;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    /// <summary>
    /// Interface to Grasshopper IGH_ActiveObject.
    /// Every class that can be solved in a Grasshopper document is called an
    /// "active object". Most commonly, IGH_ActiveObject will be inherited
    /// by instances of IGH_Component or IGH_Param.
    /// </summary>
    public interface IIGH_ActiveObject : IIGH_DocumentObject
    {
        /// <summary>
        /// Gets the amount of time spent to evaluate the solution for this object.
        /// This property is relative to the lifetime of this object, unless you call
        /// ClearData, in which case the timer will be reset.
        /// Remember that Grasshopper might decide to use multiple threads during the
        /// solution.
        /// </summary>
        public TimeSpan ProcessorTime { get; }

        /// <summary>
        /// Gets the current phase of the solution engine. For most components
        /// you will report results when Phase is SolutionPhase.Computing.
        /// Note that ActiveObjects will never be allowed to add or remove objects to the
        /// owner document, unless they are in the SolutionPhase.Blank or SolutionPhase.Failed
        /// phase. So even if an assembly intercept IGH_DocumentServer.DocumentObjects, it
        /// won't matter during an actual solution.
        /// However, you can never stop yourself from doing actual damage during this.
        /// Also, you should be careful if you are making changes to anything that might have
        /// been queried for at all, even accidentally. By the time you add something new during
        /// a running solution, it might already be too late to actually gather all the data you
        /// needed for the current solution.
        /// </summary>
        public GH_SolutionPhaseWrapper Phase { get; }

        /// <summary>
        /// Lists the messages at exactly the given level.
        /// </summary>
        public IList<string> RuntimeMessages(GH_RuntimeMessageLevelWrapper level);
        /// <summary>
        /// Gets the locked state of the object instance.
        /// </summary>
        /// <returns>
        /// True if the instance is locked.
        /// </returns>
        public bool Locked { get; }

        /// <summary>
        /// Gets the most severe message level.
        /// If no messages are present, GH_RuntimeMessageLevel.Blank is returned.
        /// </summary>
        GH_RuntimeMessageLevelWrapper RuntimeMessageLevel { get; }
    }
}

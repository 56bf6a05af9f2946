using System;
using System.Collections.Generic;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    /// <summary>
    /// Defines an instance for all data pertinent Grasshopper documents.
    /// Grasshopper documents store as much data are Rhino documents do,
    /// and should generally be used instead of IRhinoDocument (unless
    /// you are working on a plug-in for other components).
    /// </summary>
    public interface IGH_Document : IGH_ISerializable, IDisposable
    {
        /// <summary>
        /// Turning this off stops solutions from running.
        /// </summary>
        bool Enabled { get; set; }
        public IList<IIGH_DocumentObject> Objects { get; }

        /// <summary>
        /// Grasshopper uses two different types of components: Volatile and Active.
        /// Volatile components output a constant set of data, no matter how many times
        /// they are solved. They are often used as helpers for other components and should
        /// be hidden from the user view.
        /// Active components are generally what one would think a component to be.
        /// They can output different sets of data, depending on the input.
        /// </summary>
        /// <returns>A list of active objects contained in this document.</returns>
        List<IIGH_ActiveObject> ActiveObjects();
        /// <summary>
        /// Returns the objects that depend on from, directly or indirectly.
        /// </summary>
        List<IIGH_ActiveObject> FindAllDownstreamObjects(IIGH_ActiveObject from);

        /// <summary>
        /// Adds a IGH_DocumentObject to the document, either at the end of the current list or at the
        /// requested index. If the IGH_DocumentObject was already added to a document, it will first
        /// be removed from that document and then added to this document.
        /// </summary>
        /// <param name="docObject">IGH_DocumentObject should not be null.</param>
        /// <param name="update">If True, all parameter relationships will be recalculated.</param>
        /// <param name="index">Index at which the IGH_DocumentObject will be added, this value can be negative.</param>
        /// <returns>Value indicating whether or not the IGH_DocumentObject was added successfully to this document.</returns>
        public bool AddObject(IIGH_DocumentObject docObject, bool update, int index = int.MaxValue);
        /// <summary>
        /// Marks the solution out of date so it will be recomputed.
        /// </summary>
        void ExpireSolution();
        /// <summary>
        /// The delay is in milliseconds, and the callback runs before the solution.
        /// </summary>
        void ScheduleSolution(int delay);
        void ScheduleSolution(int delay, GH_ScheduleDelegate callback);
    }
}

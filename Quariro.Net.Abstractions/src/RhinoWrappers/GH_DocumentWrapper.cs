/*
 * Wraps a host document. It lists the document's objects and active objects through the shared
 * converter, so each gets its most specific wrapper. It also adds objects, schedules or expires
 * solutions, reads saved data, and disposes the document. Dispose walks cluster sub-documents
 * depth first, disposing inner documents before the outer one, and then removes the document from
 * the global document server. Arguments passed in must wrap the matching host types, because their
 * Wrapped values are cast.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Special;
using GH_IO.Serialization;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public class GH_DocumentWrapper : IGH_Document
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly GH_Document instance;
        public GH_DocumentWrapper(GH_Document adaptee)
        {
            instance = adaptee;
        }
        public object Wrapped => instance;
        /// <summary>
        /// Each read wraps every object again, so the list is a snapshot that does not follow later
        /// changes to the document.
        /// </summary>
        public IList<IIGH_DocumentObject> Objects => instance.Objects.Select(GH_DocumentObjectWrapper.Wrap).ToList();
        public bool Enabled { get => instance.Enabled; set => instance.Enabled = value; }
        public List<IIGH_ActiveObject> ActiveObjects()
        {
            return instance.ActiveObjects().Select(GH_ActiveObjectWrapper.Wrap).ToList();
        }
        public bool AddObject(IIGH_DocumentObject docObject, bool update, int index = Int32.MaxValue)
        {
            return instance.AddObject((IGH_DocumentObject)docObject.Wrapped, update, index);
        }
        public void Dispose()
        {
            DisposeRecursive(instance);
            Grasshopper.Instances.DocumentServer.RemoveDocument(instance);
        }
        public void ExpireSolution()
        {
            instance.ExpireSolution();
        }
        public List<IIGH_ActiveObject> FindAllDownstreamObjects(IIGH_ActiveObject from)
        {
            return instance.FindAllDownstreamObjects((IGH_ActiveObject)from.Wrapped).Select(GH_ActiveObjectWrapper.Wrap).ToList();
        }
        public bool Read(IGH_IReader reader)
        {
            return instance.Read((GH_IO.Serialization.GH_IReader)reader.Wrapped);
        }
        public void ScheduleSolution(int delay)
        {
            instance.ScheduleSolution(delay);
        }
        public void ScheduleSolution(int delay, GH_ScheduleDelegate callback)
        {
            // The host hands the callback a host document, which is wrapped anew on each call
            // before it reaches the caller's delegate.
            instance.ScheduleSolution(delay, (doc) => { callback.Invoke(new GH_DocumentWrapper(doc)); });
        }

        // Dispose documents recursive
        // Dispose objects in protected sub-documents recursive
        private void DisposeRecursive(GH_Document document)
        {
            // Only active objects that are clusters are visited. Each level of nested clusters
            // adds one level of recursion.
            foreach (var cluster in document.ActiveObjects().Where(obj => obj is GH_Cluster).Cast<GH_Cluster>())
            {
                var clusterDocument = cluster.Document(null);
                // A null inner document is treated as a password-protected cluster: it is logged
                // and its contents are left undisposed, but the outer document is still disposed
                // below.
                if (clusterDocument is not null)
                {
                    DisposeRecursive(clusterDocument);
                }
                else
                {
                    logger.Warn($"Unable to dispose password protected cluster '{cluster.NickName}' with id '{cluster.InstanceGuid}'");
                }
            }
            document.Dispose();
        }
    }
}

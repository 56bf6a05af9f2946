using System;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public interface IIGH_DocumentObject : IGH_ISerializable
    {
        /// <summary>
        /// Gets the nickname of an object. This is the name that is
        /// actually used to show the object on a Grasshopper canvas,
        /// unless nicknames are switched off in Preferences.
        /// </summary>
        string NickName { get; }

        /// <summary>
        /// Gets the invariant name of an object. This is the name
        /// that will appear in the RMB menu of the object. To store
        /// per-instance names, you will have to use the 'NickName'
        /// property.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the category portion of the invariant name.
        /// </summary>
        string Category { get; }

        /// <summary>
        /// InstanceGuid is different for each copy, while ComponentGuid identifies the component
        /// type.
        /// </summary>
        Guid InstanceGuid { get; }

        Guid ComponentGuid { get; }

        IIGH_Attributes Attributes { get; }
    }
}

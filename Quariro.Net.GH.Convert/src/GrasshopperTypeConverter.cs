/*
 * Keeps an older static entry point, marked obsolete, for converting between Grasshopper data
 * trees and string-keyed dictionaries of DataObject lists. Both methods pass their arguments
 * unchanged to one GrasshopperStructureConverter. That instance is created once and shared by
 * every call, so all behaviour comes from that class.
 */
namespace Quariro.Net.GH.Convert
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using global::Grasshopper.Kernel;
    using global::Grasshopper.Kernel.Data;
    using global::Grasshopper.Kernel.Types;
    using global::Rhino.FileIO;
    using global::Rhino.Geometry;
    using global::Rhino.Runtime;
    using Quariro.Net.Model.Geometry;
    using Quariro.Net.Model.Geometry.Abstractions;
    using Quariro.Net.Model.Geometry.Internal;
    using Quariro.Net.Model.Services;
    using Quariro.Net.Model.Structures;
    using Line = global::Rhino.Geometry.Line;
    using Point3d = global::Rhino.Geometry.Point3d;
    using Vector3d = global::Rhino.Geometry.Vector3d;

    [Obsolete("GrasshopperTypeConverter is deprecated use Quariro.Net.GH.Convert.GrasshopperStructureConverter instead")]
    public static class GrasshopperTypeConverter
    {
        private static readonly IGrasshopperStructureConverter _actualConverter = new GrasshopperStructureConverter();
        
        public static IGH_Structure DictionaryToIGH_Structure(Dictionary<string, List<DataObject>> quariroStructure) {
            return _actualConverter.DictionaryToGHStructure(quariroStructure);
        }
    
        /// <summary>
        /// When the caller leaves out the target, it defaults to the enum's zero value and is
        /// passed through as is.
        /// </summary>
        public static Dictionary<string, List<DataObject>> IGH_StructureToDictionary(IGH_Structure ghStructure, ExportTarget target = default(ExportTarget)) {
            return _actualConverter.GHStructureToDictionary(ghStructure, target);
        }
    }
}

/*
 * Declares two conversion contracts between the model's DataObject and Grasshopper data. One
 * converts single goo items and the other converts whole data structures held as string-keyed
 * lists of DataObjects. Both export directions take an ExportTarget that defaults to External.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using log4net;
using Quariro.Net.GH.Convert.Converters;
using Quariro.Net.GH.Types;
using Quariro.Net.GH.Types.Augment;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Services;
using Quariro.Net.Model.Structures;
using Rhino.Geometry;
using Line = Rhino.Geometry.Line;
using Point = Rhino.Geometry.Point;

namespace Quariro.Net.GH.Convert
{
    public interface IGrasshopperGooConverter
    {
        IGH_Goo DataObjectToGoo(DataObject dataObject);

        /// <summary>
        /// The target picks the output schema; calls that omit it get External.
        /// </summary>
        DataObject GooToDataObject(IGH_Goo goo, ExportTarget target = ExportTarget.External);
    }

    public interface IGrasshopperStructureConverter
    {
        IGH_Structure DictionaryToGHStructure(Dictionary<string, List<DataObject>> structure);
        /// <summary>
        /// This is the reverse of DictionaryToGHStructure. Like GooToDataObject, it uses the
        /// External target when the caller does not pass one.
        /// </summary>
        Dictionary<string, List<DataObject>> GHStructureToDictionary(IGH_Structure ghStructure, ExportTarget target = ExportTarget.External);
    }
}

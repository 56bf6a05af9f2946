/*
 * Converts whole Grasshopper data trees to and from dictionaries keyed by path text, passing each
 * branch item through the goo converter in its list order. Path keys are parsed back into GH_Path
 * by splitting on semicolons.
 */
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using log4net;
using Quariro.Net.Model.Services;
using Quariro.Net.Model.Structures;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Quariro.Net.GH.Convert
{
    public class GrasshopperStructureConverter : IGrasshopperStructureConverter
    {

        private readonly IGrasshopperGooConverter _gooConverter;
        readonly log4net.ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public GrasshopperStructureConverter(IGrasshopperGooConverter gooConverter)
        {
            _gooConverter = gooConverter;
        }
        /// <summary>
        /// Default wiring uses a GrasshopperGooConverter built with its own defaults.
        /// </summary>
        public GrasshopperStructureConverter() : this( new GrasshopperGooConverter())
        {}
        /// <summary>
        /// Each key becomes one branch, and a Null record becomes a null item; any conversion error
        /// stops the whole tree.
        /// </summary>
        public IGH_Structure DictionaryToGHStructure(Dictionary<String, List<DataObject>> structure)
        {
            var treeStructure = new GH_Structure<IGH_Goo>();
            foreach (KeyValuePair<String, List<DataObject>> branch in structure)
            {
                treeStructure.AppendRange(branch.Value.Select(_gooConverter.DataObjectToGoo), ToGrasshopperType(branch.Key));
            }
            return treeStructure;
        }

        public Dictionary<string, List<DataObject>> GHStructureToDictionary(IGH_Structure structure, ExportTarget target = ExportTarget.External)
        {
            // Keys use GH_Path's text form, such as {0;1}, which ToGrasshopperType reads back.
            return structure.Paths.ToDictionary(path => path.ToString(), path =>
                structure.Branch(path)
                    .Cast<IGH_Goo>()
                    .Select(d => _gooConverter.GooToDataObject(d, target)).ToList()
            );
        }

        /// <summary>
        /// Example: "{ 0; 2 }" loses spaces and braces to give "0;2", then [0, 2]. Empty pieces are
        /// skipped, so "{}" gives an empty path, and a non-numeric piece makes Convert.ToInt32
        /// throw FormatException.
        /// </summary>
        private GH_Path ToGrasshopperType(string path)
        {
            var parts = path
                .Replace(" ", "")
                .Replace("{", "")
                .Replace("}", "")
                .Split(';');
            var nums = new List<int>();
            foreach (var str in parts)
            {
                if (str != String.Empty)
                {
                    nums.Add(System.Convert.ToInt32(str));
                }
            }

            return new GH_Path(nums.ToArray());
        }
    }
}

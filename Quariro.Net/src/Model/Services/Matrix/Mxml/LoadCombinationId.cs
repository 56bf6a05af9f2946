/*
 * Load combination record written as an lm element. Its attributes are computed from the numeric
 * id and the factored load cases, which are themselves not written.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    public class FactoredLoadCaseId : IFactoredLoadCaseId
    {
        public ILoadCaseId LoadCase { get; set; }

        public double SafetyFactor { get; set; }
    }

    [XmlType("lm")]
    public class LoadCombinationId : ILoadCombinationId
    {
        [XmlIgnore]
        public int Id { get; set; }

        [XmlAttribute("descr")]
        public string Description
        {
            // Id 3 gives the description Pe.C.3.
            get => $"Pe.C.{Id}";
            set => throw new NotImplementedException();
        }

        [XmlAttribute("sit")]
        public int Sit
        {
            get => 1;
            set => throw new NotImplementedException();
        }

        [XmlAttribute("st")]
        public int St
        {
            get => 3;
            set => throw new NotImplementedException();
        }


        [XmlAttribute("lcs")]
        public string LoadCases
        {
            // Load case ids are 1-based but are written 0-based here. Cases with ids 1 and 2 and
            // factors 1.35 and 1.5 give 0:1.35,1:1.5, with invariant culture keeping the dot.
            get => string.Join(",", FactoredLoadCases.Select(flc => $"{flc.LoadCase.Id - 1}:{flc.SafetyFactor.ToString(CultureInfo.InvariantCulture)}"));
            set => throw new NotImplementedException();
        }

        [XmlIgnore]
        public IEnumerable<IFactoredLoadCaseId> FactoredLoadCases { get; set; } = [];
    }
}

/*
 * Load case record written as an lc element, whose type attribute is derived from the description.
 */
using System;
using System.Xml.Serialization;

namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    [XmlType("lc")]
    public class LoadCaseId : ILoadCaseId
    {
        [XmlAttribute("id")]
        public int Id { get; set; }

        [XmlAttribute("descr")]
        public string? Name { get; set; }

        [XmlAttribute("type")]
        public int Type
        {
            get
            {
                // Only three exact names are accepted; for example, "Snow load" gives 3. Any other
                // name, or null, throws when the attribute is written.
                return Name switch
                {
                    "Permanent actions" => 1,
                    "Snow load" => 3,
                    "Wind load" => 5,
                    _ => throw new NotImplementedException($"Unsupported load case name '{Name}'"),
                };
            }
            set => throw new NotImplementedException();
        }
    }
}

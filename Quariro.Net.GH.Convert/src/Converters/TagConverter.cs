/*
 * Converts tags in both directions between TagGoo and a DataObject of type Tag. The origin point
 * is stored as a three-value tuple, and text and size are copied unchanged. Reading back rejects
 * any DataObject whose Data is not TagData.
 */
using System;
using Grasshopper.Kernel.Types;
using Quariro.Net;
using Quariro.Net.GH.Types;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Services;
using Quariro.Net.Model.Structures;
using Rhino.Geometry;

namespace Quariro.Net.GH.Convert.Converters
{
    /// <summary>
    /// converter for TagGoo
    /// </summary>
    public class TagConverter 
    {
        public DataObject ToCaltalor(TagGoo goo)
        {
            return new DataObject
            {
                Type = DataObjectType.Tag,
                Data = FromRhino(goo.Value)
            };
        }

        static TagData FromRhino(ITag value)
        {
            var tag = new TagData();

            // The tuple order is X, Y, Z, and ToRhino reads Item1 to Item3 in the same order to
            // rebuild the Point3d.
            tag.Origin = (value.Origin.X, value.Origin.Y, value.Origin.Z);
            tag.Text = value.Text;
            tag.Size = value.Size;
            return tag;
        }


        public TagGoo ToGrasshopper(DataObject dataObject)
        {
            if (dataObject.Data is not TagData tagData)
                throw new GrasshopperTypeError(dataObject,
                    $"Invalid cast from {dataObject.Data.GetType()}");

            return new TagGoo(ToRhino(tagData));
        }

        static Tag ToRhino(TagData d)
        {
            // The fourth Tag argument is always null here, so a tag rebuilt from data has no value
            // for it.
            return new Tag(d.Text, new Point3d(d.Origin.Item1, d.Origin.Item2, d.Origin.Item3), 
                d.Size, null);
        }

    }
}

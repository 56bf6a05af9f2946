/*
 * A Rhino Text3d in Arial at a checked positive height that also computes a plane centring itself
 * on a point, facing the camera.
 */
using Quariro.Net.GH.Types.Adapters;
using Rhino.Display;
using Rhino.Geometry;
using System;

namespace Quariro.Net.GH.Types
{
    public class TextLabel : Text3d, ITextLabel
    {
        public TextLabel(string text, double size) : base(text)
        {
            // The height is checked before it is assigned, so a size that is zero, negative or NaN
            // throws here.
            Height = ValidSize(size);
            FontFace = "Arial";
        }

        public Text3d Text3d => this;

        /// <summary>
        /// Read from the bounding box, so it follows the current text and height.
        /// </summary>
        private double width => BoundingBox.Diagonal.X;

        public static ITextLabel Create(string text, double size)
        {
            return new TextLabel(text, size);
        }

        /// <summary>
        /// With width 4, Height 2, camera axes (1,0,0) and (0,1,0) and position (10,10,0), the
        /// origin moves by (2,0,0)+(0,1,0) to (8,9,0), which centres the text on the position.
        /// </summary>
        public Plane Plane(Plane cameraPlane, Point3d position)
        {
            var plane = new Plane(position, cameraPlane.XAxis, cameraPlane.YAxis);
            var x = cameraPlane.XAxis * width / 2;
            var y = cameraPlane.YAxis * Height / 2;
            plane.Origin -= x + y;

            return plane;
        }

        private double ValidSize(double size)
        {
            // Written as a negated comparison so that NaN, for which every comparison is false, is
            // rejected along with zero and negative sizes.
            if(!(size > 0))
            {
                throw new Exception("Size should be a positive number");
            }
            return size;
        }

        Rhino.Geometry.BoundingBox ITextLabel.BoundingBox => BoundingBox;
    }
}

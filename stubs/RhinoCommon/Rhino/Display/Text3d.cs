// Stand-in for the host (Rhino): a text for the viewport. Its size comes from System.Drawing's
// measure of the text in its font, scaled to Height.
using System.Drawing;
using Rhino.Geometry;

namespace Rhino.Display
{
    public class Text3d
    {
        public Text3d(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        public double Height { get; set; } = 1.0;

        public string FontFace { get; set; } = "Arial";

        /// <summary>
        /// The box in the text's own plane: from the origin to (width, Height).
        /// </summary>
        public BoundingBox BoundingBox
        {
            get
            {
                const float em = 100f;
                using (var bitmap = new System.Drawing.Bitmap(1, 1))
                using (var graphics = Graphics.FromImage(bitmap))
                using (var font = new Font(FontFace, em, GraphicsUnit.Pixel))
                {
                    var size = graphics.MeasureString(Text ?? "", font, PointF.Empty, StringFormat.GenericTypographic);
                    return new BoundingBox(0, 0, 0, size.Width / em * Height, Height, 0);
                }
            }
        }
    }
}

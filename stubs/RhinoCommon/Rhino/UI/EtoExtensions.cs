// Stand-in for the host (Rhino): converts System.Drawing images to Eto images of the same pixel size.
namespace Rhino.UI
{
    public static class EtoExtensions
    {
        public static Eto.Drawing.Bitmap ToEto(this System.Drawing.Bitmap bitmap)
        {
            Eto.Headless.HeadlessPlatform.Initialize();
            return new Eto.Drawing.Bitmap(bitmap.Width, bitmap.Height, Eto.Drawing.PixelFormat.Format32bppRgba);
        }

        public static Eto.Drawing.Icon ToEto(this System.Drawing.Icon icon)
        {
            using (var bitmap = icon.ToBitmap())
            {
                return new Eto.Drawing.Icon(1f, bitmap.ToEto());
            }
        }
    }
}

// The host's preview pass, as Rhino asks for it on every redraw: each preview object that is not hidden (a component's
// outputs, or a floating parameter) draws its wires, then its meshes, into a new viewport's display pipeline; what it
// drew is printed, a line a call.
using System.Drawing;
using System.Globalization;
using Grasshopper.Kernel;
using Rhino.Display;
using Rhino.Geometry;

namespace Caltalor.Example
{
    internal static class Preview
    {
        public static void Print(IGH_DocumentObject obj)
        {
            var objects = obj is IGH_Component component ? component.Params.Output.Cast<object>() : new object[] { obj };
            foreach (var preview in objects.OfType<IGH_PreviewObject>().Where(p => !p.Hidden))
            {
                var args = new GH_PreviewArgs(new DisplayPipeline(), new RhinoViewport(), Color.DarkRed, 2);
                preview.DrawViewportWires(args);
                preview.DrawViewportMeshes(args);
                foreach (var drawn in args.Display.Drawn) Console.WriteLine("  Draws " + Describe(drawn.Geometry));
            }
        }

        private static string Describe(object geometry) => geometry switch
        {
            Line line => $"line {Format(line.From)} - {Format(line.To)}",
            Cone cone => $"cone height {Format(cone.Height)} radius {Format(cone.Radius)}",
            Arc arc => $"arc radius {Format(arc.Radius)} angle {Format(arc.AngleDegrees)} deg",
            Text3d text => $"text \"{text.Text}\" height {Format(text.Height)}",
            _ => geometry.ToString(),
        };

        private static string Format(Point3d point) => $"({Format(point.X)}, {Format(point.Y)}, {Format(point.Z)})";

        private static string Format(double number) => Math.Round(number, 3).ToString(CultureInfo.InvariantCulture);
    }
}

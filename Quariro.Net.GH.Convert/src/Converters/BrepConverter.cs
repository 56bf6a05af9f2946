/*
 * Converts Grasshopper Brep goo into the model's DataObject. A Brep made of one untrimmed surface
 * becomes a NURBSSurface record, and any other Brep becomes a Brep record holding each face's
 * surface and trim loops. Both paths pass through AugmentData, which copies generic and material
 * attributes from goo that carries them. Trim loops are read in the face's 2D parameter space and
 * remapped to the NURBS form's parameters, so they line up with the exported surface.
 * ExportToRhino skips all of this and hands the whole Brep to the injected Rhino JSON converter.
 */
using System;
using System.Linq;
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Types.Augment;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Model.Geometry.Internal;
using Quariro.Net.Model.Structures;
using Rhino.Geometry;
using DataObject = Quariro.Net.Model.Structures.DataObject;

namespace Quariro.Net.GH.Convert.Converters;

public class BrepConverter : IBrepConverter
{
    private readonly IAugmenter _augmenter;
    private readonly IRhinoJsonConverter _rhinoJsonConverter;

    public BrepConverter(IAugmenter augmenter, IRhinoJsonConverter rhinoJsonConverter)
    {
        _augmenter = augmenter;
        _rhinoJsonConverter = rhinoJsonConverter;
    }

    public DataObject ToCaltalor(GH_GeometricGoo<Brep> goo)
    {
        // IsSurface holds for a Brep that is one untrimmed face, so Surfaces[0] is its only
        // surface.
        if (goo.Value.IsSurface)
        {
            var data = SurfaceToData(goo.Value.Surfaces[0]);
            AugmentData(goo, data);
            return new DataObject
            {
                Type = DataObjectType.NURBSSurface,
                Data = data
            };
        }

        var brepData = BrepToData(goo.Value);
        AugmentData(goo, brepData);
        return new DataObject
        {
            Type = DataObjectType.Brep,
            Data = brepData
        };
    }
    

    /// <summary>
    /// The constraint requires data to accept both kinds of attribute, but the goo may implement
    /// either interface, both or neither; with neither, data is returned as built.
    /// </summary>
    private void AugmentData<T>(GH_GeometricGoo<Brep> goo, T data) where T : IGenericObject, IGenericMaterialObject
    {
        if (goo is IAugmentedGoo augmentable) _augmenter.AugmentGeneric(data, augmentable);
        if (goo is IAugmentedMaterialGoo augmentableMaterial) _augmenter.AugmentMaterial(data, augmentableMaterial);
    }

    private BrepData BrepToData(Brep brep)
    {
        return new BrepData
        {
            Faces = brep.Faces.Select(f => BrepFaceToData(f)).ToArray()
        };
    }

    private BrepFaceData BrepFaceToData(BrepFace face)
    {
        // An untrimmed face gets IsTrimmed false, a null OuterLoop and an empty InnerLoops array.
        // A trimmed face gets its outer loop and every loop of type Inner, each remapped against
        // the face's underlying surface.
        return new BrepFaceData
        {
            Index = face.FaceIndex,
            UnderlyingSurface = SurfaceToData(face.UnderlyingSurface()),
            IsTrimmed = !face.IsSurface,
            OuterLoop = face.IsSurface ? null : BrepLoopToData(face.OuterLoop, face.UnderlyingSurface()),
            InnerLoops = face.IsSurface
                ? Array.Empty<LoopData>()
                : face.Loops.Where(loop => loop.LoopType == BrepLoopType.Inner)
                    .Select(loop => BrepLoopToData(loop, face.UnderlyingSurface())).ToArray()
        };
    }

    private LoopData BrepLoopToData(BrepLoop loop, Surface surface)
    {
        // To2dCurve gives the loop in the face's (u, v) parameter space, so the X and Y of each
        // control point are read as U and V, and the weight is kept.
        var geometry = loop.To2dCurve().ToNurbsCurve();
        return new LoopData
        {
            Degree = geometry.Degree,
            Knots = geometry.Knots.ToArray(),
            Points = geometry.Points.Select(p => ParseControlPoint2D(p)).Select(control => RemapToNurbsSurface(control, surface))
                .ToArray()
        };
    }

    private (double U, double V, double Weight) RemapToNurbsSurface((double U, double V, double Weight) control, Surface surface)
    {
        // The surface's own parameters can differ from those of its NURBS form, which is what
        // SurfaceToData exports. This maps each trim control point onto that form and leaves the
        // weight unchanged.
        surface.GetNurbsFormParameterFromSurfaceParameter(control.U, control.V, out var outU, out var outV);
        return (outU, outV, control.Weight);
    }

    private (double U, double V, double Weight) ParseControlPoint2D(ControlPoint point)
    {
        return (point.Location.X, point.Location.Y, point.Weight);
    }

    private NURBSSurfaceData SurfaceToData(Surface surface)
    {
        // A zero result means Rhino reports no NURBS form for this surface. The
        // NotImplementedException names the surface type and is not caught anywhere in ToCaltalor.
        if (surface.HasNurbsForm() == 0)
        {
            throw new NotImplementedException($"Unable to convert {surface.GetType()}");
        }

        return NurbsSurfaceToData(surface.ToNurbsSurface());
    }

    protected NURBSSurfaceData NurbsSurfaceToData(NurbsSurface surface)
    {
        // Points is a flat list in control-net order, and UCount and VCount are needed to rebuild
        // the grid. Degree(0) is the U direction and Degree(1) is V.
        return new NURBSSurfaceData
        {
            UCount = surface.Points.CountU,
            VCount = surface.Points.CountV,
            UDegree = surface.Degree(0),
            VDegree = surface.Degree(1),
            UKnots = surface.KnotsU.ToArray(),
            VKnots = surface.KnotsV.ToArray(),
            Points = surface.Points.Select(p => ParseControlPoint(p)).ToArray(),
            IsPlanar = surface.IsPlanar()
        };
    }

    private (double X, double Y, double Z, double Weight) ParseControlPoint(ControlPoint point)
    {
        return (point.Location.X, point.Location.Y, point.Location.Z, point.Weight);
    }

    public DataObject ExportToRhino(GH_GeometricGoo<Brep> brep)
    {
        var data = _rhinoJsonConverter.Export(brep.Value);
        return new DataObject
        {
            Type = DataObjectType.RhinoJson,
            Data = data
        };
    }
}

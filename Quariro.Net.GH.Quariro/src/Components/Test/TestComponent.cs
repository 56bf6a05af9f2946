/*
 * Base class for test components, plus the rendering that paints a passing test green. Each test
 * keeps a description that is saved with the document. Subclasses compare values through the
 * static Equals overloads: the IGH_Goo entry point dispatches on the wrapper type, geometric
 * values are unwrapped and compared with Rhino's GeometryEquals or EpsilonEquals, and any
 * unsupported type throws. CastScriptVariable supplies the expected side in the actual's type and
 * turns a failed cast into a plain mismatch.
 */
using System;
using System.Drawing;
using System.Text;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Quariro.Properties;
using Quariro.Net.GH.Test;
using Rhino.Geometry;

namespace Quariro.Net.GH.Quariro.Components.Test;

public abstract class TestComponent : QuariroComponent, IDiscoverable
{
    /// <summary>
    /// Subclasses set this during a solve, and it is written to and read from the document under
    /// the key TestDescription.
    /// </summary>
    public string TestDescription { get; protected set; } = "";

    public TestComponent(string name, string description) :
      base(name, description, PluginInfo.PluginTabs.Test)
    { }

    protected override Bitmap Icon => Resources.TestTube;

    public override void CreateAttributes()
    {
        // Swaps in attributes that draw the component green when it has computed without messages.
        m_attributes = new CustomTestColourAttributes<TestComponent>(this);
    }

    public override bool Write(GH_IO.Serialization.GH_IWriter writer)
    {
        var success = base.Write(writer);
        // The description is written only if the base state was written successfully.
        if (success) writer.SetString("TestDescription", TestDescription);
        return success;
    }

    public override bool Read(GH_IO.Serialization.GH_IReader reader)
    {
        var success = base.Read(reader);
        if (success) TestDescription = reader.GetString("TestDescription");
        return success;
    }

    protected static bool Equals(IGH_Goo actual, IGH_Goo expected, double epsilon)
    {
        // The same reference returns true at once; otherwise the actual's type picks the
        // comparison, and the expected value must cast to the same underlying type.
        if (actual == expected) return true;
        else if (actual is GH_Integer integer) return Equals(integer, expected);
        else if (actual is GH_Number number) return Equals(number, expected);
        else if (actual is GH_Boolean boolean) return Equals(boolean, expected);
        else if (actual is GH_String str) return Equals(str, expected);
        else if (actual is IGH_GeometricGoo geo) return Equals(geo, expected, epsilon);
        else throw new Exception($"Equality comparison of type '{actual.TypeName}' is not supported.");
    }

    /// <summary>
    /// Compares GeometryBase objects with GeometryEquals and Rhino value types with EpsilonEquals
    /// at the given tolerance; float-based types receive the epsilon cast to float.
    /// </summary>
    protected static bool Equals(IGH_GeometricGoo actual, IGH_Goo expected, double epsilon)
    {
        var variable = actual.ScriptVariable();

        if (variable is GeometryBase geo)
            return expected.ScriptVariable() is GeometryBase other && GeometryBase.GeometryEquals(geo, other);
        else if (variable is Arc arc)
            return Equals(arc, expected, epsilon);
        else if (variable is Box box)
            return Equals(box, expected, epsilon);
        else if (variable is Cone cone)
            return Equals(cone, expected, epsilon);
        else if (variable is Line line)
            return Equals(line, expected, epsilon);
        else if (variable is Plane plane)
            return Equals(plane, expected, epsilon);
        else if (variable is Ray3d ray)
            return Equals(ray, expected, epsilon);
        else if (variable is Torus torus)
            return Equals(torus, expected, epsilon);
        else if (variable is Circle circle)
            return Equals(circle, expected, epsilon);
        else if (variable is Sphere sphere)
            return Equals(sphere, expected, epsilon);
        else if (variable is Ellipse ellipse)
            return Equals(ellipse, expected, epsilon);
        else if (variable is Point2d point2d)
            return Equals(point2d, expected, epsilon);
        else if (variable is Point2f point2f)
            return Equals(point2f, expected, (float)epsilon);
        else if (variable is Point3d point3d)
            return Equals(point3d, expected, epsilon);
        else if (variable is Point3f point3f)
            return Equals(point3f, expected, (float)epsilon);
        else if (variable is Point4d point4d)
            return Equals(point4d, expected, epsilon);
        else if (variable is Rhino.Display.ColorRGBA colorRGBA)
            return Equals(colorRGBA, expected, epsilon);
        else if (variable is Cylinder cylinder)
            return Equals(cylinder, expected, epsilon);
        else if (variable is Interval interval)
            return Equals(interval, expected, epsilon);
        else if (variable is Vector2d vector2d)
            return Equals(vector2d, expected, epsilon);
        else if (variable is Vector2f vector2f)
            return Equals(vector2f, expected, (float)epsilon);
        else if (variable is Vector3d vector3d)
            return Equals(vector3d, expected, epsilon);
        else
            throw new Exception($"Geometric equality comparison of type '{actual.TypeName}' with '{expected.TypeName}' is not supported.");
    }

    /// <summary>
    /// The comparison is exact. An expected value whose script variable is not a boxed int fails
    /// the unboxing cast, so integer 3 against number 3.0 is a mismatch rather than equal.
    /// </summary>
    protected static bool Equals(GH_Integer actual, IGH_Goo expected)
    {
        return CastScriptVariable(expected, out int result) && actual.Value == result;
    }

    /// <summary>
    /// This is an exact double comparison with no epsilon, so 0.1 + 0.2 against 0.3 fails.
    /// </summary>
    protected static bool Equals(GH_Number actual, IGH_Goo expected)
    {
        return CastScriptVariable(expected, out double result) && actual.Value == result;
    }

    protected static bool Equals(GH_Boolean actual, IGH_Goo expected)
    {
        return CastScriptVariable(expected, out bool result) && actual.Value == result;
    }

    protected static bool Equals(GH_String actual, IGH_Goo expected)
    {
        return CastScriptVariable(expected, out string result) && actual.Value == result;
    }

    /// <summary>
    /// The method is generic on the comparable's type so the expected value is cast to exactly that
    /// type before EpsilonEquals is called.
    /// </summary>
    private static bool Equals<T>(Rhino.IEpsilonComparable<T> actual, IGH_Goo expected, double epsilon)
    {
        return CastScriptVariable(expected, out T result) && actual.EpsilonEquals(result, epsilon);
    }

    private static bool Equals<T>(Rhino.IEpsilonFComparable<T> actual, IGH_Goo expected, float epsilon)
    {
        return CastScriptVariable(expected, out T result) && actual.EpsilonEquals(result, epsilon);
    }

    /// <summary>
    /// Returns false when the cast throws, for example on a wrong boxed type, so callers treat it
    /// as inequality rather than an error.
    /// </summary>
    protected static bool CastScriptVariable<T>(IGH_Goo goo, out T? result)
    {
        result = default;

        try
        {
            result = (T)goo.ScriptVariable();
        }
        catch
        {
            return false;
        }

        return true;
    }
}

/// <summary>
/// Attributes for a test component that change its rendering colour based on the component's solve
/// state.
/// </summary>
public class CustomTestColourAttributes<T> : GH_ComponentAttributes where T : IGH_Component
{
    private readonly IGH_Component _parent;

    public CustomTestColourAttributes(T component) : base(component)
    {
        _parent = component;
    }

    protected override void Render(
      GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel
    )
    {
        // Only the object channel of a computed component with no runtime messages, meaning a
        // passing test, gets the green palette.
        if (channel == GH_CanvasChannel.Objects &&
          _parent.Phase == GH_SolutionPhase.Computed &&
          _parent.RuntimeMessageLevel == GH_RuntimeMessageLevel.Blank)
        {
            // The skin palette is a global static shared by every component, so it is changed just
            // for this render and restored afterwards; otherwise all normal components would draw
            // green.
            var original = Grasshopper.GUI.Canvas.GH_Skin.palette_normal_standard;
            Grasshopper.GUI.Canvas.GH_Skin.palette_normal_standard = new GH_PaletteStyle(
              Color.LawnGreen,
              Grasshopper.GUI.Canvas.GH_Skin.palette_error_standard.Edge,
              Grasshopper.GUI.Canvas.GH_Skin.palette_error_standard.Text
            );

            base.Render(canvas, graphics, channel);

            Grasshopper.GUI.Canvas.GH_Skin.palette_normal_standard = original;
        }
        else
        {
            base.Render(canvas, graphics, channel);
        }
    }
}

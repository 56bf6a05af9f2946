// Stand-in for the Grasshopper host: goo (the values that flow through parameters) and their casts.
// Written from the plug-in's callers; geometry is Rhino3dm's.
using System.Globalization;
using GH_IO;
using GH_IO.Serialization;
using Rhino.FileIO;
using Rhino.Geometry;
using Rhino.Runtime;
using Color = System.Drawing.Color;

namespace Grasshopper.Kernel.Types
{
    /// <summary>A value in a parameter.</summary>
    public interface IGH_Goo : GH_ISerializable
    {
        bool IsValid { get; }
        string IsValidWhyNot { get; }
        string TypeName { get; }
        string TypeDescription { get; }
        IGH_Goo Duplicate();
        string ToString();
        bool CastFrom(object source);
        bool CastTo<T>(out T target);
        object ScriptVariable();
    }

    public abstract class GH_Goo<T> : IGH_Goo
    {
        protected T m_value;

        protected GH_Goo() { }
        protected GH_Goo(T internal_data) { m_value = internal_data; }
        protected GH_Goo(GH_Goo<T> other) { m_value = other.m_value; }

        public virtual T Value { get => m_value; set => m_value = value; }
        public abstract bool IsValid { get; }
        public virtual string IsValidWhyNot => IsValid ? string.Empty : $"Invalid {TypeName} instance";
        public abstract string TypeName { get; }
        public abstract string TypeDescription { get; }
        public abstract IGH_Goo Duplicate();
        public abstract override string ToString();

        /// <summary>Takes the source when it is already of the value type.</summary>
        public virtual bool CastFrom(object source)
        {
            if (source is T value) { m_value = value; return true; }
            return false;
        }

        /// <summary>Gives this goo, or its value, when the target type accepts it.</summary>
        public virtual bool CastTo<Q>(ref Q target)
        {
            if (this is Q self) { target = self; return true; }
            if (m_value is Q value) { target = value; return true; }
            return false;
        }

        bool IGH_Goo.CastTo<Q>(out Q target)
        {
            target = default;
            return CastTo(ref target);
        }

        public virtual object ScriptVariable() => m_value;

        /// <summary>The value as text in the goo's own chunk; types without a text form write nothing.</summary>
        public virtual bool Write(GH_IWriter writer)
        {
            var text = ValueToText();
            if (text != null) writer.SetString("Value", text);
            return true;
        }

        public virtual bool Read(GH_IReader reader)
        {
            var text = reader.GetString("Value");
            return text == null || ValueFromText(text);
        }

        internal virtual string ValueToText() => null;
        internal virtual bool ValueFromText(string text) => false;
    }

    /// <summary>Number and text helpers shared by the goo types.</summary>
    internal static class GooText
    {
        public static readonly CultureInfo C = CultureInfo.InvariantCulture;
        public static string Nums(params double[] values) => string.Join(",", values.Select(v => v.ToString("R", C)));
        public static double[] Parse(string text) => text.Split(',').Select(s => double.Parse(s, C)).ToArray();
        public static string Json(CommonObject geometry) => geometry?.ToJSON(new SerializationOptions());
        public static G FromJson<G>(string text) where G : class => CommonObject.FromJSON(text) as G;
        public static Plane Plane(double[] v, int i) => new Plane(new Point3d(v[i], v[i + 1], v[i + 2]), new Vector3d(v[i + 3], v[i + 4], v[i + 5]), new Vector3d(v[i + 6], v[i + 7], v[i + 8]));
        public static double[] Plane(Plane p) => new[] { p.OriginX, p.OriginY, p.OriginZ, p.XAxis.X, p.XAxis.Y, p.XAxis.Z, p.YAxis.X, p.YAxis.Y, p.YAxis.Z };

        /// <summary>The end of a CastTo: gives the result as the target; false when there is none.</summary>
        public static bool Give<Q>(object result, ref Q target)
        {
            if (result == null) return false;
            target = (Q)result;
            return true;
        }

        /// <summary>Numbers given as any numeric type, or as text.</summary>
        public static bool TryNumber(object source, out double value)
        {
            value = 0;
            switch (source)
            {
                case IGH_Goo goo: return TryNumber(goo.ScriptVariable(), out value);
                case bool b: value = b ? 1 : 0; return true;
                case string s: return double.TryParse(s, NumberStyles.Float, C, out value);
                case IConvertible c when !(source is char) && !(source is DateTime):
                    try { value = c.ToDouble(C); return true; } catch (Exception) { return false; }
                default: return false;
            }
        }
    }

    /// <summary>Turns any value into the goo type that carries it.</summary>
    internal static class GooCast
    {
        public static IGH_Goo ToGoo(object data)
        {
            switch (data)
            {
                case null: return null;
                case IGH_Goo goo: return goo;
                case string s: return new GH_String(s);
                case bool b: return new GH_Boolean(b);
                case int or short or long or byte or uint or ushort: return new GH_Integer(Convert.ToInt32(data));
                case double or float or decimal: return new GH_Number(Convert.ToDouble(data));
                case DateTime t: return new GH_Time(t);
                case Color c: return new GH_Colour(c);
                case Point3d p: return new GH_Point(p);
                case Line l: return new GH_Line(l);
                case Arc a: return new GH_Arc(a);
                case Circle c: return new GH_Circle(c);
                case Box b: return new GH_Box(b);
                case Rectangle3d r: return new GH_Rectangle(r);
                case Curve c: return new GH_Curve(c);
                case Brep b: return new GH_Brep(b);
                case Surface s: return new GH_Surface(s);
                case Mesh m: return new GH_Mesh(m);
                case SubD s: return new GH_SubD(s);
                default: return new GH_ObjectWrapper(data);
            }
        }

        /// <summary>Casts a goo to any target type: as it is, through its CastTo, or into a new goo of the target type through CastFrom.</summary>
        public static bool Cast<Q>(IGH_Goo goo, out Q target)
        {
            target = default;
            if (goo == null) return false;
            if (goo is Q same) { target = same; return true; }
            if (goo.CastTo(out target)) return true;
            var type = typeof(Q);
            if (typeof(IGH_Goo).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface && type.GetConstructor(Type.EmptyTypes) != null)
            {
                var made = (IGH_Goo)Activator.CreateInstance(type);
                if (made.CastFrom(goo) || made.CastFrom(goo.ScriptVariable())) { target = (Q)made; return true; }
            }
            return false;
        }
    }

    public class GH_String : GH_Goo<string>
    {
        public GH_String() { }
        public GH_String(string text) : base(text) { }
        public GH_String(GH_String other) : base(other) { }
        public override bool IsValid => m_value != null;
        public override string TypeName => "Text";
        public override string TypeDescription => "A text value";
        public override IGH_Goo Duplicate() => new GH_String(this);
        public override string ToString() => m_value ?? "";

        public override bool CastFrom(object source)
        {
            switch (source)
            {
                case null: return false;
                case string s: m_value = s; return true;
                case GH_String g: m_value = g.Value; return true;
                case IGH_Goo goo: m_value = goo.ToString(); return true;
                case IFormattable f: m_value = f.ToString(null, GooText.C); return true;
                default: m_value = source.ToString(); return true;
            }
        }

        public override bool CastTo<Q>(ref Q target)
        {
            if (base.CastTo(ref target)) return true;
            object result = null;
            if (typeof(Q) == typeof(double) && double.TryParse(m_value, NumberStyles.Float, GooText.C, out var d)) result = d;
            else if (typeof(Q) == typeof(int) && int.TryParse(m_value, NumberStyles.Integer, GooText.C, out var i)) result = i;
            else if (typeof(Q) == typeof(bool) && bool.TryParse(m_value, out var b)) result = b;
            return GooText.Give(result, ref target);
        }

        internal override string ValueToText() => m_value;
        internal override bool ValueFromText(string text) { m_value = text; return true; }
    }

    public class GH_Number : GH_Goo<double>
    {
        public GH_Number() { }
        public GH_Number(double number) : base(number) { }
        public GH_Number(GH_Number other) : base(other) { }
        public override bool IsValid => !double.IsNaN(m_value);
        public override string TypeName => "Number";
        public override string TypeDescription => "A floating point number";
        public override IGH_Goo Duplicate() => new GH_Number(this);
        public override string ToString() => m_value.ToString(GooText.C);

        public override bool CastFrom(object source)
        {
            if (source is GH_Time || source is DateTime || !GooText.TryNumber(source, out var value)) return false;
            m_value = value;
            return true;
        }

        public override bool CastTo<Q>(ref Q target)
        {
            if (base.CastTo(ref target)) return true;
            object result = null;
            if (typeof(Q) == typeof(int)) result = (int)Math.Round(m_value);
            else if (typeof(Q) == typeof(string)) result = ToString();
            else if (typeof(Q) == typeof(bool)) result = m_value != 0;
            else if (typeof(Q) == typeof(GH_Integer)) result = new GH_Integer((int)Math.Round(m_value));
            return GooText.Give(result, ref target);
        }

        internal override string ValueToText() => GooText.Nums(m_value);
        internal override bool ValueFromText(string text) { m_value = GooText.Parse(text)[0]; return true; }
    }

    public class GH_Integer : GH_Goo<int>
    {
        public GH_Integer() { }
        public GH_Integer(int number) : base(number) { }
        public GH_Integer(GH_Integer other) : base(other) { }
        public override bool IsValid => true;
        public override string TypeName => "Integer";
        public override string TypeDescription => "A whole number";
        public override IGH_Goo Duplicate() => new GH_Integer(this);
        public override string ToString() => m_value.ToString(GooText.C);

        public override bool CastFrom(object source)
        {
            if (source is GH_Time || source is DateTime || !GooText.TryNumber(source, out var value)) return false;
            m_value = (int)Math.Round(value);
            return true;
        }

        public override bool CastTo<Q>(ref Q target)
        {
            if (base.CastTo(ref target)) return true;
            object result = null;
            if (typeof(Q) == typeof(double)) result = (double)m_value;
            else if (typeof(Q) == typeof(string)) result = ToString();
            else if (typeof(Q) == typeof(bool)) result = m_value != 0;
            else if (typeof(Q) == typeof(GH_Number)) result = new GH_Number(m_value);
            return GooText.Give(result, ref target);
        }

        internal override string ValueToText() => m_value.ToString(GooText.C);
        internal override bool ValueFromText(string text) { m_value = int.Parse(text, GooText.C); return true; }
    }

    public class GH_Boolean : GH_Goo<bool>
    {
        public GH_Boolean() { }
        public GH_Boolean(bool value) : base(value) { }
        public GH_Boolean(GH_Boolean other) : base(other) { }
        public override bool IsValid => true;
        public override string TypeName => "Boolean";
        public override string TypeDescription => "A true or false value";
        public override IGH_Goo Duplicate() => new GH_Boolean(this);
        public override string ToString() => m_value ? "True" : "False";

        public override bool CastFrom(object source)
        {
            switch (source)
            {
                case bool b: m_value = b; return true;
                case GH_Boolean g: m_value = g.Value; return true;
                case string s when bool.TryParse(s.Trim(), out var parsed): m_value = parsed; return true;
                case GH_String g when bool.TryParse(g.Value?.Trim(), out var parsed): m_value = parsed; return true;
                case string or GH_String: return false;
            }
            if (!GooText.TryNumber(source, out var number)) return false;
            m_value = number != 0;
            return true;
        }

        public override bool CastTo<Q>(ref Q target)
        {
            if (base.CastTo(ref target)) return true;
            object result = null;
            if (typeof(Q) == typeof(int)) result = m_value ? 1 : 0;
            else if (typeof(Q) == typeof(double)) result = m_value ? 1.0 : 0.0;
            else if (typeof(Q) == typeof(string)) result = ToString();
            return GooText.Give(result, ref target);
        }

        internal override string ValueToText() => m_value.ToString();
        internal override bool ValueFromText(string text) { m_value = bool.Parse(text); return true; }
    }

    public class GH_Time : GH_Goo<DateTime>
    {
        public GH_Time() { }
        public GH_Time(DateTime time) : base(time) { }
        public GH_Time(GH_Time other) : base(other) { }
        public override bool IsValid => true;
        public override string TypeName => "Time";
        public override string TypeDescription => "A date and time";
        public override IGH_Goo Duplicate() => new GH_Time(this);
        public override string ToString() => m_value.ToString(GooText.C);

        public override bool CastFrom(object source)
        {
            switch (source)
            {
                case DateTime t: m_value = t; return true;
                case GH_Time g: m_value = g.Value; return true;
                case string s when DateTime.TryParse(s, GooText.C, DateTimeStyles.RoundtripKind, out var t): m_value = t; return true;
                case GH_String g when DateTime.TryParse(g.Value, GooText.C, DateTimeStyles.RoundtripKind, out var t): m_value = t; return true;
                default: return false;
            }
        }

        public override bool CastTo<Q>(ref Q target)
        {
            if (base.CastTo(ref target)) return true;
            if (typeof(Q) != typeof(string)) return false;
            target = (Q)(object)m_value.ToString("o", GooText.C);
            return true;
        }

        internal override string ValueToText() => m_value.ToString("o", GooText.C);
        internal override bool ValueFromText(string text) { m_value = DateTime.Parse(text, GooText.C, DateTimeStyles.RoundtripKind); return true; }
    }

    public class GH_Colour : GH_Goo<Color>
    {
        public GH_Colour() { }
        public GH_Colour(Color colour) : base(colour) { }
        public GH_Colour(GH_Colour other) : base(other) { }
        public override bool IsValid => true;
        public override string TypeName => "Colour";
        public override string TypeDescription => "An ARGB colour";
        public override IGH_Goo Duplicate() => new GH_Colour(this);
        public override string ToString() => $"{m_value.A},{m_value.R},{m_value.G},{m_value.B}";

        public override bool CastFrom(object source)
        {
            switch (source)
            {
                case Color c: m_value = c; return true;
                case GH_Colour g: m_value = g.Value; return true;
                case GH_String g: return CastFrom(g.Value);
                case string s:
                    var parts = s.Split(',');
                    if (parts.Length is 3 or 4 && parts.All(p => int.TryParse(p.Trim(), out _)))
                    {
                        var v = parts.Select(p => int.Parse(p.Trim())).ToArray();
                        m_value = v.Length == 3 ? Color.FromArgb(v[0], v[1], v[2]) : Color.FromArgb(v[0], v[1], v[2], v[3]);
                        return true;
                    }
                    var named = Color.FromName(s.Trim());
                    if (!named.IsKnownColor) return false;
                    m_value = named;
                    return true;
                case int argb: m_value = Color.FromArgb(argb); return true;
                case GH_Integer g: m_value = Color.FromArgb(g.Value); return true;
                default: return false;
            }
        }

        internal override string ValueToText() => m_value.ToArgb().ToString(GooText.C);
        internal override bool ValueFromText(string text) { m_value = Color.FromArgb(int.Parse(text, GooText.C)); return true; }
    }

    /// <summary>Carries any object that has no goo type of its own.</summary>
    public class GH_ObjectWrapper : GH_Goo<object>
    {
        public GH_ObjectWrapper() { }
        public GH_ObjectWrapper(object data) : base(data) { }
        public GH_ObjectWrapper(GH_ObjectWrapper other) : base(other) { }
        public override bool IsValid => m_value != null;
        public override string TypeName => m_value == null ? "Null" : m_value.GetType().Name;
        public override string TypeDescription => "A wrapped object";
        public override IGH_Goo Duplicate() => new GH_ObjectWrapper(this);
        public override string ToString() => m_value?.ToString() ?? "<null>";

        public override bool CastFrom(object source)
        {
            m_value = source is IGH_Goo goo ? goo.ScriptVariable() : source;
            return true;
        }
    }

    /// <summary>Goo that holds geometry.</summary>
    public interface IGH_GeometricGoo : IGH_Goo
    {
        /// <summary>
        /// Grasshopper's own geometric goo interface also offers bounding boxes, transform, morph,
        /// geometry duplication and reference loading, while in this stub it adds only the
        /// reference id.
        /// </summary>
        Guid ReferenceID { get; set; }
    }

    public abstract class GH_GeometricGoo<T> : GH_Goo<T>, IGH_GeometricGoo
    {
        protected GH_GeometricGoo() { }
        protected GH_GeometricGoo(T internal_data) : base(internal_data) { }
        protected GH_GeometricGoo(GH_GeometricGoo<T> other) : base(other) { ReferenceID = other.ReferenceID; }

        /// <summary>The id of the object the geometry was referenced from, or Guid.Empty.</summary>
        public Guid ReferenceID { get; set; }
    }

    /// <summary>Geometry goo whose value is a Rhino3dm object, kept as JSON in a document.</summary>
    public abstract class GH_GeometryGooBase<T> : GH_GeometricGoo<T> where T : GeometryBase
    {
        protected GH_GeometryGooBase() { }
        protected GH_GeometryGooBase(T internal_data) : base(internal_data) { }
        protected GH_GeometryGooBase(GH_GeometricGoo<T> other) : base(other) { m_value = (T)other.Value?.Duplicate(); }
        protected GH_GeometryGooBase(Guid id) { ReferenceID = id; }

        public override bool IsValid => m_value != null && m_value.IsValid;
        public override string ToString() => m_value == null ? $"Null {TypeName}" : $"{TypeName} ({m_value.GetType().Name})";
        internal override string ValueToText() => GooText.Json(m_value);
        internal override bool ValueFromText(string text) { m_value = GooText.FromJson<T>(text); return m_value != null; }
    }

    public class GH_Point : GH_GeometricGoo<Point3d>
    {
        public GH_Point() { m_value = Point3d.Unset; }
        public GH_Point(Point3d point) : base(point) { }
        public GH_Point(GH_Point other) : base(other) { }
        public GH_Point(Guid id) : this() { ReferenceID = id; }
        public override bool IsValid => m_value.IsValid;
        public override string TypeName => "Point";
        public override string TypeDescription => "A 3D point";
        public override IGH_Goo Duplicate() => new GH_Point(this);
        public override string ToString() => $"{{{m_value.X.ToString(GooText.C)}, {m_value.Y.ToString(GooText.C)}, {m_value.Z.ToString(GooText.C)}}}";

        public override bool CastFrom(object source)
        {
            switch (source)
            {
                case Point3d p: m_value = p; return true;
                case GH_Point g: m_value = g.Value; return true;
                case Point3f p: m_value = new Point3d(p); return true;
                case Point p: m_value = p.Location; return true;
                case Vector3d v: m_value = new Point3d(v); return true;
                case GH_String g: return CastFrom(g.Value);
                case string s:
                    var parts = s.Trim('{', '}', ' ').Split(',');
                    if (parts.Length != 3 || !parts.All(x => double.TryParse(x, NumberStyles.Float, GooText.C, out _))) return false;
                    var v3 = parts.Select(x => double.Parse(x, GooText.C)).ToArray();
                    m_value = new Point3d(v3[0], v3[1], v3[2]);
                    return true;
                default: return false;
            }
        }

        public override bool CastTo<Q>(ref Q target)
        {
            if (base.CastTo(ref target)) return true;
            object result = null;
            if (typeof(Q) == typeof(Point)) result = new Point(m_value);
            else if (typeof(Q) == typeof(Vector3d)) result = new Vector3d(m_value);
            else if (typeof(Q) == typeof(GeometryBase)) result = new Point(m_value);
            return GooText.Give(result, ref target);
        }

        internal override string ValueToText() => GooText.Nums(m_value.X, m_value.Y, m_value.Z);
        internal override bool ValueFromText(string text) { var v = GooText.Parse(text); m_value = new Point3d(v[0], v[1], v[2]); return true; }
    }

    public class GH_Line : GH_GeometricGoo<Line>
    {
        public GH_Line() { }
        public GH_Line(Line line) : base(line) { }
        public GH_Line(GH_Line other) : base(other) { }
        public override bool IsValid => m_value.IsValid;
        public override string TypeName => "Line";
        public override string TypeDescription => "A straight line segment";
        public override IGH_Goo Duplicate() => new GH_Line(this);
        public override string ToString() => $"Line (L:{m_value.Length.ToString(GooText.C)})";

        public override bool CastFrom(object source)
        {
            switch (source)
            {
                case Line l: m_value = l; return true;
                case GH_Line g: m_value = g.Value; return true;
                case LineCurve c: m_value = c.Line; return true;
                case GH_Curve g when g.Value is LineCurve c: m_value = c.Line; return true;
                case Curve c when c.IsLinear(): m_value = new Line(c.PointAtStart, c.PointAtEnd); return true;
                case GH_Curve g when g.Value != null && g.Value.IsLinear(): m_value = new Line(g.Value.PointAtStart, g.Value.PointAtEnd); return true;
                default: return false;
            }
        }

        public override bool CastTo<Q>(ref Q target)
        {
            if (base.CastTo(ref target)) return true;
            object result = null;
            if (typeof(Q) == typeof(Curve) || typeof(Q) == typeof(LineCurve) || typeof(Q) == typeof(GeometryBase)) result = new LineCurve(m_value);
            else if (typeof(Q) == typeof(GH_Curve)) result = new GH_Curve(new LineCurve(m_value));
            return GooText.Give(result, ref target);
        }

        internal override string ValueToText() => GooText.Nums(m_value.FromX, m_value.FromY, m_value.FromZ, m_value.ToX, m_value.ToY, m_value.ToZ);
        internal override bool ValueFromText(string text) { var v = GooText.Parse(text); m_value = new Line(v[0], v[1], v[2], v[3], v[4], v[5]); return true; }
    }

    public class GH_Arc : GH_GeometricGoo<Arc>
    {
        public GH_Arc() { }
        public GH_Arc(Arc arc) : base(arc) { }
        public GH_Arc(GH_Arc other) : base(other) { }
        public override bool IsValid => m_value.IsValid;
        public override string TypeName => "Arc";
        public override string TypeDescription => "A circular arc";
        public override IGH_Goo Duplicate() => new GH_Arc(this);
        public override string ToString() => $"Arc (R:{m_value.Radius.ToString(GooText.C)} A:{m_value.Angle.ToString(GooText.C)})";

        public override bool CastFrom(object source)
        {
            switch (source)
            {
                case Arc a: m_value = a; return true;
                case GH_Arc g: m_value = g.Value; return true;
                case ArcCurve c when !c.IsCompleteCircle: m_value = c.Arc; return true;
                case GH_Curve g when g.Value is ArcCurve c && !c.IsCompleteCircle: m_value = c.Arc; return true;
                default: return false;
            }
        }

        public override bool CastTo<Q>(ref Q target)
        {
            if (base.CastTo(ref target)) return true;
            object result = null;
            if (typeof(Q) == typeof(Curve) || typeof(Q) == typeof(ArcCurve) || typeof(Q) == typeof(GeometryBase)) result = new ArcCurve(m_value);
            else if (typeof(Q) == typeof(GH_Curve)) result = new GH_Curve(new ArcCurve(m_value));
            return GooText.Give(result, ref target);
        }

        internal override string ValueToText() => GooText.Nums(GooText.Plane(m_value.Plane).Concat(new[] { m_value.Radius, m_value.StartAngle, m_value.EndAngle }).ToArray());
        internal override bool ValueFromText(string text)
        {
            var v = GooText.Parse(text);
            m_value = new Arc(new Circle(GooText.Plane(v, 0), v[9]), new Interval(v[10], v[11]));
            return true;
        }
    }

    public class GH_Circle : GH_GeometricGoo<Circle>
    {
        public GH_Circle() { }
        public GH_Circle(Circle circle) : base(circle) { }
        public GH_Circle(GH_Circle other) : base(other) { }
        public override bool IsValid => m_value.IsValid;
        public override string TypeName => "Circle";
        public override string TypeDescription => "A circle";
        public override IGH_Goo Duplicate() => new GH_Circle(this);
        public override string ToString() => $"Circle (R:{m_value.Radius.ToString(GooText.C)})";

        public override bool CastFrom(object source)
        {
            switch (source)
            {
                case Circle c: m_value = c; return true;
                case GH_Circle g: m_value = g.Value; return true;
                case ArcCurve c when c.IsCompleteCircle: m_value = new Circle(c.Arc); return true;
                case GH_Curve g when g.Value is ArcCurve c && c.IsCompleteCircle: m_value = new Circle(c.Arc); return true;
                default: return false;
            }
        }

        public override bool CastTo<Q>(ref Q target)
        {
            if (base.CastTo(ref target)) return true;
            object result = null;
            if (typeof(Q) == typeof(Curve) || typeof(Q) == typeof(ArcCurve) || typeof(Q) == typeof(GeometryBase)) result = new ArcCurve(m_value);
            else if (typeof(Q) == typeof(GH_Curve)) result = new GH_Curve(new ArcCurve(m_value));
            return GooText.Give(result, ref target);
        }

        internal override string ValueToText() => GooText.Nums(GooText.Plane(m_value.Plane).Concat(new[] { m_value.Radius }).ToArray());
        internal override bool ValueFromText(string text) { var v = GooText.Parse(text); m_value = new Circle(GooText.Plane(v, 0), v[9]); return true; }
    }

    public class GH_Box : GH_GeometricGoo<Box>
    {
        public GH_Box() { }
        public GH_Box(Box box) : base(box) { }
        public GH_Box(BoundingBox box) : base(new Box(box)) { }
        public GH_Box(GH_Box other) : base(other) { }
        public GH_Box(Guid id) { ReferenceID = id; }
        public override bool IsValid => m_value.IsValid;
        public override string TypeName => "Box";
        public override string TypeDescription => "An oriented box";
        public override IGH_Goo Duplicate() => new GH_Box(this);
        public override string ToString() => $"Box (V:{m_value.Volume.ToString(GooText.C)})";

        public override bool CastFrom(object source)
        {
            switch (source)
            {
                case Box b: m_value = b; return true;
                case GH_Box g: m_value = g.Value; return true;
                case BoundingBox b: m_value = new Box(b); return true;
                case Rectangle3d r: m_value = new Box(r.Plane, r.X, r.Y, new Interval(0, 0)); return true;
                default: return false;
            }
        }

        public override bool CastTo<Q>(ref Q target)
        {
            if (base.CastTo(ref target)) return true;
            object result = null;
            if (typeof(Q) == typeof(BoundingBox)) result = m_value.BoundingBox;
            else if (typeof(Q) == typeof(Brep) || typeof(Q) == typeof(GeometryBase)) result = m_value.ToBrep();
            return GooText.Give(result, ref target);
        }

        internal override string ValueToText() => GooText.Nums(GooText.Plane(m_value.Plane).Concat(new[] { m_value.X.Min, m_value.X.Max, m_value.Y.Min, m_value.Y.Max, m_value.Z.Min, m_value.Z.Max }).ToArray());
        internal override bool ValueFromText(string text)
        {
            var v = GooText.Parse(text);
            m_value = new Box(GooText.Plane(v, 0), new Interval(v[9], v[10]), new Interval(v[11], v[12]), new Interval(v[13], v[14]));
            return true;
        }
    }

    public class GH_Rectangle : GH_GeometricGoo<Rectangle3d>
    {
        public GH_Rectangle() { }
        public GH_Rectangle(Rectangle3d rectangle) : base(rectangle) { }
        public GH_Rectangle(GH_Rectangle other) : base(other) { }
        public override bool IsValid => m_value.IsValid;
        public override string TypeName => "Rectangle";
        public override string TypeDescription => "A rectangle in a plane";
        public override IGH_Goo Duplicate() => new GH_Rectangle(this);
        public override string ToString() => $"Rectangle (W:{m_value.Width.ToString(GooText.C)} H:{m_value.Height.ToString(GooText.C)})";

        public override bool CastFrom(object source)
        {
            switch (source)
            {
                case Rectangle3d r: m_value = r; return true;
                case GH_Rectangle g: m_value = g.Value; return true;
                case Polyline p when p.IsClosed && p.Count == 5: m_value = Rectangle3d.CreateFromPolyline(p); return m_value.IsValid;
                default: return false;
            }
        }

        public override bool CastTo<Q>(ref Q target)
        {
            if (base.CastTo(ref target)) return true;
            object result = null;
            if (typeof(Q) == typeof(Polyline)) result = m_value.ToPolyline();
            else if (typeof(Q) == typeof(Curve) || typeof(Q) == typeof(GeometryBase)) result = m_value.ToPolyline().ToPolylineCurve();
            else if (typeof(Q) == typeof(GH_Curve)) result = new GH_Curve(m_value.ToPolyline().ToPolylineCurve());
            return GooText.Give(result, ref target);
        }

        internal override string ValueToText() => GooText.Nums(GooText.Plane(m_value.Plane).Concat(new[] { m_value.X.Min, m_value.X.Max, m_value.Y.Min, m_value.Y.Max }).ToArray());
        internal override bool ValueFromText(string text)
        {
            var v = GooText.Parse(text);
            m_value = new Rectangle3d(GooText.Plane(v, 0), new Interval(v[9], v[10]), new Interval(v[11], v[12]));
            return true;
        }
    }

    public class GH_Curve : GH_GeometryGooBase<Curve>
    {
        public GH_Curve() { }
        public GH_Curve(Curve curve) : base(curve) { }
        public GH_Curve(GH_Curve other) : base(other) { }
        public GH_Curve(Guid id) : base(id) { }
        public override string TypeName => "Curve";
        public override string TypeDescription => "A curve";
        public override IGH_Goo Duplicate() => new GH_Curve(this);

        public override bool CastFrom(object source)
        {
            switch (source)
            {
                case Curve c: m_value = c; return true;
                case GH_Curve g: m_value = g.Value; return true;
                case Line l: m_value = new LineCurve(l); return true;
                case Arc a: m_value = new ArcCurve(a); return true;
                case Circle c: m_value = new ArcCurve(c); return true;
                case Polyline p: m_value = p.ToPolylineCurve(); return true;
                case Rectangle3d r: m_value = r.ToPolyline().ToPolylineCurve(); return true;
                case IGH_Goo goo when goo is GH_Line or GH_Arc or GH_Circle or GH_Rectangle: return CastFrom(goo.ScriptVariable());
                default: return false;
            }
        }

        public override bool CastTo<Q>(ref Q target)
        {
            if (base.CastTo(ref target)) return true;
            object result = null;
            if (typeof(Q) == typeof(Line) && m_value is LineCurve lc) result = lc.Line;
            else if (typeof(Q) == typeof(Polyline) && m_value != null && m_value.TryGetPolyline(out var polyline)) result = polyline;
            else if (typeof(Q) == typeof(Arc) && m_value != null && m_value.TryGetArc(out var arc)) result = arc;
            else if (typeof(Q) == typeof(Circle) && m_value != null && m_value.TryGetCircle(out var circle)) result = circle;
            return GooText.Give(result, ref target);
        }
    }

    /// <summary>A single surface, kept as a one-face brep.</summary>
    public class GH_Surface : GH_GeometryGooBase<Brep>
    {
        public GH_Surface() { }
        public GH_Surface(Surface surface) : base(surface == null ? null : Brep.CreateFromSurface(surface)) { }
        public GH_Surface(Brep brep) : base(brep) { }
        public GH_Surface(GH_Surface other) : base(other) { }
        public GH_Surface(Guid id) : base(id) { }
        public override string TypeName => "Surface";
        public override string TypeDescription => "A single surface";
        public override IGH_Goo Duplicate() => new GH_Surface(this);

        public override bool CastFrom(object source)
        {
            switch (source)
            {
                case Surface s: m_value = Brep.CreateFromSurface(s); return m_value != null;
                case Brep b when b.Faces.Count == 1: m_value = b; return true;
                case GH_Surface g: m_value = g.Value; return true;
                case GH_Brep g when g.Value != null && g.Value.Faces.Count == 1: m_value = g.Value; return true;
                default: return false;
            }
        }

        public override bool CastTo<Q>(ref Q target)
        {
            if (base.CastTo(ref target)) return true;
            if (m_value == null) return false;
            object result = null;
            if (typeof(Q) == typeof(Surface)) result = m_value.Faces[0].UnderlyingSurface();
            else if (typeof(Q) == typeof(GH_Brep)) result = new GH_Brep(m_value);
            return GooText.Give(result, ref target);
        }
    }

    public class GH_Brep : GH_GeometryGooBase<Brep>
    {
        public GH_Brep() { }
        public GH_Brep(Brep brep) : base(brep) { }
        public GH_Brep(GH_Brep other) : base(other) { }
        public GH_Brep(Guid id) : base(id) { }
        public override string TypeName => "Brep";
        public override string TypeDescription => "A boundary representation";
        public override IGH_Goo Duplicate() => new GH_Brep(this);

        public override bool CastFrom(object source)
        {
            switch (source)
            {
                case Brep b: m_value = b; return true;
                case Surface s: m_value = Brep.CreateFromSurface(s); return m_value != null;
                case Box b: m_value = b.ToBrep(); return m_value != null;
                case IGH_Goo goo when goo is GH_Brep or GH_Surface or GH_Box: return CastFrom(goo.ScriptVariable());
                default: return false;
            }
        }

        public override bool CastTo<Q>(ref Q target)
        {
            if (base.CastTo(ref target)) return true;
            if (typeof(Q) != typeof(Surface) || m_value == null || !m_value.IsSurface) return false;
            target = (Q)(object)m_value.Faces[0].UnderlyingSurface();
            return true;
        }
    }

    public class GH_Mesh : GH_GeometryGooBase<Mesh>
    {
        public GH_Mesh() { }
        public GH_Mesh(Mesh mesh) : base(mesh) { }
        public GH_Mesh(GH_Mesh other) : base(other) { }
        public GH_Mesh(Guid id) : base(id) { }
        public override string TypeName => "Mesh";
        public override string TypeDescription => "A polygon mesh";
        public override IGH_Goo Duplicate() => new GH_Mesh(this);
        public override string ToString() => m_value == null ? base.ToString() : $"Mesh (V:{m_value.Vertices.Count} F:{m_value.Faces.Count})";
    }

    public class GH_SubD : GH_GeometryGooBase<SubD>
    {
        public GH_SubD() { }
        public GH_SubD(SubD subd) : base(subd) { }
        public GH_SubD(GH_SubD other) : base(other) { }
        public GH_SubD(Guid id) : base(id) { }
        public override string TypeName => "SubD";
        public override string TypeDescription => "A subdivision surface";
        public override IGH_Goo Duplicate() => new GH_SubD(this);
    }
}

// Stand-in for the Grasshopper host: the editor window, its canvas, skin palettes, capsules and the attributes that
// place and draw objects on the canvas (System.Drawing). Written from the plug-in's callers.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;

namespace Grasshopper.GUI.Canvas
{
    public enum GH_CanvasChannel { First, Groups, Wires, Objects, Overlay, Last }

    /// <summary>The colours of one state of an object: fill, edge and text.</summary>
    public class GH_PaletteStyle
    {
        public GH_PaletteStyle(Color fill, Color edge, Color text)
        {
            Fill = fill;
            Edge = edge;
            Text = text;
        }

        public Color Fill { get; set; }
        public Color Edge { get; set; }
        public Color Text { get; set; }
    }

    /// <summary>The canvas's palettes, one per object state, standard and selected.</summary>
    public static class GH_Skin
    {
        public static GH_PaletteStyle palette_normal_standard = new GH_PaletteStyle(Color.FromArgb(200, 200, 200), Color.FromArgb(50, 50, 50), Color.Black);
        public static GH_PaletteStyle palette_normal_selected = new GH_PaletteStyle(Color.FromArgb(150, 210, 90), Color.FromArgb(0, 80, 0), Color.Black);
        public static GH_PaletteStyle palette_hidden_standard = new GH_PaletteStyle(Color.FromArgb(140, 140, 150), Color.FromArgb(40, 40, 40), Color.Black);
        public static GH_PaletteStyle palette_hidden_selected = new GH_PaletteStyle(Color.FromArgb(120, 180, 80), Color.FromArgb(0, 60, 0), Color.Black);
        public static GH_PaletteStyle palette_locked_standard = new GH_PaletteStyle(Color.FromArgb(160, 160, 160), Color.FromArgb(100, 100, 100), Color.FromArgb(90, 90, 90));
        public static GH_PaletteStyle palette_locked_selected = new GH_PaletteStyle(Color.FromArgb(140, 160, 130), Color.FromArgb(80, 100, 80), Color.FromArgb(80, 80, 80));
        public static GH_PaletteStyle palette_warning_standard = new GH_PaletteStyle(Color.FromArgb(255, 140, 20), Color.FromArgb(80, 10, 0), Color.Black);
        public static GH_PaletteStyle palette_warning_selected = new GH_PaletteStyle(Color.FromArgb(190, 200, 40), Color.FromArgb(60, 60, 0), Color.Black);
        public static GH_PaletteStyle palette_error_standard = new GH_PaletteStyle(Color.FromArgb(200, 0, 0), Color.FromArgb(60, 0, 0), Color.White);
        public static GH_PaletteStyle palette_error_selected = new GH_PaletteStyle(Color.FromArgb(160, 110, 30), Color.FromArgb(60, 0, 0), Color.White);
        public static GH_PaletteStyle palette_trans_standard = new GH_PaletteStyle(Color.FromArgb(220, 220, 220), Color.FromArgb(120, 120, 120), Color.Black);
        public static GH_PaletteStyle palette_trans_selected = new GH_PaletteStyle(Color.FromArgb(170, 220, 120), Color.FromArgb(40, 100, 40), Color.Black);

        /// <summary>The palette of an object in its present state.</summary>
        public static GH_PaletteStyle StyleOf(IGH_DocumentObject obj, bool selected)
        {
            var active = obj as IGH_ActiveObject;
            if (active != null && active.Locked) return selected ? palette_locked_selected : palette_locked_standard;
            switch (active?.RuntimeMessageLevel)
            {
                case GH_RuntimeMessageLevel.Error: return selected ? palette_error_selected : palette_error_standard;
                case GH_RuntimeMessageLevel.Warning: return selected ? palette_warning_selected : palette_warning_standard;
            }
            if (obj is IGH_PreviewObject preview && preview.Hidden) return selected ? palette_hidden_selected : palette_hidden_standard;
            if (active == null) return selected ? palette_trans_selected : palette_trans_standard;
            return selected ? palette_normal_selected : palette_normal_standard;
        }
    }

    /// <summary>A rounded box with a text, drawn in a palette style.</summary>
    public sealed class GH_Capsule
    {
        private static readonly Font s_font = new Font(FontFamily.GenericSansSerif, 8f);

        /// <summary>
        /// In this stub a capsule is built directly from a box and a text and holds nothing to
        /// dispose. Grasshopper's capsule is instead made through static factory methods that take
        /// a palette, and it must be disposed after rendering.
        /// </summary>
        public GH_Capsule(RectangleF box, string text)
        {
            Box = box;
            Text = text;
        }

        public RectangleF Box { get; }
        public string Text { get; }

        public void Render(Graphics graphics, GH_PaletteStyle style)
        {
            using (var path = new GraphicsPath())
            {
                const float r = 6;
                var b = Box;
                path.AddArc(b.Left, b.Top, 2 * r, 2 * r, 180, 90);
                path.AddArc(b.Right - 2 * r, b.Top, 2 * r, 2 * r, 270, 90);
                path.AddArc(b.Right - 2 * r, b.Bottom - 2 * r, 2 * r, 2 * r, 0, 90);
                path.AddArc(b.Left, b.Bottom - 2 * r, 2 * r, 2 * r, 90, 90);
                path.CloseFigure();
                using (var fill = new SolidBrush(style.Fill)) graphics.FillPath(fill, path);
                using (var edge = new Pen(style.Edge)) graphics.DrawPath(edge, path);
            }
            if (string.IsNullOrEmpty(Text)) return;
            using (var text = new SolidBrush(style.Text))
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                graphics.DrawString(Text, s_font, text, Box, format);
            }
        }

        /// <summary>The width a capsule needs for a text.</summary>
        public static float WidthOf(string text) => 24 + 6 * (text ?? "").Length;
    }

    /// <summary>The canvas: draws the document's wires, then its objects, through their attributes.</summary>
    public class GH_Canvas : UserControl
    {
        private GH_Document m_document;

        public GH_Canvas()
        {
            DoubleBuffered = true;
            BackColor = Color.FromArgb(212, 208, 200);
        }

        public GH_Document Document
        {
            get => m_document;
            set
            {
                m_document = value;
                Invalidate();
            }
        }

        /// <summary>The graphics being drawn on, while the canvas draws.</summary>
        public Graphics Graphics { get; private set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Render(e.Graphics);
        }

        /// <summary>Draws the document on any graphics (a window's, or a bitmap's).</summary>
        public void Render(Graphics graphics)
        {
            graphics.Clear(BackColor);
            if (m_document == null) return;
            Graphics = graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            try
            {
                foreach (var obj in m_document.Objects) obj.Attributes?.PerformLayout();
                // This stub passes only the Wires and Objects channels to each object.
                // Grasshopper's canvas also sends other channels, such as Groups and Overlay, to
                // every object's attributes.
                foreach (var channel in new[] { GH_CanvasChannel.Wires, GH_CanvasChannel.Objects })
                {
                    foreach (var obj in m_document.Objects) obj.Attributes?.RenderToCanvas(this, channel);
                }
            }
            finally
            {
                Graphics = null;
            }
        }
    }
}

namespace Grasshopper.GUI
{
    /// <summary>The editor window: a main menu strip above the canvas.</summary>
    public class GH_DocumentEditor : Form
    {
        public GH_DocumentEditor()
        {
            Text = "Grasshopper";
            ClientSize = new Size(1000, 700);
            Canvas = new GH_Canvas { Dock = DockStyle.Fill };
            // The main menu strip in this stub holds only an empty File menu, unlike Grasshopper's
            // editor, whose menu strip carries several menus full of commands.
            var menu = new MenuStrip();
            menu.Items.Add(new ToolStripMenuItem("File"));
            Controls.Add(Canvas);
            Controls.Add(menu);
            MainMenuStrip = menu;
        }

        public GH_Canvas Canvas { get; }
    }
}

namespace Grasshopper.Kernel
{
    /// <summary>Place, size and drawing of an object on the canvas.</summary>
    public abstract class GH_Attributes<T> : IGH_Attributes where T : IGH_DocumentObject
    {
        private bool m_laidOut;
        private PointF m_pivot;

        protected GH_Attributes(T owner) { Owner = owner; }

        public T Owner { get; }
        public IGH_DocumentObject DocObject => Owner;
        public virtual IGH_Attributes Parent { get; set; }
        public IGH_Attributes GetTopLevel => Parent == null ? this : Parent.GetTopLevel;
        public virtual PointF Pivot { get => m_pivot; set { m_pivot = value; ExpireLayout(); } }
        public RectangleF Bounds { get; set; }
        public bool Selected { get; set; }
        public PointF InputGrip => new PointF(Bounds.Left, Bounds.Top + Bounds.Height / 2);
        public PointF OutputGrip => new PointF(Bounds.Right, Bounds.Top + Bounds.Height / 2);

        public void ExpireLayout() => m_laidOut = false;

        public void PerformLayout()
        {
            if (m_laidOut) return;
            Layout();
            m_laidOut = true;
        }

        protected virtual void Layout() { }

        public void RenderToCanvas(GH_Canvas canvas, GH_CanvasChannel channel)
        {
            PerformLayout();
            if (canvas.Graphics != null) Render(canvas, canvas.Graphics, channel);
        }

        protected virtual void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel) { }

        /// <summary>Draws a wire from each source's output grip to the parameter's input grip.</summary>
        protected static void RenderIncomingWires(Graphics graphics, IGH_Param param, GH_PaletteStyle style)
        {
            using (var pen = new Pen(style.Edge, 2))
            {
                foreach (var source in param.Sources)
                {
                    var from = source.Attributes.OutputGrip;
                    var to = param.Attributes.InputGrip;
                    var bend = Math.Max(20, Math.Abs(to.X - from.X) / 2);
                    graphics.DrawBezier(pen, from, new PointF(from.X + bend, from.Y), new PointF(to.X - bend, to.Y), to);
                }
            }
        }
    }
}

namespace Grasshopper.Kernel.Attributes
{
    /// <summary>A component: its name in the middle, inputs on the left, outputs on the right.</summary>
    public class GH_ComponentAttributes : GH_Attributes<IGH_Component>
    {
        private const float Row = 20;
        private RectangleF m_body;

        public GH_ComponentAttributes(IGH_Component component) : base(component) { }

        protected override void Layout()
        {
            var inputs = Owner.Params.Input;
            var outputs = Owner.Params.Output;
            var left = inputs.Select(p => GH_Capsule.WidthOf(p.NickName)).DefaultIfEmpty(0).Max();
            var right = outputs.Select(p => GH_Capsule.WidthOf(p.NickName)).DefaultIfEmpty(0).Max();
            var middle = GH_Capsule.WidthOf(Owner.NickName);
            var height = Row * Math.Max(1, Math.Max(inputs.Count, outputs.Count));
            Bounds = new RectangleF(Pivot.X, Pivot.Y, left + middle + right, height);
            m_body = new RectangleF(Pivot.X + left, Pivot.Y, middle, height);
            for (var i = 0; i < inputs.Count; i++) inputs[i].Attributes.Bounds = new RectangleF(Pivot.X, Pivot.Y + i * height / inputs.Count, left, height / inputs.Count);
            for (var i = 0; i < outputs.Count; i++) outputs[i].Attributes.Bounds = new RectangleF(m_body.Right, Pivot.Y + i * height / outputs.Count, right, height / outputs.Count);
        }

        protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
        {
            var style = GH_Skin.StyleOf(Owner, Selected);
            if (channel == GH_CanvasChannel.Wires)
            {
                foreach (var input in Owner.Params.Input) RenderIncomingWires(graphics, input, style);
                return;
            }
            if (channel != GH_CanvasChannel.Objects) return;
            new GH_Capsule(Bounds, null).Render(graphics, style);
            new GH_Capsule(m_body, Owner.NickName).Render(graphics, new GH_PaletteStyle(style.Edge, style.Edge, style.Fill));
            foreach (var param in Owner.Params.Input.Concat(Owner.Params.Output)) new GH_Capsule(param.Attributes.Bounds, param.NickName).Render(graphics, new GH_PaletteStyle(Color.Transparent, Color.Transparent, style.Text));
            if (!string.IsNullOrEmpty(Owner.Message))
            {
                new GH_Capsule(new RectangleF(Bounds.Left, Bounds.Bottom + 2, Bounds.Width, Row), Owner.Message).Render(graphics, new GH_PaletteStyle(Color.White, style.Edge, Color.Black));
            }
        }
    }

    /// <summary>A parameter on its own on the canvas.</summary>
    public class GH_FloatingParamAttributes : GH_Attributes<IGH_Param>
    {
        public GH_FloatingParamAttributes(IGH_Param param) : base(param) { }

        protected override void Layout() => Bounds = new RectangleF(Pivot.X, Pivot.Y, GH_Capsule.WidthOf(Owner.NickName), 20);

        protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
        {
            var style = GH_Skin.StyleOf(Owner, Selected);
            if (channel == GH_CanvasChannel.Wires) RenderIncomingWires(graphics, Owner, style);
            else if (channel == GH_CanvasChannel.Objects) new GH_Capsule(Bounds, Owner.NickName).Render(graphics, style);
        }
    }

    /// <summary>A parameter of a component: placed and drawn by the component's attributes.</summary>
    public class GH_LinkedParamAttributes : GH_Attributes<IGH_Param>
    {
        public GH_LinkedParamAttributes(IGH_Param param, IGH_Component owner) : base(param) { Component = owner; }

        public IGH_Component Component { get; }
        /// <summary>
        /// In this stub an assigned parent is ignored and the getter always reports the component's
        /// current attributes. In Grasshopper the parent given to the attributes is the one kept.
        /// </summary>
        public override IGH_Attributes Parent { get => Component.Attributes; set { } }
    }
}

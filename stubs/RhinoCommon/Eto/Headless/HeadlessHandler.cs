// Stand-in for the Eto platform that the host (Rhino) supplies: the one handler behind every Eto widget,
// generated at run time for the widget's handler interface. It keeps each property value set on it,
// raises the widget's change events as a platform would, and plays modal dialogs through
// HeadlessPlatform.ModalShowing.
using System.ComponentModel;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Eto.Drawing;
using Eto.Forms;

namespace Eto.Headless
{
    // Public because the proxy type generated at run time derives from it.
    public class HeadlessHandler : DispatchProxy
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        private TaskCompletionSource<bool> _closed;

        private Widget Widget => _values.TryGetValue("Widget", out var widget) ? (Widget)widget : null;

        protected override object Invoke(MethodInfo method, object[] args)
        {
            var name = method.Name;
            if (method.IsSpecialName && name.StartsWith("get_") && args.Length == 0)
                return Get(name.Substring(4), method.ReturnType);
            if (method.IsSpecialName && name.StartsWith("set_") && args.Length == 1)
            {
                Set(name.Substring(4), method.GetParameters()[0].ParameterType, args[0]);
                return null;
            }
            switch (name)
            {
                case "Create":
                    Create(args);
                    break;
                case "ShowModal":
                    ShowModal();
                    WaitClosed().GetAwaiter().GetResult();
                    break;
                case "ShowModalAsync":
                    ShowModal();
                    return WaitClosed();
                case "ShowDialog":
                    HeadlessPlatform.ModalShowing?.Invoke(Widget);
                    // Returns Ok without showing anything or waiting, unlike a real Eto dialog,
                    // whose ShowDialog blocks until the user closes it and returns the result the
                    // user chose.
                    return DialogResult.Ok;
                case "Close":
                    Close();
                    break;
                // Records the URL or path passed to Application.Open instead of handing it to the
                // operating system to open, as Eto does.
                case "Open" when method.DeclaringType == typeof(Application.IHandler):
                    lock (HeadlessPlatform.Opened)
                        HeadlessPlatform.Opened.Add((string)args[0]);
                    break;
                // Runs the action at once on the calling thread, whereas Eto marshals Invoke onto
                // the UI thread and queues AsyncInvoke to run later without waiting for it.
                case "Invoke":
                case "AsyncInvoke":
                    (args[0] as Action)?.Invoke();
                    break;
            }
            return DefaultOf(method.ReturnType);
        }

        private object Get(string name, Type type)
        {
            if (_values.TryGetValue(name, out var value))
                return value;
            switch (name)
            {
                case "Visible":
                case "Enabled":
                    return true;
                case "Text" when type == typeof(string):
                    return "";
                default:
                    return DefaultOf(type);
            }
        }

        private static object DefaultOf(Type type)
        {
            if (type == typeof(void))
                return null;
            if (typeof(Task).IsAssignableFrom(type))
                return type == typeof(Task) ? Task.FromResult(true) : null;
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        /// <summary>
        /// Keeps the value; a change raises the widget's On(Name)Changed, and a change of Text first
        /// raises OnTextChanging, which may cancel it, as a user's typing does.
        /// </summary>
        private void Set(string name, Type type, object value)
        {
            var old = Get(name, type);
            if (Equals(old, value))
            {
                _values[name] = value;
                return;
            }
            if (name == "Text" && Callback("OnTextChanging", new TextChangingEventArgs((string)old, (string)value, true)) is CancelEventArgs { Cancel: true })
                return;
            _values[name] = value;
            if (name == "Size" && value is Size size)
            {
                _values["Width"] = size.Width;
                _values["Height"] = size.Height;
            }
            else if ((name == "Width" || name == "Height") && value is int length)
            {
                var current = (Size)Get("Size", typeof(Size));
                _values["Size"] = name == "Width" ? new Size(length, current.Height) : new Size(current.Width, length);
            }
            Callback("On" + name + "Changed", EventArgs.Empty);
        }

        /// <summary>
        /// Calls the widget's callback method of that name, if it has one, with the widget and args.
        /// </summary>
        private EventArgs Callback(string methodName, EventArgs args) => Raise(Widget, methodName, args);

        internal static EventArgs Raise(Widget widget, string methodName, EventArgs args)
        {
            var callback = (widget as ICallbackSource)?.Callback;
            if (callback == null)
                return null;
            var method = callback.GetType().GetInterfaces().SelectMany(type => type.GetMethods())
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == 2
                    && m.GetParameters()[0].ParameterType.IsInstanceOfType(widget)
                    && m.GetParameters()[1].ParameterType.IsInstanceOfType(args));
            if (method == null)
                return null;
            try
            {
                method.Invoke(callback, new object[] { widget, args });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return args;
        }

        /// <summary>
        /// Keeps what a platform reads from its Create arguments: an image's pixel size, an icon's
        /// frames, a font's family, size, style and decoration.
        /// </summary>
        private void Create(object[] args)
        {
            var lengths = args.OfType<int>().ToList();
            if (lengths.Count >= 2)
                _values["Size"] = new Size(lengths[0], lengths[1]);
            foreach (var arg in args)
            {
                switch (arg)
                {
                    case IEnumerable<IconFrame> frames:
                        var list = frames.ToList();
                        _values["Frames"] = list;
                        _values["Size"] = list.First().PixelSize;
                        break;
                    case Stream stream:
                        using (var image = System.Drawing.Image.FromStream(stream))
                            _values["Size"] = new Size(image.Width, image.Height);
                        break;
                    case string fileName:
                        using (var image = System.Drawing.Image.FromFile(fileName))
                            _values["Size"] = new Size(image.Width, image.Height);
                        break;
                    case SystemFont systemFont:
                        var font = System.Drawing.SystemFonts.DefaultFont;
                        _values["FamilyName"] = font.FontFamily.Name;
                        _values["Size"] = font.SizeInPoints;
                        _values["FontStyle"] = systemFont == SystemFont.Bold ? FontStyle.Bold : FontStyle.None;
                        break;
                    case FontFamily family:
                        _values["Family"] = family;
                        _values["FamilyName"] = family.Name;
                        break;
                    case float size:
                        _values["Size"] = size;
                        break;
                    case FontStyle style:
                        _values["FontStyle"] = style;
                        break;
                    case FontDecoration decoration:
                        _values["FontDecoration"] = decoration;
                        break;
                }
            }
            if (_values.TryGetValue("FamilyName", out var familyName) && _values["Size"] is float points)
            {
                var style = (FontStyle)Get("FontStyle", typeof(FontStyle)) == FontStyle.Bold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular;
                using (var font = new System.Drawing.Font((string)familyName, points, style, System.Drawing.GraphicsUnit.Point))
                    _values["LineHeight"] = font.GetHeight(72f);
            }
        }

        private void ShowModal()
        {
            _closed = new TaskCompletionSource<bool>();
            var showing = HeadlessPlatform.ModalShowing;
            // With no ModalShowing handler the dialog closes at once, so ShowModal returns
            // immediately instead of waiting for a user as Eto does.
            if (showing == null)
                Close();
            else
                showing(Widget);
        }

        private async Task WaitClosed()
        {
            // Throws TimeoutException if the dialog stays open past HeadlessPlatform.CloseTimeout,
            // whereas a real modal dialog waits without any time limit.
            if (await Task.WhenAny(_closed.Task, Task.Delay(HeadlessPlatform.CloseTimeout)).ConfigureAwait(false) != _closed.Task)
                throw new TimeoutException("The dialog '" + Get("Title", typeof(string)) + "' was shown and never closed.");
        }

        /// <summary>
        /// Closing may be cancelled by the widget's Closing handlers; then Closed is raised and a
        /// modal ShowModal returns.
        /// </summary>
        private void Close()
        {
            if (Callback("OnClosing", new CancelEventArgs()) is CancelEventArgs { Cancel: true })
                return;
            Callback("OnClosed", EventArgs.Empty);
            _closed?.TrySetResult(true);
        }
    }
}

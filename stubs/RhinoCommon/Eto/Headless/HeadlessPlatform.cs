// Stand-in for the Eto platform that the host (Rhino) supplies. Nothing is drawn: every widget gets a
// HeadlessHandler that remembers the values set on it. ShowModal and ShowDialog call ModalShowing,
// in which a test or a run plays the user: it fills the dialog's controls and presses its buttons.
using System.Reflection;
using Eto.Forms;

namespace Eto.Headless
{
    public class HeadlessPlatform : Platform
    {
        private static readonly object InitializeLock = new object();

        /// <summary>
        /// Called with the dialog (a Window, or a CommonDialog such as AboutDialog) each time one is
        /// shown modally, before ShowModal returns. Null: the user closes every dialog at once.
        /// </summary>
        public static Action<Widget> ModalShowing { get; set; }

        /// <summary>
        /// Every URL or path Application.Open was asked to open, in order.
        /// </summary>
        public static List<string> Opened { get; } = new List<string>();

        /// <summary>
        /// How long ShowModal waits, once ModalShowing has returned, for the dialog to be closed.
        /// </summary>
        internal static readonly TimeSpan CloseTimeout = TimeSpan.FromSeconds(60);

        public override string ID => "Headless";

        public override bool IsDesktop => true;

        public HeadlessPlatform()
        {
            var create = typeof(DispatchProxy).GetMethod(nameof(DispatchProxy.Create));
            var handlerTypes = typeof(Widget).Assembly.GetTypes()
                .Select(type => type.GetCustomAttribute<HandlerAttribute>(false)?.Type)
                .Concat(typeof(Widget).Assembly.GetTypes().Where(type => type.IsInterface && type.IsNested && type.Name == "IHandler"))
                .Where(type => type != null && type.IsInterface && type != typeof(Drawing.IconFrame.IHandler))
                .Distinct();
            foreach (var handlerType in handlerTypes)
            {
                var createHandler = create.MakeGenericMethod(handlerType, typeof(HeadlessHandler));
                Add(handlerType, () => createHandler.Invoke(null, null));
            }
            Add<Drawing.IconFrame.IHandler>(() => new HeadlessIconFrameHandler());
        }

        /// <summary>
        /// Clicks the control (a Button, LinkButton...) as the user does: the control's Click is raised.
        /// </summary>
        public static void Click(Control control) => HeadlessHandler.Raise(control, "OnClick", EventArgs.Empty);

        /// <summary>
        /// Installs this platform and creates Eto's Application on it, once; later calls do nothing.
        /// </summary>
        public static void Initialize()
        {
            lock (InitializeLock)
            {
                if (Application.Instance != null)
                    return;
                var platform = new HeadlessPlatform();
                Platform.Initialize(platform);
                new Application(platform);
            }
        }
    }

    /// <summary>
    /// An icon frame's control object is its bitmap.
    /// </summary>
    internal class HeadlessIconFrameHandler : Drawing.IconFrame.IHandler
    {
        public object Create(Drawing.IconFrame frame, Drawing.Bitmap bitmap) => bitmap;

        public object Create(Drawing.IconFrame frame, Func<Stream> load)
        {
            using (var stream = load())
                return Create(frame, stream);
        }

        public object Create(Drawing.IconFrame frame, Stream stream) => new Drawing.Bitmap(stream);

        public Drawing.Bitmap GetBitmap(Drawing.IconFrame frame) => (Drawing.Bitmap)frame.ControlObject;

        public Drawing.Size GetPixelSize(Drawing.IconFrame frame) => GetBitmap(frame).Size;
    }
}

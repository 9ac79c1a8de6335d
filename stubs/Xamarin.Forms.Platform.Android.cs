// Stand-in for Xamarin.Forms.Platform.Android: Forms.Init and its context, and Platform's renderer
// registry, with the members that the app calls. The elements are the real Xamarin.Forms ones.
using global::Android.Content;
using global::Android.OS;

namespace Xamarin.Forms
{
    public static class Forms
    {
        /// <summary>
        /// The activity given to Init; null until then.
        /// </summary>
        public static Context Context { get; internal set; }

        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer
    {
        global::Android.Views.View View { get; }
    }

    public class Platform
    {
        static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), null);

        public static IVisualElementRenderer GetRenderer(VisualElement bindable) => (IVisualElementRenderer)bindable.GetValue(RendererProperty);

        public static void SetRenderer(VisualElement bindable, IVisualElementRenderer value) => bindable.SetValue(RendererProperty, value);

        /// <summary>
        /// A new renderer whose native view lives in the given context; it is not attached.
        /// </summary>
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context) => new DefaultRenderer(context);

        class DefaultRenderer : IVisualElementRenderer
        {
            public DefaultRenderer(Context context)
            {
                View = new global::Android.Views.View(context);
            }

            public global::Android.Views.View View { get; }
        }
    }
}

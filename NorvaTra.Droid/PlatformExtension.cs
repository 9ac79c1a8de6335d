/*
 * Returns the Android renderer attached to a Forms element. When there is none, it creates one
 * with the current activity as context and attaches it, so later calls reuse it.
 */
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace NorvaTra.Droid
{
    static class PlatformExtension
    {
        public static IVisualElementRenderer GetOrCreateRenderer(this VisualElement bindable)
        {
            var renderer = Platform.GetRenderer(bindable);
            if (renderer == null)
            {
                renderer = Platform.CreateRendererWithContext(bindable, CrossCurrentActivity.Current.Activity);
                Platform.SetRenderer(bindable, renderer);
            }

            return renderer;
        }
    }
}

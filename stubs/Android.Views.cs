// Stand-in for Android.Views, Android.Graphics, Android.Media, Android.Net and Android.Runtime of
// Mono.Android: views, outlines, the default sound and the resource id hook, with the members that
// the app calls.
using Android.Content;

namespace Android.Views
{
    public class View
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public int Width { get; private set; }
        public int Height { get; private set; }

        public void Layout(int l, int t, int r, int b)
        {
            Width = r - l;
            Height = b - t;
        }
    }

    public abstract class ViewOutlineProvider
    {
        public abstract void GetOutline(View view, Android.Graphics.Outline outline);
    }
}

namespace Android.Graphics
{
    public class Rect
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    public class Outline
    {
        Rect rect;

        public float Radius { get; private set; }

        public void SetRoundRect(int left, int top, int right, int bottom, float radius)
        {
            rect = new Rect { Left = left, Top = top, Right = right, Bottom = bottom };
            Radius = radius;
        }

        public bool GetRect(Rect outRect)
        {
            if (rect == null)
            {
                return false;
            }

            outRect.Left = rect.Left;
            outRect.Top = rect.Top;
            outRect.Right = rect.Right;
            outRect.Bottom = rect.Bottom;
            return true;
        }
    }
}

namespace Android.Media
{
    public enum RingtoneType
    {
        Notification = 2
    }

    public static class RingtoneManager
    {
        /// <summary>
        /// The type is ignored: every call gives the notification sound uri, whereas Android gives
        /// a different default uri for ringtone and alarm types.
        /// </summary>
        public static Android.Net.Uri GetDefaultUri(RingtoneType type) => new Android.Net.Uri("content://settings/system/notification_sound");
    }
}

namespace Android.Net
{
    public class Uri
    {
        readonly string uri;

        internal Uri(string uri)
        {
            this.uri = uri;
        }

        public override string ToString() => uri;
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>
        /// Android updates library resource ids to the app's here; this app's ids are final already.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}

// Stand-in of Android.OS, Android.Views (window flags and status bar), Android.Net and Java.Lang.
namespace Android.OS
{
    public class Bundle { }

    public enum BuildVersionCodes { Q = 29, UpsideDownCake = 34 }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.UpsideDownCake;
        }
    }
}

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags { LayoutNoLimits = 512, TranslucentStatus = 67108864, TranslucentNavigation = 134217728, DrawsSystemBarBackgrounds = -2147483648 }

    [Flags]
    public enum SystemUiFlags { Visible = 0, LightStatusBar = 8192 }

    [Flags]
    public enum StatusBarVisibility { Visible = 0 }

    public class View
    {
        private StatusBarVisibility visibility;
        public StatusBarVisibility SystemUiVisibility
        {
            get => visibility;
            set
            {
                visibility = value;
                Device.Print("status bar", ((SystemUiFlags)value).HasFlag(SystemUiFlags.LightStatusBar) ? "dark icons on a light bar" : "light icons on a dark bar");
            }
        }
    }

    public class Window
    {
        public WindowManagerFlags Flags { get; private set; }
        public View DecorView { get; } = new View();
        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
        public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;
    }
}

namespace Android.Net
{
    public class Uri
    {
        private readonly string text;
        private Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public string Scheme => text.Split(':')[0];
        public override string ToString() => text;
    }
}

namespace Java.Lang
{
    public class Class
    {
        public System.Type Type { get; }
        private Class(System.Type type) { Type = type; }
        public static Class FromType(System.Type type) => new Class(type);
    }
}

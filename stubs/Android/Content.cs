// Stand-in of Android.Content (context, intents, component names, resources) and Android.Content.PM.
namespace Android.Content
{
    public abstract class Context
    {
        public const string JobSchedulerService = "jobscheduler";
        public const string NotificationService = "notification";

        private static readonly App.Job.JobScheduler Scheduler = new();
        private static readonly App.NotificationManager Notifications = new();

        public object GetSystemService(string name) => name switch
        {
            JobSchedulerService => Scheduler,
            NotificationService => Notifications,
            _ => null
        };
    }

    public class ContextWrapper : Context { }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";
        public string Action { get; }
        public Net.Uri Data { get; private set; }

        public Intent(string action) { Action = action; }
        public Intent(Context packageContext, Type type) { }
        public Intent SetData(Net.Uri data) { Data = data; return this; }
    }

    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public class ComponentName
    {
        public Java.Lang.Class Class { get; }
        public string ClassName => Class.Type.FullName;
        public ComponentName(Context context, Java.Lang.Class cls) { Class = cls; }
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        /// <summary>The system bar heights of the device, in pixels.</summary>
        private static readonly Dictionary<string, int> Dimensions = new() { ["status_bar_height"] = 24, ["navigation_bar_height"] = 48 };
        private static readonly List<string> Ids = Dimensions.Keys.ToList();

        public int GetIdentifier(string name, string defType, string defPackage) => defType == "dimen" && defPackage == "android" ? Ids.IndexOf(name) + 1 : 0;
        public int GetDimensionPixelSize(int id) => Dimensions[Ids[id - 1]];
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 128, ScreenLayout = 256, UiMode = 512, ScreenSize = 1024, SmallestScreenSize = 2048, Density = 4096 }

    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
}

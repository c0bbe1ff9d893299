// Stand-in of the Android platform's Android.App namespace: the activity with its lifecycle,
// the application context, notification channels and pending intents. Only what FlashCards calls.
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Permission { get; set; }
    }

    public class Application : ContextWrapper
    {
        /// <summary>The application's context, set up by the device.</summary>
        public static Context Context { get; internal set; } = new Application();
    }

    public class Activity : ContextWrapper
    {
        public Window Window { get; } = new Window();
        public Content.Res.Resources Resources { get; } = new Content.Res.Resources();
        public bool IsFinishing { get; private set; }

        protected internal virtual void OnCreate(Bundle savedInstanceState) => Device.Print("activity", $"{GetType().Name} created");
        protected internal virtual void OnPause() => Device.Print("activity", $"{GetType().Name} paused");
        protected internal virtual void OnResume() => Device.Print("activity", $"{GetType().Name} resumed");
        public virtual void OnBackPressed() => Finish();

        public void Finish()
        {
            IsFinishing = true;
            Device.Print("activity", $"{GetType().Name} finished");
            Device.Finished?.Invoke();
        }

        /// <summary>The device opens the intent, or throws when no app on it opens that kind of address.</summary>
        public void StartActivity(Intent intent)
        {
            if (intent.Data != null && !Device.Apps.Contains(intent.Data.Scheme))
                throw new ActivityNotFoundException($"No Activity found to handle {intent.Data}");
            Device.Print("intent", $"{intent.Action} {intent.Data}");
        }
    }

    /// <summary>What the system uses to drive an activity's lifecycle.</summary>
    public class Instrumentation
    {
        public void CallActivityOnCreate(Activity activity, Bundle icicle) => activity.OnCreate(icicle);
        public void CallActivityOnPause(Activity activity) => activity.OnPause();
        public void CallActivityOnResume(Activity activity) => activity.OnResume();
    }

    public enum NotificationImportance { None = 0, Min = 1, Low = 2, Default = 3, High = 4 }

    public class NotificationChannel
    {
        public string Id { get; }
        public string Name { get; }
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; }
        public void SetSound(Android.Net.Uri sound, object audioAttributes) { }
        public void EnableVibration(bool vibration) { }
        public void EnableLights(bool lights) { }
        public void SetAllowBubbles(bool allowBubbles) { }
        public void SetShowBadge(bool showBadge) { }
    }

    public class NotificationManager
    {
        internal static readonly Dictionary<string, NotificationChannel> Channels = new();

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (Channels) Channels[channel.Id] = channel;
            Device.Print("channel", $"{channel.Id} ({channel.Name})");
        }
    }

    /// <summary>A posted notification, as the device shows it.</summary>
    public class Notification
    {
        public string ChannelId { get; internal set; }
        public string Title { get; internal set; }
        public string Text { get; internal set; }
    }

    [Flags]
    public enum PendingIntentFlags { Mutable = 33554432, Immutable = 67108864, UpdateCurrent = 134217728 }

    public class PendingIntent
    {
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent();
    }
}

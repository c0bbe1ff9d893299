// Stand-in of AndroidX.Core: notification builder and manager (the device prints each notification
// it shows: channel, title and text), and the view helpers' namespace.
using Android.App;
using Android.Content;

namespace AndroidX.Core.App
{
    public class NotificationCompat
    {
        public const int PriorityDefault = 0;

        public abstract class Style
        {
            internal string Text;
        }

        public class BigTextStyle : Style
        {
            public BigTextStyle BigText(string cs) { Text = cs; return this; }
        }

        public class Builder
        {
            private readonly Notification notification = new Notification();
            private Style style;
            public Builder(Context context, string channelId) { notification.ChannelId = channelId; }
            public Builder SetContentTitle(string title) { notification.Title = title; return this; }
            public Builder SetContentText(string text) { notification.Text = text; return this; }
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetContentIntent(PendingIntent intent) => this;
            public Builder SetPriority(int pri) => this;
            public Builder SetStyle(Style style) { this.style = style; return this; }
            public Notification Build()
            {
                if (style?.Text != null) notification.Text = style.Text;
                return notification;
            }
        }
    }

    public class NotificationManagerCompat
    {
        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat();

        public void Notify(int id, Notification notification)
        {
            bool known;
            lock (NotificationManager.Channels) known = NotificationManager.Channels.ContainsKey(notification.ChannelId);
            Android.Device.Print("notification", known
                ? $"[{notification.ChannelId}] {notification.Title}: {notification.Text}"
                : $"dropped, no channel {notification.ChannelId}");
        }
    }
}

namespace AndroidX.Core.View
{
    /// <summary>Window helpers of AndroidX; FlashCards imports the namespace and calls none.</summary>
    public static class WindowCompat { }
}

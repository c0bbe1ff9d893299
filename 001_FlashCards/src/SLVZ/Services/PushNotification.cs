/*
 * Posts a local Android notification that opens MainActivity when tapped. Both Push overloads
 * build the same kind of notification, with the app icon and default priority. The two-argument
 * overload posts to the FlashCardChannel channel. The three-argument overload takes the channel
 * from the caller and adds a big-text style so long content can expand.
 */
using Android.App;
using Android.Content;
using AndroidX.Core.App;
using Microsoft.Maui;

namespace FlashCards.SLVZ.Services
{
    public class PushNotification
    {
        public static void Push(string Title, string ContentText)
        {
            var intent = new Intent(Android.App.Application.Context, typeof(MainActivity));
            var pendingIntent = PendingIntent.GetActivity(Android.App.Application.Context, 0, intent, PendingIntentFlags.Mutable);

            var notification = new NotificationCompat.Builder(Android.App.Application.Context, "FlashCardChannel")
                .SetContentTitle(Title)
                .SetContentText(ContentText)
                .SetSmallIcon(Resource.Drawable.appicon)
                .SetContentIntent(pendingIntent)
                .SetPriority(NotificationCompat.PriorityDefault);

            // Because the id is fixed at 2556, a later notify call with the same id replaces the
            // notification already shown instead of adding another.
            NotificationManagerCompat.From(Android.App.Application.Context).Notify(2556, notification.Build());
        }
        public static void Push(string Title, string Channel,string content)
        {
            var intent = new Intent(Android.App.Application.Context, typeof(MainActivity));
            var pendingIntent = PendingIntent.GetActivity(Android.App.Application.Context, 0, intent, PendingIntentFlags.Mutable);
            // BigTextStyle shows the whole content when the notification is expanded, while
            // SetContentText still gives the collapsed single-line form.
            var notification = new NotificationCompat.Builder(Android.App.Application.Context, Channel)
                .SetContentTitle(Title)
                .SetPriority(NotificationCompat.PriorityDefault)
                .SetSmallIcon(Resource.Drawable.appicon)
                .SetContentIntent(pendingIntent)
                .SetContentText(content)
                .SetStyle(new NotificationCompat.BigTextStyle().BigText(content));

            NotificationManagerCompat.From(Android.App.Application.Context).Notify(2556, notification.Build());
        }
    }
}

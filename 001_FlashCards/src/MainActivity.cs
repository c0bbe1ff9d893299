#if ANDROID
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.Core.View;
using FlashCards.SLVZ.Services;

namespace FlashCards;
[global::Android.App.Activity(Theme = "@style/LightTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density, ScreenOrientation = ScreenOrientation.Portrait)]
public class MainActivity : MauiAppCompatActivity
{
    public static System.Action BackPressed = () => { };
    public static MainActivity mainActivity;
    public static int StatusBarHeight = 0;
    public static int NavigationBarHeight = 0;
    public static string StatusBarHeightAsString { get { return $"height:{MainActivity.StatusBarHeight}px;"; } }
    public static string NavigationBarHeightAsString { get { return $"height:{MainActivity.NavigationBarHeight}px;"; } }

    public static string BodyHeight { get { return $"height:calc(100vh - {(NavigationBarHeight + StatusBarHeight)}px);"; } }
    protected override void OnCreate(Bundle savedInstanceState)
    {

        base.OnCreate(savedInstanceState);
        mainActivity = this;
        CreateChannle();
        Window.ClearFlags(WindowManagerFlags.TranslucentNavigation);
        Window.ClearFlags(WindowManagerFlags.TranslucentStatus);
        Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
        Window.AddFlags(WindowManagerFlags.LayoutNoLimits);
        var statusBarHeightId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
        if (statusBarHeightId > 0)
        {
            StatusBarHeight = Resources.GetDimensionPixelSize(statusBarHeightId);
        }
        var navigationBarHeightId = Resources.GetIdentifier("navigation_bar_height", "dimen", "android");
        if (navigationBarHeightId > 0)
        {
            NavigationBarHeight = Resources.GetDimensionPixelSize(navigationBarHeightId);
        }
        SetStatusBarColor(false);
    }

    public static void SetStatusBarColor(bool DarkStatusBarTint)
    {
        StatusBarVisibility statusBarStyle = (StatusBarVisibility)SystemUiFlags.LightStatusBar;
        mainActivity.Window.DecorView.SystemUiVisibility = !DarkStatusBarTint? statusBarStyle : 0;
    }

    public override void OnBackPressed()
    {
        BackPressed.Invoke();
    }

    protected override void OnPause()
    {
        var component = new Android.Content.ComponentName(mainActivity, Java.Lang.Class.FromType(typeof(AIJob)));
        var jobInfo = new Android.App.Job.JobInfo.Builder(125561, component).SetRequiresCharging(false).SetPersisted(true).SetPeriodic(1800000).Build(); //30 min interval
        var jobService = (Android.App.Job.JobScheduler)GetSystemService(Android.Content.Context.JobSchedulerService);
        jobService.Schedule(jobInfo);//start service
        base.OnPause();
    }

    protected override void OnResume()
    {

        var jobService = (Android.App.Job.JobScheduler)GetSystemService(Android.Content.Context.JobSchedulerService);
        jobService.CancelAll();//cancel service
        base.OnResume();
    }



    private void CreateChannle()
    {
        Android.App.NotificationChannel notificationChannelN = new("Reminder", "Flashcard reminder channel", Android.App.NotificationImportance.Default); //Create A notification channel
        notificationChannelN.SetSound(null, null);
        notificationChannelN.EnableVibration(false);
        notificationChannelN.EnableLights(false);
        if (global::Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Q) { notificationChannelN.SetAllowBubbles(true); }
        notificationChannelN.SetShowBadge(true);

        Android.App.NotificationChannel notificationChannel = new("FlashCardChannel", "Flashcard defualt channel", Android.App.NotificationImportance.Default); //Create A notification channel
        notificationChannel.SetSound(null, null);
        notificationChannel.EnableVibration(false);
        notificationChannel.EnableLights(false);
        if (global::Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Q) { notificationChannel.SetAllowBubbles(true); }
        notificationChannel.SetShowBadge(true);

        var notificationManager = (Android.App.NotificationManager)GetSystemService(Android.Content.Context.NotificationService); //Get Notification service
        notificationManager.CreateNotificationChannel(notificationChannelN); //Add And Save Chanel
        notificationManager.CreateNotificationChannel(notificationChannel);  //Add And Save Chanel
    }



}
#endif

/*
 * Shows the screen for the root route, choosing it from a route string and a data value rather
 * than from URL navigation. The constructor publishes the instance in the static Router field and
 * sends the Android back button to the static OnBackPressed action, so other screens move between
 * views by calling RouteTo and setting OnBackPressed. On initialization it applies the saved theme
 * through JavaScript, logs a visit and processes weekly and pending records on another thread.
 * After the first render it greets returning users, logs a lesson visit and checks online for a
 * newer version.
 */
using FlashCards.SLVZ.Models;
using FlashCards.SLVZ.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.JSInterop;
using System;
using System.Linq;
using System.Threading;

namespace FlashCards.SLVZ.Z
{
    [Route("/")]
    public class RouteLayout: ComponentBase
    {
        /// <summary>
        /// The current screen's payload; the Home and WordReport branches run int.Parse on its
        /// ToString, so it must print as an integer when either route is shown.
        /// </summary>
        object data;
        public static RouteLayout Router;
        [Inject]
        private IJSRuntime Js { get; set; }
        public static Action OnBackPressed;
        public bool IsNewVersionAvalible;
        public ApplicationSetting AppSetting;
        /// <summary>
        /// Until OnInitialized sets a route, no branch matches, so only Background is rendered.
        /// </summary>
        private string route = "";
        public RouteLayout()
        {
            Router=this;
            AppSetting = new ApplicationSetting();
            // Each back press calls whatever handler the current screen has stored in
            // OnBackPressed.
            MainActivity.BackPressed = () => { OnBackPressed.Invoke(); };
            // A dark theme passes true, so SetStatusBarColor clears the light status bar flag.
            MainActivity.SetStatusBarColor(AppSetting.ApplicationTheme==ApplicationSetting.Theme.Dark);
        }
        protected override async void OnInitialized()
        {
  
            if (AppSetting.IsFirstTime)
                route = "welcome";
            else
                route = "home";
            // The starting ScrollValue for Home, which prints as "1" and parses back to 1.
            data = 1;
            this.StateHasChanged();
           
            await Js.InvokeVoidAsync("SetTheme", AppSetting.ThemeAsString.ToLower());

            WeeklyService.AppendRecord(new WeeklyModel.InputModel() { Date = DateTime.Now, DayName = DateTime.Now.DayOfWeek.ToString(), DayType = WeeklyModel.DayVisitType.Type.JustSeen });



            // Weekly records are processed before pending records, on a thread that is separate
            // from rendering.
            Thread HandleWork = new Thread(() =>
            {
                //Handle Weekly
                WeeklyService.ProcessRecords();

                //pendding
                RecordService.ProcessRecords();
            });
            HandleWork.Start();



        }


        protected override void OnAfterRender(bool firstRender)
        {
            if (firstRender)
            {
                //Check user
                var lastSeen = WeeklyService.LastSeen();
                if (lastSeen!=null)
                {
                    // TimeSpan.Days counts whole days, so a gap of 3 days 23 hours gives 3 and no
                    // greeting, while 4 full days gives 4 and shows it.
                    if((DateTime.Now-lastSeen.Date).Days> 3)
                    {
                        // English users get the first message; any other language setting gets the
                        // second.
                        Views.Shared.Alert.Show(
                           Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.English ?
                           "It has been a while🥲, Welcome back😍😍😍" :
                           "چند وقتی نبودی🥲، خوش اومدی😍😍😍");
                    }
                }


                WeeklyService.AppendRecord(new WeeklyModel.InputModel() { Date = DateTime.Now, DayName = DateTime.Now.DayOfWeek.ToString(), DayType = WeeklyModel.DayVisitType.Type.DoALesson });

                //check for new version
                CheckForNewVersion();
            }


        }

        public async void RouteTo(string path)
        {
            route = path;
            // InvokeAsync runs the re-render on the renderer's context, so RouteTo can be called
            // from any thread; this overload keeps the previous data.
            await InvokeAsync(StateHasChanged);
        }

        public async void RouteTo(string path, object data)
        {
            route = path;
            this.data = data;
            await InvokeAsync(StateHasChanged);
        }


        bool CheckNetwork
        {
            get
            {
                // Returns true when a Wi-Fi profile is present or the platform reports internet
                // access.
                if (Microsoft.Maui.Networking.Connectivity.ConnectionProfiles.Contains(Microsoft.Maui.Networking.ConnectionProfile.WiFi)
                 || Microsoft.Maui.Networking.Connectivity.NetworkAccess == Microsoft.Maui.Networking.NetworkAccess.Internet)
                {
                    return true;
                }
                return false;
            }
        }

        public string Version = "";

        void CheckForNewVersion()
        {
            if (CheckNetwork)
            {
                // Any exception raised during the request is caught and ignored, so a failed check
                // changes no state.
                Thread t = new Thread(async () =>
                {
                    try
                    {
                        System.Net.Http.HttpClient hc = new System.Net.Http.HttpClient();
                        Version = await hc.GetStringAsync(AppSetting.UpdateUrl);
                        if (!string.IsNullOrEmpty(Version))
                        {
                            // This is a plain string comparison: any response that differs from
                            // the built-in version string sets the flag.
                            if(Version!= AppSetting.ApplicationVersion)
                            {
                                IsNewVersionAvalible = true;
                            }
                            // The component re-renders after every non-empty response, even one
                            // that matches the built-in version.
                            await InvokeAsync(this.StateHasChanged);
                        }
                    }
                    catch { }
                });
                t.Start();
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Welcome is rendered on its own without Background, and each branch returns after
            // building its screen, so at most one screen appears.
            if (route.ToLower() == "welcome")
            {
                builder.OpenComponent<Views.Welcome.Welcome>(0);
                builder.CloseComponent();
                return;
            }

            builder.OpenComponent<Views.Background.Background>(1);
            builder.CloseComponent();

            if (route.ToLower() == "home")
            {
                builder.OpenComponent<Views.Home.Home>(2);
                builder.AddComponentParameter(3, "ScrollValue", int.Parse(data.ToString()));
                builder.CloseComponent();
                return;
            }
            if (route.ToLower() == "setting")
            {
                builder.OpenComponent<Views.Setting.Setting>(4);
                builder.CloseComponent();
                return;
            }
            if (route.ToLower() == "words")
            {
                builder.OpenComponent<Views.Words.Words>(5);
                // Words receives data as an object without parsing, unlike the Home and WordReport
                // branches.
                builder.AddComponentParameter(6, "LessonNumber", data);
                builder.CloseComponent();
                return;
            }
            if (route.ToLower() == "wordreport")
            {
                builder.OpenComponent<Views.Reports.WordReport>(7);
                builder.AddComponentParameter(8, "LessonNumber", int.Parse(data.ToString()));
                builder.CloseComponent();
                return;
            }
            if (route.ToLower() == "notification")
            {
                builder.OpenComponent<Views.Notification.Notification>(9);
                builder.CloseComponent();
            }
        }
    }
}

/*
 * Drives the whole app as a user would: each test renders Main with bUnit on the fresh device
 * folder OnDevice sets up, seeds preferences, lesson data or visit records first, then presses
 * elements on the renderer's thread and waits for what the app does on its own threads. Results
 * are read back from markup, recorded JS calls, text the device prints, and storage, by building a
 * new ApplicationSetting or reading files in AppDataDirectory. Tests run one at a time, as
 * Device.cs sets, since statics such as Router are shared.
 */
using System.Net;
using System.Net.Sockets;
using Android.App;
using AngleSharp.Dom;
using Bunit;
using FlashCards.SLVZ.Models;
using FlashCards.SLVZ.Services;
using FlashCards.SLVZ.Views.Words;
using Microsoft.Maui.Storage;
using static FlashCards.SLVZ.Z.RouteLayout;

namespace FlashCards.Tests
{
    /// <summary>
    /// The app's own root, Main, rendered as the web view renders it, on a new device with
    /// MainActivity started
    /// </summary>
    public class ScreenTests : OnDevice
    {
        /// <summary>
        /// Default timeout for the waits below; longer waits are written out where the welcome
        /// pages sleep on their own.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);
        // The context is not disposed: the app's own threads may still call back into it
        private readonly BunitContext ctx = new();
        private readonly Instrumentation system = new();
        /// <summary>
        /// Its OnBackPressed stands in for the back button, and IsFinishing shows whether the app
        /// asked to close.
        /// </summary>
        private readonly MainActivity activity = new();

        public ScreenTests()
        {
            // Loose mode lets the app's SetTheme and ScrollToPosition calls succeed without setup
            // while still recording them in Invocations, which later tests count.
            ctx.JSInterop.Mode = JSRuntimeMode.Loose;
            // Each test is a new start of the app: no handler of an earlier start listens
            typeof(ApplicationSetting).GetField(nameof(ApplicationSetting.ThemeChanged), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            // ApplicationSetting reads UpdateUrl once, when RouteLayout's constructor builds it,
            // so this must be set before any render; UpdateServer replaces it where a test needs
            // an answer.
            Preferences.Set("UpdateUrl", "http://127.0.0.1:1/");
            // Created before Main renders, because RouteLayout's constructor already calls
            // MainActivity.SetStatusBarColor and sets MainActivity.BackPressed.
            system.CallActivityOnCreate(activity, null);
        }

        /// <summary>
        /// With IsFirstTime false, RouteLayout routes to home instead of welcome; the language text
        /// must be an enum member name, since ApplicationSetting parses it with Enum.Parse.
        /// </summary>
        private static void Returning(string language = "English")
        {
            Preferences.Set("IsFirstTime", false);
            Preferences.Set("ApplicationLanguage", language);
        }

        private IRenderedComponent<Main> StartAtHome()
        {
            var cut = ctx.Render<Main>();
            // The first lesson card appears only after RouteLayout has chosen the home route and
            // Home has loaded its lessons.
            cut.WaitForElement(".div-home-body .div-item", Wait);
            return cut;
        }

        /// <summary>
        /// Down and up are separate presses with a real sleep between, so the app sees how long the
        /// hold lasted; each press finds the element again, since a render in between can replace
        /// it.
        /// </summary>
        private static void Hold(IRenderedComponent<Main> cut, string selector, int index, int milliseconds)
        {
            Press(cut, () => cut.FindAll(selector)[index].PointerDown());
            Thread.Sleep(milliseconds);
            Press(cut, () => cut.FindAll(selector)[index].PointerUp());
        }

        /// <summary>Finds and clicks on the renderer's thread, so no render of the app's own threads comes between</summary>
        private static void Click(IRenderedComponent<Main> cut, Func<IElement> element) => Press(cut, () => element().Click());

        private static void Tap(IRenderedComponent<Main> cut, string selector, int index = 0) => Hold(cut, selector, index, 0);

        /// <summary>
        /// Blocks until the action has run on the renderer's dispatcher, so the next line sees the
        /// new markup and an exception from the action surfaces here.
        /// </summary>
        private static void Press(IRenderedComponent<Main> cut, Action button) => cut.InvokeAsync(button).Wait();

        /// <summary>
        /// The words screen's header counter, such as "1/20" on the first of twenty cards.
        /// </summary>
        private static string WordCount(IRenderedComponent<Main> cut) => cut.Find(".div-words-body .div-header p").TextContent;

        private static IElement ExitDialog(IRenderedComponent<Main> cut) => cut.Find("#main-main ~ .div-body");

        /// <summary>
        /// Every grade has 20 words, and each word list holds as many entries as its count, so
        /// Grade(12, 5, 3) gives twelve "Angry", five "Agree" and three "Afraid"; 12 of 20 is the
        /// 60% the chart and report expect.
        /// </summary>
        private static GradeItem Grade(int correct, int wrong, int forgot) => new GradeItem()
        {
            TotalWords = 20, CurrectAnswars = correct, WrongAnswars = wrong, ForgotAnswars = forgot,
            CurrectWords = Enumerable.Repeat("Angry", correct).ToList(),
            WrongWords = Enumerable.Repeat("Agree", wrong).ToList(),
            ForgottenWords = Enumerable.Repeat("Afraid", forgot).ToList(),
            PersianDate = "جمعه 1405/09/27 10:00", EnglishDate = "Friday 2026/12/18 10:00"
        };

        /// <summary>A small update server on loopback that answers the given version.</summary>
        private static HttpListener UpdateServer(string version)
        {
            // Binding port 0 lets the OS pick a free loopback port, and stopping at once frees it
            // for HttpListener.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            var url = $"http://127.0.0.1:{((IPEndPoint)port.LocalEndpoint).Port}/";
            port.Stop();
            var server = new HttpListener();
            server.Prefixes.Add(url);
            server.Start();
            // Serves one request with the version as its whole body and then stops; a background
            // thread, so a request that never comes cannot keep the process alive.
            new Thread(() =>
            {
                var context = server.GetContext();
                using (var writer = new StreamWriter(context.Response.OutputStream))
                    writer.Write(version);
                server.Stop();
            }) { IsBackground = true }.Start();
            Preferences.Set("UpdateUrl", url + "api/android/version/flashcards");
            // Returned so the test's using statement disposes the listener.
            return server;
        }

        [Fact]
        public void FirstStartChoosesTheLanguageThenShowsHome()
        {
            // No Returning call, so IsFirstTime keeps its default true and the welcome screen
            // shows.
            var cut = ctx.Render<Main>();
            cut.Find(".sec-one");
            // Up to 20 seconds, since the welcome component waits 10 seconds on its own thread
            // before page Two.
            cut.WaitForElement(".sec-two", TimeSpan.FromSeconds(20));
            // The second flag is Persian; the page's texts switch at once, though nothing is saved
            // yet.
            Click(cut, () => cut.FindAll(".div-flag-item")[1]);
            Assert.Equal("زبان خود را انتخاب کنید", cut.Find(".sec-two-p-title").TextContent);
            Assert.Contains("div-flag-item-actived", cut.FindAll(".div-flag-item")[1].ClassName);
            // Still a first start: only the button on page Five writes the settings.
            Assert.True(new ApplicationSetting().IsFirstTime);

            Click(cut, () => cut.Find(".div-button > button"));
            Assert.Equal("به فلش کارت خوش آمدید", cut.Find(".sec-three h1").TextContent);
            // Ten seconds covers Three's five-second move to Four.
            cut.WaitForElement(".sec-four", TimeSpan.FromSeconds(10));
            Click(cut, () => cut.Find(".div-button > button"));
            Assert.Equal("شروع کنیم", cut.Find(".div-button > button").TextContent);
            // This press saves the language, clears IsFirstTime through WriteData and routes home.
            Click(cut, () => cut.Find(".div-button > button"));

            cut.WaitForElement(".div-home-body .div-item", Wait);
            Assert.Equal("درس 1", cut.Find(".h1-lesson-title").TextContent);
            // A new ApplicationSetting rereads Preferences, so this checks what was stored, not
            // the live object.
            var saved = new ApplicationSetting();
            Assert.False(saved.IsFirstTime);
            Assert.Equal(ApplicationSetting.Language.Persian, saved.ApplicationLanguage);
        }

        [Fact]
        public void HomeListsTheUnlockedLessonsAndOpensThem()
        {
            Returning();
            // Lesson 1 with one saved grade of 12 out of 20; the test then expects two lessons
            // listed.
            LessonService.SetData(new LessonListItem() { LessonNumber = 1 });
            LessonService.SetData(LessonService.GetData(1), true, Grade(12, 5, 3));

            var cut = StartAtHome();
            cut.WaitForAssertion(() => Assert.Equal(["Lesson 1", "Lesson 2"], cut.FindAll(".h1-lesson-title").Select(x => x.TextContent)), Wait);
            // Find takes the first match, lesson 1's line, counted from its twenty-word list.
            Assert.Equal("20 words", cut.Find(".p-lesson-count-date").TextContent);
            var charts = cut.FindAll(".div-percents");
            // One chart per lesson: only the last of lesson 1's seven bars holds the saved 60%,
            // and lesson 2, with no grades, shows zeros.
            Assert.Equal(["0%", "0%", "0%", "0%", "0%", "0%", "60%"], charts[0].Children.Select(x => x.TextContent));
            Assert.All(charts[1].Children, x => Assert.Equal("0%", x.TextContent));
            // The top is 100 minus the height: 100 - 60 = 40.
            Assert.Equal("top:40%; height:60%;", cut.FindAll(".div-bar")[6].GetAttribute("style"));
            cut.Find(".div-buttons-control");
            cut.WaitForAssertion(() => Assert.Single(ctx.JSInterop.Invocations, x => x.Identifier == "ScrollToPosition"), Wait);
            cut.WaitForAssertion(() => Assert.Contains("hold the card for a second", cut.Markup), Wait);

            // Held 1100 ms, past one second, on lesson 2, which has no grades, so an alert shows
            // instead of a report.
            Hold(cut, ".div-item", 1, 1100);
            Assert.Equal("display:block;", cut.Find(".div-alert").GetAttribute("style"));
            Assert.Equal("There are currently no details for this lesson", cut.Find(".div-alert p").TextContent);

            // On home, back closes the app and leaves the activity finishing.
            Press(cut, activity.OnBackPressed);
            Assert.True(activity.IsFinishing);

            Tap(cut, ".div-item", 1);
            cut.WaitForAssertion(() => Assert.Equal("Lesson 2", cut.Find(".div-words-body h1").TextContent), Wait);
        }

        [Fact]
        public void FirstPassWritesTheLessonAndTheTestPassSavesItsGrade()
        {
            Returning();
            // No lesson data is seeded, yet lesson 1 still shows and opens.
            var cut = StartAtHome();
            Tap(cut, ".div-item");
            cut.WaitForAssertion(() => Assert.Equal("1/20", WordCount(cut)), Wait);
            Assert.Equal("Got it", cut.Find(".lbl-knew").TextContent);
            Assert.Empty(cut.FindAll(".lbl-forgot"));
            Assert.Empty(cut.FindAll(".p-translate.txt-hide"));

            // Nineteen positive answers move the counter from 1/20 to 20/20, checked after each.
            for (int i = 1; i < 20; i++)
            {
                Press(cut, Words.PositiveAnswar);
                cut.WaitForAssertion(() => Assert.Equal($"{i + 1}/20", WordCount(cut)), Wait);
            }
            // The twentieth answer ends the first pass; the forgot label appears and lesson 1's
            // file is written.
            Press(cut, Words.PositiveAnswar);
            cut.WaitForElement(".lbl-forgot", Wait);
            Assert.True(File.Exists(Path.Combine(FileSystem.AppDataDirectory, "En-Lesson1.slvz")));

            // The test pass: translations hidden until the card is held
            cut.WaitForAssertion(() => Assert.Equal(3, cut.FindAll(".p-translate.txt-hide").Count), Wait);
            // Read here so the loop below can check each next word in list order.
            var words = GetWords.GetList(1);
            Hold(cut, ".div-card", 0, 1600);
            Assert.Equal(3, cut.FindAll(".p-translate.txt-show").Count);
            for (int i = 0; i < 20; i++)
            {
                // Only the second answer, i == 1, is negative; after each but the last, the next
                // word must show before answering again.
                Press(cut, i == 1 ? Words.NegativeAnswar : Words.PositiveAnswar);
                if (i < 19)
                    cut.WaitForAssertion(() => Assert.Equal(words[i + 1].MainWord, cut.Find(".h1-main-word").TextContent), Wait);
            }

            cut.WaitForElement(".div-home-body .div-item", Wait);
            var grade = LessonService.GetData(1).Grade[6];
            // Expected 18 right, 1 wrong and 1 forgotten: the second word, answered negatively, is
            // the wrong one, and the first, held before answering, is the forgotten one.
            Assert.Equal((20, 18, 1, 1), (grade.TotalWords, grade.CurrectAnswars, grade.WrongAnswars, grade.ForgotAnswars));
            Assert.Equal(["Afraid"], grade.ForgottenWords);
            Assert.Equal(["Agree"], grade.WrongWords);
            cut.WaitForAssertion(() => Assert.Equal(["Lesson 1", "Lesson 2"], cut.FindAll(".h1-lesson-title").Select(x => x.TextContent)), Wait);

            // Skipping the header and rows with an empty first field leaves one row per answer,
            // with the fourth field False for the two missed words.
            var answers = File.ReadAllLines(Path.Combine(FileSystem.AppDataDirectory, "Record.slvz")).Skip(1).Select(x => x.Split('\t')).Where(x => x[0] != "").ToList();
            Assert.Equal(20, answers.Count);
            Assert.Equal(["Afraid", "Agree"], answers.Where(x => x[3] == "False").Select(x => x[0]));
            Assert.Equal(["Afraid", "Agree"], File.ReadAllLines(Path.Combine(FileSystem.AppDataDirectory, "Reminder.slvz")).Skip(1).Select(x => x.Split('\t')[0]));
        }

        [Fact]
        public void TappingTheCardSpeaksWordExplanationAndExample()
        {
            Returning();
            var cut = StartAtHome();
            Tap(cut, ".div-item");
            cut.WaitForAssertion(() => Assert.Equal("Afraid", cut.Find(".h1-main-word").TextContent), Wait);

            Tap(cut, ".div-card");
            cut.WaitForAssertion(() => Assert.Equal("They feel fear when they are afraid", cut.Find(".reading").TextContent), Wait);
            WaitForPrinted("speech: The man was afraid of what he saw");
            // Speech goes to the printed output, so the three phrases' positions prove the order:
            // word, explanation, example.
            int word = Printed.IndexOf("speech: Afraid"), explain = Printed.IndexOf("speech: They feel fear");
            Assert.True(word >= 0 && word < explain && explain < Printed.IndexOf("speech: The man was afraid"));
            cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".reading")), Wait);
        }

        [Fact]
        public void BackInALessonAsksBeforeLeavingAndHelpOpensTheTutorial()
        {
            Returning();
            var cut = StartAtHome();
            Tap(cut, ".div-item");
            // The tutorial opens on entering a lesson; its grandparent element carries the display
            // style.
            cut.WaitForAssertion(() => Assert.Equal("display:grid;", cut.Find(".div-tutorial").ParentElement.ParentElement.GetAttribute("style")), Wait);

            // The first back press only closes the tutorial, and the exit dialog stays hidden.
            Press(cut, activity.OnBackPressed);
            Assert.Equal("display:none;", cut.Find(".div-tutorial").ParentElement.ParentElement.GetAttribute("style"));
            Assert.Equal("display:none;", ExitDialog(cut).GetAttribute("style"));

            // A second press opens the exit dialog, and No keeps the lesson open.
            Press(cut, activity.OnBackPressed);
            Assert.Equal("display:grid;", ExitDialog(cut).GetAttribute("style"));
            Click(cut, () => ExitDialog(cut).QuerySelector(".btn-no"));
            Assert.Equal("display:none;", ExitDialog(cut).GetAttribute("style"));
            cut.Find(".div-card");

            Click(cut, () => cut.FindAll(".div-words-body .div-header > div")[1]);
            Assert.Equal("display:grid;", cut.Find(".div-tutorial").ParentElement.ParentElement.GetAttribute("style"));
            Click(cut, () => cut.Find(".div-tutorial").ParentElement.QuerySelector(".btn-yes"));

            // Yes returns home, and unlike back on home the activity keeps running.
            Press(cut, activity.OnBackPressed);
            Click(cut, () => ExitDialog(cut).QuerySelector(".btn-yes"));
            cut.WaitForElement(".div-home-body .div-item", Wait);
            Assert.False(activity.IsFinishing);
        }

        [Fact]
        public void WordReportShowsOneRowPerTest()
        {
            Returning();
            LessonService.SetData(new LessonListItem() { LessonNumber = 1 });
            // Two grades on lesson 1: 12/5/3 and 4/10/6 as right, wrong and forgotten.
            LessonService.SetData(LessonService.GetData(1), true, Grade(12, 5, 3));
            LessonService.SetData(LessonService.GetData(1), true, Grade(4, 10, 6));

            var cut = StartAtHome();
            // A long press on a lesson with grades opens its report, one row per grade.
            Hold(cut, ".div-item", 0, 1100);
            cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll(".div-reports-item-doc").Count), Wait);
            Assert.Equal("Lesson 1", cut.Find(".div-report-body h1").TextContent);

            var rows = cut.FindAll(".div-reports-item-doc");
            // Labels read right, forgotten and wrong, each out of 20; the bar width is 12 / 20 =
            // 60%.
            Assert.Equal(["12 / 20", "3 / 20", "5 / 20"], rows[0].QuerySelectorAll("label").Select(x => x.TextContent));
            Assert.Equal("Friday 2026/12/18 10:00", rows[0].QuerySelector("p").TextContent);
            Assert.Contains("width:60%;", rows[0].QuerySelector(".div-bar > div").GetAttribute("style"));
            Assert.Equal(["You've Learned", "You've Forgotten", "Need to remind"], rows[0].QuerySelectorAll("h4").Select(x => x.TextContent));
            // The heading order differs between rows; the first section lists 12 words in row one
            // and 10 in row two.
            Assert.Equal(12, rows[0].QuerySelectorAll(".div-left p").Length);
            Assert.Equal(["You've Forgotten", "Need to remind", "You've Learned"], rows[1].QuerySelectorAll("h4").Select(x => x.TextContent));
            Assert.Equal(10, rows[1].QuerySelectorAll(".div-left p").Length);
        }

        [Fact]
        public void SettingsChangeLanguageAndThemeAndHandOffToTheDevice()
        {
            Returning();
            var cut = StartAtHome();
            // Background listens to theme changes once it has applied the saved theme
            cut.WaitForAssertion(() => Assert.Equal(2, ctx.JSInterop.Invocations.Count(x => x.Identifier == "SetTheme")), Wait);
            // A short extra pause after the second SetTheme call before opening settings.
            Thread.Sleep(300);
            Click(cut, () => cut.FindAll(".div-header-button")[0]);

            // Flag items 0 and 1 are the languages, 2 and 3 the themes; the language change is
            // saved at once.
            Click(cut, () => cut.FindAll(".div-flag-item")[1]);
            Assert.Equal("تنظیمات", cut.Find(".div-setting-body h1").TextContent);
            Assert.Equal(ApplicationSetting.Language.Persian, new ApplicationSetting().ApplicationLanguage);

            Click(cut, () => cut.FindAll(".div-flag-item")[3]);
            Assert.Equal(ApplicationSetting.Theme.Dark, new ApplicationSetting().ApplicationTheme);
            Assert.Contains("div-flag-item-actived", cut.FindAll(".div-flag-item")[3].ClassName);
            cut.WaitForAssertion(() => Assert.Equal("dark", ctx.JSInterop.Invocations.Last(x => x.Identifier == "SetTheme").Arguments[0]), Wait);
            // Zero means no system UI flag, the light status bar one included, is left on the
            // window after switching to dark.
            Assert.Equal(0, (int)activity.Window.DecorView.SystemUiVisibility);
            cut.WaitForAssertion(() => Assert.Equal("show-animation", cut.Find("img[src='Images/Theme/img_dark.jpg']").ClassName), Wait);

            // The three buttons, in order, share a Persian greeting, open a web page and send a
            // view intent to the store app.
            for (int i = 0; i < 3; i++)
                Click(cut, () => cut.FindAll(".div-buttons .div-header-button")[i]);
            WaitForPrinted("share sheet: سلام دوست خوبم");
            Assert.Contains("browser: https://lumen-studio.example/", Printed);
            Assert.Contains("intent: android.intent.action.VIEW market://details?id=com.example.flashcards", Printed);

            // On a device with no store app, rate opens the store's page in the browser
            Android.Device.Apps.Remove("market");
            // The market entry is put back even if the wait fails.
            try
            {
                Click(cut, () => cut.FindAll(".div-buttons .div-header-button")[1]);
                WaitForPrinted("browser: https://play.google.com/store/apps/details?id=com.example.flashcards");
            }
            finally
            {
                Android.Device.Apps.Add("market");
            }
        }

        [Fact]
        public void NotificationPageShowsTheNewVersion()
        {
            Returning();
            // The server answers 1.0.5, which differs from the built-in 1.0.4, so the flag is set.
            using var server = UpdateServer("1.0.5");
            var cut = StartAtHome();
            cut.WaitForAssertion(() => Assert.True(Router.IsNewVersionAvalible), Wait);
            Click(cut, () => cut.FindAll(".div-header-button")[1]);

            cut.WaitForAssertion(() => Assert.Equal("Version 1.0.5 is avalible", cut.Find(".div-newversion p").TextContent), Wait);
            // Opening notifications stores the app's own version as the last what's-new check.
            Assert.Equal("1.0.4", new ApplicationSetting().LastWhatsNewCheck);
            Click(cut, () => cut.FindAll(".div-notification .div-button")[0]);
            WaitForPrinted("browser: https://blogs.developer.example/blog/g5m");

            // A new version is still out, so the bell keeps its dot
            Click(cut, () => cut.Find(".div-notification-body .div-header-en > div"));
            cut.WaitForElement(".div-home-body .div-item", Wait);
            Assert.Single(cut.FindAll(".div-header-button > div"));
        }

        [Fact]
        public void UpdateCheckWithTheSameVersionLeavesOnlyWhatsNew()
        {
            Returning();
            // The same version is stored in Version and re-renders, but the new-version flag stays
            // false.
            using var server = UpdateServer("1.0.4");
            var cut = StartAtHome();
            cut.WaitForAssertion(() => Assert.Equal("1.0.4", Router.Version), Wait);
            Assert.False(Router.IsNewVersionAvalible);
            Assert.Single(cut.FindAll(".div-header-button > div"));

            Click(cut, () => cut.FindAll(".div-header-button")[1]);
            Assert.Empty(cut.FindAll(".div-newversion"));
            Press(cut, activity.OnBackPressed);
            cut.WaitForElement(".div-home-body .div-item", Wait);
            // Once the notification page has been seen, no dot remains.
            Assert.Empty(cut.FindAll(".div-header-button > div"));
        }

        [Fact]
        public void WelcomeBackAfterMoreThanThreeDaysAway()
        {
            Returning();
            // Two lesson visits five days back, five minutes apart, so LastSeen finds one of them
            // whether or not this start's visit is logged yet; five whole days is over three, so
            // the greeting shows.
            foreach (var minutes in new[] { 0, 5 })
                WeeklyService.AppendRecord(new WeeklyModel.InputModel() { Date = DateTime.Now.AddDays(-5).AddMinutes(minutes), DayName = "", DayType = WeeklyModel.DayVisitType.Type.DoALesson });

            var cut = StartAtHome();
            Assert.Equal("display:block;", cut.Find(".div-alert").GetAttribute("style"));
            Assert.Equal("It has been a while🥲, Welcome back😍😍😍", cut.Find(".div-alert p").TextContent);

            // Back three days later: no greeting
            var again = new BunitContext();
            // A second context renders another start against the same files and preferences.
            again.JSInterop.Mode = JSRuntimeMode.Loose;
            // LastSeen goes by file order, so the second-to-last line is one of these two, about 2
            // days 22 or 23 hours back, which counts as 2 whole days and shows no greeting.
            WeeklyService.AppendRecord(new WeeklyModel.InputModel() { Date = DateTime.Now.AddDays(-3).AddHours(1), DayName = "", DayType = WeeklyModel.DayVisitType.Type.JustSeen });
            WeeklyService.AppendRecord(new WeeklyModel.InputModel() { Date = DateTime.Now.AddDays(-3).AddHours(2), DayName = "", DayType = WeeklyModel.DayVisitType.Type.JustSeen });
            var later = again.Render<Main>();
            later.WaitForElement(".div-home-body .div-item", Wait);
            Assert.Equal("display:none;", later.Find(".div-alert").GetAttribute("style"));
        }
    }
}

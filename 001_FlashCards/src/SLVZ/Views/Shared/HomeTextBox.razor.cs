/*
 * Types queued messages word by word into a home-screen text box, one message at a time. Show
 * appends to a shared list under a lock and starts the background typing thread only when none is
 * running. That thread shows the box and reveals one word every 100 ms. It keeps each finished
 * message up for five seconds, removes it, and hides the box once the queue is empty.
 */
namespace FlashCards.SLVZ.Views.Shared
{
    public partial class HomeTextBox
    {
        public static HomeTextBox context;
        bool IsRunning = false;
        public string FontFamily { get { if (FlashCards.SLVZ.Z.RouteLayout.Router.AppSetting.ApplicationLanguage == FlashCards.SLVZ.Models.ApplicationSetting.Language.Persian) return "font-family:'p-light';"; else return "font-family:'e-light';"; } }
        public string TextAlign { get { if (FlashCards.SLVZ.Z.RouteLayout.Router.AppSetting.ApplicationLanguage == FlashCards.SLVZ.Models.ApplicationSetting.Language.Persian) return "text-align:right;"; else return "text-align:left;"; } }
        string visibility = "display:none;";
        string textToShow = "";
        List<string> texts = new List<string>();
        public HomeTextBox()
        {
            context = this;
        }
        public void Show(string text)
        {
            lock (texts)
            {
                texts.Add(text);
                if (IsRunning == false)
                {
                    IsRunning = true;
                    TypeOutTexts();
                }
            }
        }
        void TypeOutTexts()
        {
            Thread thread = new Thread(async () =>
            {
                IsRunning = true;
                visibility = "display:block;";
                await InvokeAsync(StateHasChanged);
                Thread.Sleep(1000);
                // Messages that Show adds while typing is under way are picked up here, because
                // the count is checked again after each message.
                while (texts.Count() > 0)
                {
                    textToShow = "";
                    foreach (var word in texts[0].Split(' '))
                    {
                        textToShow += word + " ";
                        await InvokeAsync(StateHasChanged);
                        Thread.Sleep(100);
                    }
                    // The message is removed only after it has been displayed, so texts[0] stays
                    // the current message throughout typing.
                    lock (texts) texts.Remove(texts[0]);
                    Thread.Sleep(5000);
                }
                textToShow = "";
                visibility = "display:none;";
                IsRunning = false;
                await InvokeAsync(StateHasChanged);
            });
            thread.Start();
        }
    }
}

using System.Text;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FlashCards.Tests
{
    /// <summary>
    /// Each test runs on a new device, set up on a temporary data folder, with what the device
    /// prints captured
    /// </summary>
    public abstract class OnDevice : IDisposable
    {
        protected readonly string DataFolder = Directory.CreateTempSubdirectory("flashcards-").FullName;
        private readonly StringBuilder printed = new();
        private readonly TextWriter console = Console.Out;

        protected OnDevice()
        {
            Console.SetOut(TextWriter.Synchronized(new StringWriter(printed)));
            Android.Device.SetUp(DataFolder);
        }

        protected string Printed
        {
            get { lock (printed) return printed.ToString(); }
        }

        /// <summary>Waits until the device has printed the text.</summary>
        protected void WaitForPrinted(string text, int seconds = 10)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (!Printed.Contains(text) && DateTime.Now < until) Thread.Sleep(20);
            Assert.Contains(text, Printed);
        }

        public virtual void Dispose()
        {
            Console.SetOut(console);
        }
    }
}

// Stand-in of the Android device: it sets up MAUI Essentials with its own implementations, as the
// Android platform supplies them (app data and cache folders under a data folder, preferences kept
// in a file beside them, network on, browser, share sheet and speech printing what they are handed),
// and prints what it does.
using System.Reflection;
using System.Text.Json;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Media;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace Android
{
    public static class Device
    {
        /// <summary>Called when an activity finishes.</summary>
        public static Action Finished;

        /// <summary>The kinds of address that an app on the device opens (the store app opens market: links).</summary>
        public static readonly HashSet<string> Apps = new() { "market", "http", "https" };

        public static void Print(string part, string text) => Console.WriteLine($"[device] {part}: {text}");

        /// <summary>Plugs the device's implementations into MAUI Essentials, on the given data folder.</summary>
        public static void SetUp(string dataFolder)
        {
            var files = new FileSystemImplementation(dataFolder);
            Plug(typeof(FileSystem), "SetCurrent", files);
            Plug(typeof(Preferences), "SetDefault", new PreferencesImplementation(Path.Combine(dataFolder, "shared_prefs.json")));
            Plug(typeof(Connectivity), "SetCurrent", new ConnectivityImplementation());
            Plug(typeof(Browser), "SetDefault", new BrowserImplementation());
            Plug(typeof(Share), "SetDefault", new ShareImplementation());
            Plug(typeof(TextToSpeech), "SetDefault", new TextToSpeechImplementation());
            Print("storage", $"app data {files.AppDataDirectory}, cache {files.CacheDirectory}");
        }

        private static void Plug(Type type, string setter, object implementation) =>
            type.GetMethod(setter, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new[] { implementation });

        private class FileSystemImplementation : IFileSystem
        {
            public FileSystemImplementation(string dataFolder)
            {
                AppDataDirectory = Directory.CreateDirectory(Path.Combine(dataFolder, "files")).FullName;
                CacheDirectory = Directory.CreateDirectory(Path.Combine(dataFolder, "cache")).FullName;
            }
            public string CacheDirectory { get; }
            public string AppDataDirectory { get; }
            public Task<Stream> OpenAppPackageFileAsync(string filename) => throw new FileNotFoundException(filename);
            public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(false);
        }

        private class PreferencesImplementation : IPreferences
        {
            private readonly string file;
            private readonly Dictionary<string, Dictionary<string, string>> shared;

            public PreferencesImplementation(string file)
            {
                this.file = file;
                shared = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>>(File.ReadAllText(file)) : new();
            }

            private Dictionary<string, string> Of(string sharedName)
            {
                sharedName ??= "";
                if (!shared.TryGetValue(sharedName, out var values)) shared[sharedName] = values = new();
                return values;
            }

            private void Save() => File.WriteAllText(file, JsonSerializer.Serialize(shared));

            public bool ContainsKey(string key, string sharedName = null) { lock (shared) return Of(sharedName).ContainsKey(key); }
            public void Remove(string key, string sharedName = null) { lock (shared) { Of(sharedName).Remove(key); Save(); } }
            public void Clear(string sharedName = null) { lock (shared) { Of(sharedName).Clear(); Save(); } }

            public void Set<T>(string key, T value, string sharedName = null)
            {
                lock (shared)
                {
                    if (value == null) Of(sharedName).Remove(key);
                    else Of(sharedName)[key] = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                    Save();
                }
            }

            public T Get<T>(string key, T defaultValue, string sharedName = null)
            {
                lock (shared)
                {
                    if (!Of(sharedName).TryGetValue(key, out var text)) return defaultValue;
                    var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
                    return (T)Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        private class ConnectivityImplementation : IConnectivity
        {
            public IEnumerable<ConnectionProfile> ConnectionProfiles => new[] { ConnectionProfile.WiFi };
            public NetworkAccess NetworkAccess => NetworkAccess.Internet;
            public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged { add { } remove { } }
        }

        private class BrowserImplementation : IBrowser
        {
            public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options)
            {
                Print("browser", uri.ToString());
                return Task.FromResult(true);
            }
        }

        private class ShareImplementation : IShare
        {
            public Task RequestAsync(ShareTextRequest request)
            {
                Print("share sheet", request.Text);
                return Task.CompletedTask;
            }
            public Task RequestAsync(ShareFileRequest request) => throw new NotSupportedException();
            public Task RequestAsync(ShareMultipleFilesRequest request) => throw new NotSupportedException();
        }

        private class TextToSpeechImplementation : ITextToSpeech
        {
            public Task<IEnumerable<Locale>> GetLocalesAsync() => Task.FromResult(Enumerable.Empty<Locale>());

            /// <summary>Speaking takes time in proportion to the text, and stops when cancelled.</summary>
            public async Task SpeakAsync(string text, SpeechOptions options = null, CancellationToken cancelToken = default)
            {
                Print("speech", text);
                await Task.Delay(text.Length * 40, cancelToken);
            }
        }
    }
}

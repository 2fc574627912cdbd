// Stand-in for the Silverlight runtime (the host program, not rebuilt here): only the members the library calls.
// There is no UI thread, designer, browser or renderer here.
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Resources;
using System.Windows.Threading;

namespace System.Windows
{
    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class Application
    {
        /// <summary>
        /// Resolves "/Assembly;component/path" to the embedded resource named "path" of that assembly, or null.
        /// </summary>
        public static StreamResourceInfo GetResourceStream(Uri uriResource)
        {
            var parts = uriResource.OriginalString.TrimStart('/').Split(";component/");
            if (parts.Length != 2)
            {
                return null;
            }

            Assembly assembly;
            try
            {
                assembly = Assembly.Load(new AssemblyName(parts[0]));
            }
            catch (IOException)
            {
                return null;
            }

            var stream = assembly.GetManifestResourceStream(parts[1]);
            return stream == null ? null : new StreamResourceInfo { Stream = stream };
        }
    }
}

namespace System.Windows.Resources
{
    public class StreamResourceInfo
    {
        public Stream Stream { get; set; }
    }
}

namespace System.Windows.Threading
{
    /// <summary>
    /// There is no UI thread here: an action runs at once on the caller's thread.
    /// </summary>
    public class Dispatcher
    {
        public void BeginInvoke(Action action)
        {
            action();
        }

        public Task InvokeAsync(Action action)
        {
            action();
            return Task.CompletedTask;
        }
    }
}

namespace System.ComponentModel
{
    public static class DesignerProperties
    {
        public static bool IsInDesignTool => false;
    }
}

namespace System.Windows.Controls
{
    /// <summary>
    /// The browser's navigation is the host's: a click only raises Click.
    /// </summary>
    public class HyperlinkButton
    {
        public event EventHandler Click;

        public Uri NavigateUri { get; set; }

        public string TargetName { get; set; }

        protected virtual void OnClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace System.Windows.Media
{
    public record struct Color(byte A, byte R, byte G, byte B)
    {
        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }

    public static class Colors
    {
        public static Color Red => new Color(255, 255, 0, 0);
        public static Color Green => new Color(255, 0, 128, 0);
        public static Color Blue => new Color(255, 0, 0, 255);
    }

    public class SolidColorBrush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    /// <summary>
    /// PlayReady's license acquisition is the host's DRM runtime.
    /// </summary>
    public class LicenseAcquirer
    {
    }

    public class MediaLicense
    {
    }
}

namespace System.Windows.Media.Imaging
{
    /// <summary>
    /// Decoding an image is the renderer's: the source is taken and not decoded.
    /// </summary>
    public class BitmapImage
    {
        public void SetSource(Stream streamSource)
        {
        }
    }
}

// Stand-in for NExtensions (not served here): only the members the library calls.
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Globalization;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Windows.Media;
using System.Windows.Threading;
using GalaSoft.MvvmLight;
using NExtensions.ViewModel;

namespace NExtensions.InversionOfControl
{
    public static class IoC
    {
        private static readonly ConcurrentDictionary<Type, Func<object>> factories = new ConcurrentDictionary<Type, Func<object>>();

        public static void Register<T>(Func<T> factory)
        {
            factories[typeof(T)] = () => factory();
        }

        public static T Get<T>()
        {
            if (!factories.TryGetValue(typeof(T), out var factory))
            {
                throw new InvalidOperationException($"No {typeof(T).Name} is registered.");
            }
            return (T)factory();
        }
    }
}

namespace NExtensions.ViewModel
{
    [DataContract]
    public class NotifyingObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

namespace NExtensions.Extensions
{
    public static class ColorExtensions
    {
        /// <summary>
        /// Parses "#rrggbb" or "#aarrggbb"; null for anything else.
        /// </summary>
        public static Color? GetColor(string color)
        {
            if (color == null || !color.StartsWith('#') || (color.Length != 7 && color.Length != 9) ||
                !uint.TryParse(color.AsSpan(1), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out var argb))
            {
                return null;
            }
            if (color.Length == 7)
            {
                argb |= 0xFF000000;
            }
            return new Color((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
        }
    }

    public static class DispatcherExtensions
    {
        public static void EnsureUIThreadExecution(this Dispatcher dispatcher, Action action)
        {
            dispatcher.BeginInvoke(action);
        }
    }

    public static class NotifyingObjectExtensions
    {
        public static void RaisePropertyChanged<T, TProperty>(this T obj, Expression<Func<T, TProperty>> property) where T : NotifyingObject
        {
            obj.RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);
        }
    }

    public static class ObservableObjectExtensions
    {
        public static void RaisePropertyChanged<T, TProperty>(this T obj, Expression<Func<T, TProperty>> property) where T : ObservableObject
        {
            obj.RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);
        }
    }
}

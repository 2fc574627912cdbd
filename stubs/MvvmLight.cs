// Stand-in for MVVM Light (GalaSoft.MvvmLight, not served here): only the members the library calls,
// handing on to CommunityToolkit.Mvvm for change notification and messaging.
using System;
using System.Linq.Expressions;
using System.Windows.Threading;
using GalaSoft.MvvmLight.Messaging;

namespace GalaSoft.MvvmLight
{
    public class ObservableObject : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
    {
        public void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        public void RaisePropertyChanging(string propertyName)
        {
            OnPropertyChanging(propertyName);
        }

        public void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            RaisePropertyChanged(((MemberExpression)propertyExpression.Body).Member.Name);
        }
    }

    public class ViewModelBase : ObservableObject
    {
        protected IMessenger MessengerInstance => Messenger.Default;
    }
}

namespace GalaSoft.MvvmLight.Messaging
{
    using CommunityToolkit.Mvvm.Messaging;

    public interface IMessenger
    {
        void Register<TMessage>(object recipient, Action<TMessage> action) where TMessage : class;

        void Send<TMessage>(TMessage message) where TMessage : class;
    }

    public class Messenger : IMessenger
    {
        private readonly WeakReferenceMessenger messenger = new WeakReferenceMessenger();

        public static Messenger Default { get; } = new Messenger();

        public void Register<TMessage>(object recipient, Action<TMessage> action) where TMessage : class
        {
            // Registering the same recipient twice for one message type throws
            // InvalidOperationException here, from WeakReferenceMessenger, unlike MVVM Light,
            // which keeps both actions.
            messenger.Register<object, TMessage>(recipient, (r, m) => action(m));
        }

        public void Send<TMessage>(TMessage message) where TMessage : class
        {
            messenger.Send(message);
        }
    }
}

namespace GalaSoft.MvvmLight.Threading
{
    public static class DispatcherHelper
    {
        public static Dispatcher UIDispatcher => System.Windows.Deployment.Current.Dispatcher;
    }
}

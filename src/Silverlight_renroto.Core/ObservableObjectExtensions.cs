using System.Runtime.CompilerServices;
using GalaSoft.MvvmLight;

namespace Silverlight_renroto
{
    public static class ObservableObjectExtensions
    {
        /// <summary> 
        ///     Raises this object's PropertyChanging event. 
        /// </summary> 
        public static void RaisePropertyChanging(this ObservableObject obj, [CallerMemberName] string propertyName = null) {
            obj.RaisePropertyChanging(propertyName);
        }


        /// <summary> 
        ///     Raises this object's PropertyChanged event. 
        /// </summary> 
        public static void RaisePropertyChanged(this ObservableObject obj, [CallerMemberName] string propertyName = null) {
            obj.RaisePropertyChanged(propertyName);
        }
    }
}

/*
 * Declares popups and dialogs: the Task<bool> methods give an awaitable yes-or-no answer, while
 * ShowMessage returns nothing to await.
 */
using System.Threading.Tasks;

namespace Silverlight_renroto.Core.Services
{
    public interface IPopupManager
    {
        void CloseLastDisplayedPopup();

        Task<bool> ShowDialogParentalCodeIfNeededAsync();

        Task<bool> ShowContinuePlaybackPopupAsync();

        Task<bool> ShowConsumeLicencePopupAsync();

        /// <summary>
        /// The subtitle and button labels are optional and default to empty strings.
        /// </summary>
        Task<bool> ShowDialogMessageAsync(string title, 
            string subtitle = "", 
            string okButtonLabel = "", 
            string cancelButtonLabel = "");

        /// <summary>
        /// Unlike ShowMessageAsync, this returns void, so callers cannot await the popup.
        /// </summary>
        void ShowMessage(string title, 
            string subtitle = "", 
            string okButtonLabel = "");

        Task ShowMessageAsync(string title, 
            string subtitle = "", 
            string okButtonLabel = "");
    }
}

/*
 * Replaces the WebView's JavaScript alert, confirm and prompt boxes with native AlertDialogs built
 * on the activity given to the constructor, all under one fixed title. Each handler shows its
 * dialog and returns true so the WebView shows none of its own, then settles the pending JsResult
 * from a button callback. The dialogs are not cancelable, so the script only gets its answer
 * through a button. Console messages fall through to the base handling.
 */
using Android.App;
using Android.Content;
using Android.Webkit;
using Android.Widget;

namespace lorrevo
{
    public class HtmlWebChromeClient : WebChromeClient
    {
        /// <summary>
        /// Owner of every dialog; it has to be a running activity whenever a handler fires.
        /// </summary>
        Activity m_activity;
        public HtmlWebChromeClient(Activity activity)
        {
            m_activity = activity;
        }
        public override bool OnJsAlert(WebView view, string url, string message, JsResult result)
        {
            new AlertDialog.Builder(m_activity)
                .SetTitle("Northwind Wash")
                .SetMessage(message)
                .SetCancelable(false).SetPositiveButton(Android.Resource.String.Ok, (a, b) => result.Confirm())
                .Create().Show();
            // Returning true claims the alert, leaving the script paused until the OK callback
            // calls Confirm.
            return true;
        }

        /// <summary>
        /// The EditText starts with defaultValue, so OK returns it unless the user changes it.
        /// </summary>
        public override bool OnJsPrompt(WebView view, string url, string message, string defaultValue,
            JsPromptResult result)
        {
            EditText et = new EditText(m_activity);
            et.Text = defaultValue;
            new AlertDialog.Builder(m_activity)
                .SetTitle("Northwind Wash")
                .SetView(et)
                .SetMessage(message)
                .SetCancelable(false).SetPositiveButton(Android.Resource.String.Ok, (a, b) => result.Confirm(et.Text))
                .SetNegativeButton(Android.Resource.String.Cancel, (a, b) => result.Cancel()).Create().Show();
            return true;
        }
        public override bool OnJsConfirm(WebView view, string url, string message, JsResult result)
        {
            new AlertDialog.Builder(m_activity)
                .SetTitle("Northwind Wash")
                .SetMessage(message)
                .SetCancelable(false).SetPositiveButton(Android.Resource.String.Ok, (a, b) => result.Confirm())
                .SetNegativeButton(Android.Resource.String.Cancel, (a, b) => result.Cancel()).Create().Show();
            // Cancel makes the script's confirm() return false, OK makes it return true.
            return true;

        }

        public override bool OnConsoleMessage(ConsoleMessage consoleMessage)
        {
            string message = consoleMessage.Message();
            int lineNumber = consoleMessage.LineNumber();
            // The return value is whatever the base class decides.
            return base.OnConsoleMessage(consoleMessage);
        }
    }
}

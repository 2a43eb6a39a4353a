// Stand-in for Android's API: only what src/ calls. The device's state is static, so it lasts across relaunches;
// what a person would see is printed, a line each.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android { public static class Resource { public static class String { public const int Ok = 17039370, Cancel = 17039360; } } }
namespace Android.OS
{
    public enum BuildVersionCodes { M = 23 }
    /// <summary>
    /// Fixed at 28 in this stub, unlike Android, where it reports the running device's API level.
    /// </summary>
    public static class Build { public static class VERSION { public static BuildVersionCodes SdkInt = (BuildVersionCodes)28; } }
    public class Bundle { }
}
namespace Android.Content.PM { public enum Permission { Denied = -1, Granted } }
namespace Android.Content
{
    public enum FileCreationMode { Private }
    public class Context
    {
        public static HashSet<string> Granted = [], Refused = [];
        static Dictionary<string, SharedPreferences> s_preferences = [];
        public SharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => s_preferences.TryGetValue(name, out var p) ? p : s_preferences[name] = new();
    }
    public class SharedPreferences
    {
        Dictionary<string, bool> m_values = [];
        public bool GetBoolean(string key, bool defaultValue) => m_values.GetValueOrDefault(key, defaultValue);
        public Editor Edit() => new(m_values);
        public class Editor(Dictionary<string, bool> values)
        {
            Dictionary<string, bool> m_pending = [];
            public Editor PutBoolean(string key, bool value) { m_pending[key] = value; return this; }
            public void Apply() { foreach (var (key, value) in m_pending) values[key] = value; }
        }
    }
}
namespace Android.Support.V4.Content
{
    public static class ContextCompat { public static Permission CheckSelfPermission(Context context, string permission) => Context.Granted.Contains(permission) ? Permission.Granted : Permission.Denied; }
}
namespace Android.Views { public class View(Context context) { public Context Context = context; } }
namespace Android.Widget { public class EditText(Context context) : View(context) { public string Text = ""; } }
namespace Android.App
{
    public class Activity : Context
    {
        public static string[] Asked = [];
        public View Content;
        public void Launch() => OnCreate(null);
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        public void SetContentView(View view) => Content = view;
        /// <summary>
        /// True for any refused permission here, whereas Android gives false once the user chose
        /// not to be asked again.
        /// </summary>
        public bool ShouldShowRequestPermissionRationale(string permission) => Refused.Contains(permission);
        /// <summary>
        /// Only records and prints here; Android shows a system dialog and later delivers the
        /// answer to OnRequestPermissionsResult.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode) { foreach (var p in Asked = permissions) Console.WriteLine("asks for " + p); }
    }
    public class AlertDialog
    {
        public static AlertDialog Shown;
        public string Title, Message;
        public View View;
        public bool Cancelable = true;
        public EventHandler Ok, Cancel;
        public void Show() => Console.WriteLine($"[{(Shown = this).Title}] {Message}" + (View is EditText e ? $" [{e.Text}]" : ""));
        public void Press(EventHandler button) { if (button == null) return; Shown = null; button(this, EventArgs.Empty); }
        public class Builder
        {
            AlertDialog d = new();
            public Builder(Context context) { }
            public Builder SetTitle(string title) { d.Title = title; return this; }
            public Builder SetMessage(string message) { d.Message = message; return this; }
            public Builder SetView(View view) { d.View = view; return this; }
            public Builder SetCancelable(bool cancelable) { d.Cancelable = cancelable; return this; }
            /// <summary>
            /// The label is ignored here, unlike Android, which shows that string on the button.
            /// </summary>
            public Builder SetPositiveButton(int text, EventHandler handler) { d.Ok = handler; return this; }
            public Builder SetNegativeButton(int text, EventHandler handler) { d.Cancel = handler; return this; }
            public AlertDialog Create() => d;
        }
    }
}
namespace Android.Webkit
{
    public class WebView(Context context) : View(context)
    {
        public WebSettings Settings = new();
        public WebChromeClient Client;
        public string Url;
        public void SetWebChromeClient(WebChromeClient client) => Client = client;
        /// <summary>
        /// Only prints the URL; no page is loaded and no script runs.
        /// </summary>
        public void LoadUrl(string url) => Console.WriteLine("shows " + (Url = url));
    }
    public class WebSettings { public bool JavaScriptEnabled; }
    public class WebChromeClient
    {
        public virtual bool OnJsAlert(WebView view, string url, string message, JsResult result) => false;
        public virtual bool OnJsConfirm(WebView view, string url, string message, JsResult result) => false;
        public virtual bool OnJsPrompt(WebView view, string url, string message, string defaultValue, JsPromptResult result) => false;
        public virtual bool OnConsoleMessage(ConsoleMessage consoleMessage) => false;
    }
    public class JsResult { public void Confirm() => Console.WriteLine("the page gets OK"); public void Cancel() => Console.WriteLine("the page gets Cancel"); }
    public class JsPromptResult : JsResult { public void Confirm(string text) => Console.WriteLine("the page gets OK " + text); }
    public class ConsoleMessage(string message, int lineNumber) { public string Message() => message; public int LineNumber() => lineNumber; }
}

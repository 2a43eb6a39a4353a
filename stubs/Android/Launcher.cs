// Stand-in for the Android device: launches MainActivity, then reads lines until input ends:
// alert TEXT, confirm TEXT, prompt TEXT|DEFAULT: the page's script calls alert, confirm or prompt;
// ok, ok TEXT (typed into the dialog's field first), cancel, back: the user presses that on the dialog;
// allow, deny: the user answers the permission request; restart: MainActivity is launched again.
using System;
using Android.App;
using Android.Content;
using Android.Webkit;
using Android.Widget;

static class Launcher
{
    static void Main()
    {
        Activity a = new lorrevo.MainActivity();
        a.Launch();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            var (word, text) = line.IndexOf(' ') is var i and >= 0 ? (line[..i], line[(i + 1)..]) : (line, "");
            var v = (WebView)a.Content;
            var d = AlertDialog.Shown;
            switch (word)
            {
                case "alert": v.Client.OnJsAlert(v, v.Url, text, new()); break;
                case "confirm": v.Client.OnJsConfirm(v, v.Url, text, new()); break;
                case "prompt": var prompt = text.Split('|', 2); v.Client.OnJsPrompt(v, v.Url, prompt[0], prompt.Length > 1 ? prompt[1] : "", new()); break;
                case "ok": if (d?.View is EditText e && text != "") e.Text = text; d?.Press(d.Ok); break;
                case "cancel": d?.Press(d.Cancel); break;
                case "back": if (d?.Cancelable == true) AlertDialog.Shown = null; break;
                case "allow": case "deny":
                    foreach (var p in Activity.Asked) (word == "allow" ? Context.Granted : Context.Refused).Add(p);
                    Activity.Asked = []; break;
                case "restart": (a = new lorrevo.MainActivity()).Launch(); break;
            }
        }
    }
}

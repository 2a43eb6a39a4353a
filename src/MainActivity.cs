/*
 * On creation, the activity shows the bundled index.html in a WebView with JavaScript enabled and
 * HtmlWebChromeClient as its chrome client. It then checks the fine-location permission and
 * requests it with code 0 only when the check reports that the permission should be asked for or
 * was denied before.
 */
using Android.App;
using Android.OS;
using Android.Webkit;

namespace lorrevo
{
    public class MainActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Built in code rather than from a layout, so the WebView becomes the activity's whole
            // content.
            WebView webView = new WebView(this);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebChromeClient(new HtmlWebChromeClient(this));
            SetContentView(webView);
            webView.LoadUrl("file:///android_asset/index.html");

            string permission = "android.permission.ACCESS_FINE_LOCATION";
            // Any response other than the two tested below makes no request.
            PermissionUtility.CheckPermission(this, permission, response =>
            {
                if (response == PermissionUtility.PermissionUtilityResponse.PermissionAsk
                    || response == PermissionUtility.PermissionUtilityResponse.PreviouslyDenied)
                {
                    RequestPermissions(new[] { permission }, 0);
                }
            });
        }
    }
}

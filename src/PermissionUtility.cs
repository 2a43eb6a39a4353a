/*
 * Classifies a runtime permission's state for an activity and reports it through a callback,
 * called once per call, instead of a return value. Below Android M the permission always counts as
 * granted. A missing grant is sorted by the rationale flag and a stored per-permission bool, so
 * the first request reports PermissionAsk and later ones without a rationale report
 * PermissionDisabled.
 */
using Android;
using Android.App;
using Android.Content;

using Android.Content.PM;
using Android.OS;
using Android.Support.V4.Content;
using Activity = Android.App.Activity;
using Console = System.Console;

namespace lorrevo
{
    public class PermissionUtility
    {
        /// <summary>
        /// Members carry explicit integer values, so existing numbers stay fixed.
        /// </summary>
        public enum PermissionUtilityResponse
        {
            PreviouslyDenied = 0,
            PermissionAsk = 1,
            PermissionDisabled = 2,
            PermissionGranted = 3
        }
        public static bool ShouldAskPermission()
        {
            return Build.VERSION.SdkInt >= BuildVersionCodes.M;
        }

        /// <summary>
        /// True only on M or later when the permission is not yet granted; earlier versions return
        /// false.
        /// </summary>
        public static bool ShouldAskPermission(Context context, string permission)
        {
            if (ShouldAskPermission())
            {
                Permission permissionResult = ContextCompat.CheckSelfPermission(context, permission);
                if (permissionResult != Permission.Granted)
                {
                    return true;
                }
            }
            return false;
        }

        public static void CheckPermission(Activity context,string permission, System.Action<PermissionUtilityResponse> result)
        {
            if (ShouldAskPermission(context, permission))
            {
                // The rationale flag is true when the user has refused before but can still be
                // asked.
                if (context.ShouldShowRequestPermissionRationale(permission))
                {
                    result(PermissionUtilityResponse.PreviouslyDenied);
                }
                else
                {
                    // The flag is read with true as its default and set to false at once, so a
                    // second call here reports PermissionDisabled, e.g. first call Ask, then,
                    // after a "don't ask again" refusal, Disabled.
                    if (Data.GetBool(permission, context, true))
                    {
                        Data.SetBool(permission,false, context);
                        result(PermissionUtilityResponse.PermissionAsk);
                        
                    }
                    else
                    {
                        result(PermissionUtilityResponse.PermissionDisabled);
                    }
                }
            }
            else
            {
                result(PermissionUtilityResponse.PermissionGranted);
            }
        }

    }
}

/*
 * Reads and writes named on/off flags in the app's private preferences store, which every call
 * opens by the same fixed name.
 */
using Android.Content;

namespace lorrevo
{
    public class Data
    {
        const string PreferencesName = "lorrevo";

        public static bool GetBool(string key, Context context, bool defaultValue)
        {
            return context.GetSharedPreferences(PreferencesName, FileCreationMode.Private).GetBoolean(key, defaultValue);
        }

        public static void SetBool(string key, bool value, Context context)
        {
            // Apply updates the in-memory store at once, so GetBool sees the value immediately,
            // and writes to disk in the background.
            context.GetSharedPreferences(PreferencesName, FileCreationMode.Private).Edit().PutBoolean(key, value).Apply();
        }
    }
}

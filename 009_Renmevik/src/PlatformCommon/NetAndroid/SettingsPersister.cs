/*
 * Persists typed settings in one private SharedPreferences file named after the application. The
 * reader and the editor are each created on first use and then reused. Set methods only stage
 * values in the one shared editor. Values become readable through the Get methods only after
 * Synchronize applies them.
 */
using Android.Content;
using Renmevik.Common;
using System;

namespace Renmevik.PlatformCommon.NetAndroid
{
    public class SettingsPersister : ISettingsPersister
    {
        /// <summary>
        /// The suffix joined to the application name to form the preferences file name.
        /// </summary>
        static string s_Preferences = "Preferences";
        ISharedPreferences m_sharedPreferences;
        /// <summary>
        /// The single cached editor collects every Set call until Synchronize. The same editor is
        /// kept and reused after applying.
        /// </summary>
        ISharedPreferencesEditor m_sharedPreferencesEditor;
        Context m_applicationContext;

        public SettingsPersister(Context context)
        {
            m_applicationContext = Guard.ArgumentNull(nameof(context), context);
        }

        public void SetBool(bool value, String key)
        {
            this.GetSharedPreferencesEditor()?.PutBoolean(key, value);
        }

        public bool? GetBool(String key)
        {
            // A missing key gives false, not null. The nullable result is null only when no
            // preferences object could be obtained.
            return this.GetSharedPreferences()?.GetBoolean(key, false);
        }

        public void SetInt(int value, String key)
        {
            this.GetSharedPreferencesEditor()?.PutInt(key, value);
        }

        public int? GetInt(String key)
        {
            return this.GetSharedPreferences()?.GetInt(key, 0);
        }

        public void SetFloat(float value, String key)
        {
            this.GetSharedPreferencesEditor()?.PutFloat(key, value);
        }

        public float? GetFloat(String key)
        {
            return this.GetSharedPreferences()?.GetFloat(key, 0.0f);
        }

        public void SetDouble(double value, String key)
        {
            // Doubles are stored as floats, so precision is lost: 0.1 reads back through GetDouble
            // as about 0.10000000149.
            SetFloat((float)value, key);
        }

        public double? GetDouble(String key)
        {
            double? result = GetFloat(key);
            return result;
        }

        public void SetString(String value, String key)
        {
            this.GetSharedPreferencesEditor()?.PutString(key, value);
        }
                               
        public String GetString(String key)
        {
            // A missing key returns null.
            return this.GetSharedPreferences()?.GetString(key, null);
        }

        public bool HasKey(String key)
        {
            if (this.GetSharedPreferences() == null)
                return false;
            return this.GetSharedPreferences().Contains(key);
        }

        public void Synchronize()
        {
            // Apply writes the staged edits to the in-memory preferences at once and to disk in
            // the background.
            this.GetSharedPreferencesEditor()?.Apply();
        }

        private ISharedPreferences GetSharedPreferences()
        {
            if (m_sharedPreferences == null)
            {
                var preferenceName = m_applicationContext.ApplicationInfo?.Name;

                // An application info name "X" gives the file "X.Preferences". A null name gives
                // ".Preferences".
                var applicationName = string.Format("{0}.{1}", preferenceName, s_Preferences);

                m_sharedPreferences = m_applicationContext.GetSharedPreferences(applicationName, FileCreationMode.Private);
            }

            return m_sharedPreferences;
        }

        private ISharedPreferencesEditor GetSharedPreferencesEditor()
        {
            if (m_sharedPreferencesEditor == null)
            {
                m_sharedPreferencesEditor = this.GetSharedPreferences()?.Edit();
            }

            return m_sharedPreferencesEditor;
        }
    }
}

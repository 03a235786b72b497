/*
 * Builds the settings screen from the preferences XML resource, gives each preference it finds a
 * localized title, and connects it to the shared application settings reached through
 * EasyNoteApp.Current.ApplicationController. OnCreate loads the resource first, then looks up each
 * preference by key, fills in its current value from the settings, and subscribes a click or
 * change handler. OnDestroy removes those subscriptions, disposes the wrappers and clears the
 * fields. The handlers write the user's choices straight back into ApplicationSettings, and the
 * three help entries pass fixed web pages to the controller's OpenURL.
 */
using System;
using Android.Content;
using Android.Content.PM;
using Renmevik.Application.EasyNote.Base.Resources;

namespace Renmevik.Application.EasyNote.Fragments
{
    /// <summary>
    /// Each field caches one preference wrapper found by key in OnCreate. A field stays null when
    /// its key is absent from the resource, and every later use of these fields checks for null
    /// first.
    /// </summary>
    public class SettingsFragment : AndroidX.Preference.PreferenceFragmentCompat
    {
        AndroidX.Preference.PreferenceCategory m_applicationCategory = null;
        AndroidX.Preference.Preference m_versionPreference = null;

        AndroidX.Preference.PreferenceCategory m_taggingCategory = null;
        AndroidX.Preference.CheckBoxPreference m_pauseCounterPreference = null;
        
        AndroidX.Preference.PreferenceCategory m_exportCSVCategory = null;
        AndroidX.Preference.ListPreference m_timeFormatPreference = null;
        AndroidX.Preference.ListPreference m_separatorFormatPreference = null;

        AndroidX.Preference.PreferenceCategory m_helpCategory = null;
        AndroidX.Preference.Preference m_supportPreference = null;
        AndroidX.Preference.Preference m_blogPreference = null;
        AndroidX.Preference.Preference m_aboutPreference = null;

        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // This must run before any FindPreference call below, because those keys can only be
            // found once the resource has been added to the screen.
            AddPreferencesFromResource(Resource.Xml.preferences);

            m_applicationCategory = (AndroidX.Preference.PreferenceCategory)FindPreference("ApplicationCategory");
            // Each lookup is guarded, so a missing key leaves the field null and skips its setup.
            // A key that is present with a different preference type would instead throw
            // InvalidCastException on the cast.
            if (m_applicationCategory != null)
                m_applicationCategory.Title = Resources.GetString(Resource.String.settings_view_application_settings);

            m_versionPreference = (AndroidX.Preference.Preference)FindPreference("VersionPreference");
            if (m_versionPreference != null)
            {
                m_versionPreference.Title = EasyNoteBaseStrings.SettingsViewVersion;
                // The version summary is the installed package's version name, read with flags 0
                // through the hosting activity's PackageManager, so Activity must be attached at
                // this point.
                PackageInfo pinfo = Activity.PackageManager.GetPackageInfo(Activity.PackageName, 0);
                m_versionPreference.Summary = pinfo.VersionName;
            }

            m_taggingCategory = (AndroidX.Preference.PreferenceCategory)FindPreference("TaggingCategory");
            if (m_taggingCategory != null)
                m_taggingCategory.Title = EasyNoteBaseStrings.SettingsViewTimerSettings;
	
            m_pauseCounterPreference = (AndroidX.Preference.CheckBoxPreference)FindPreference("PauseCounterPreference");
            if (m_pauseCounterPreference != null)
            {
                m_pauseCounterPreference.Title = EasyNoteBaseStrings.SettingsViewPauseTimer;
                // The initial checked state is copied from the stored setting, not from the
                // preference's own persisted value; the click handler keeps the two in step
                // afterwards.
                m_pauseCounterPreference.Checked = EasyNoteApp.Current.ApplicationController.ApplicationSettings.PauseCounter;
                m_pauseCounterPreference.PreferenceClick += PauseCounterPreference_PreferenceClick;
            }

            m_exportCSVCategory = (AndroidX.Preference.PreferenceCategory)FindPreference("ExportCSVCategory");
            if (m_exportCSVCategory != null)
            {
                m_exportCSVCategory.Title = EasyNoteBaseStrings.SettingsViewCSVExport;
                // Forces the category to be shown, whatever visibility the XML declares.
                m_exportCSVCategory.Visible = true;
            }

            m_timeFormatPreference = (AndroidX.Preference.ListPreference)FindPreference("TimeFormatPreference");
            if (m_timeFormatPreference != null)
            {
                m_timeFormatPreference.Title = EasyNoteBaseStrings.SettingsViewTimeFormat;
                // Value holds enum names as strings. The stored CSVTimeFormat is turned into its
                // name with ToString, and that name must match one of the entry values in the
                // resource for Entry to resolve.
                m_timeFormatPreference.Value = EasyNoteApp.Current.ApplicationController.ApplicationSettings.CSVTimeFormat.ToString();
                // Entry is the display label paired with the current Value, so the summary shows
                // the readable choice. It is null when the name matches no entry value.
                m_timeFormatPreference.Summary = m_timeFormatPreference.Entry;
                m_timeFormatPreference.PreferenceChange += TimeFormatPreference_PreferenceChange;
                m_timeFormatPreference.Visible = true;
            }

            m_separatorFormatPreference = (AndroidX.Preference.ListPreference)FindPreference("SeparatorFormatPreference");
            if (m_separatorFormatPreference != null)
            {
                m_separatorFormatPreference.Title = EasyNoteBaseStrings.SettingsViewCSVColumnSeparator;
                // This chained assignment sets Value to the separator enum name and gives Summary
                // the same string. As a result, this list shows the enum name, not the Entry label
                // that the time format list shows.
                m_separatorFormatPreference.Summary =                 m_separatorFormatPreference.Value = EasyNoteApp.Current.ApplicationController.ApplicationSettings.CSVSeparatorFormat.ToString();
                m_separatorFormatPreference.PreferenceChange += SeparatorFormatPreference_PreferenceChange;
                m_separatorFormatPreference.Visible = true;
            }

            m_helpCategory = (AndroidX.Preference.PreferenceCategory)FindPreference("HelpCategory");
            if (m_helpCategory != null)
                m_helpCategory.Title = EasyNoteBaseStrings.SettingsViewHelp;

            m_supportPreference = (AndroidX.Preference.Preference)FindPreference("SupportPreference");
            if (m_supportPreference != null)
            {
                m_supportPreference.Title = EasyNoteBaseStrings.MenuItemSupport;
                m_supportPreference.PreferenceClick += SupportPreference_PreferenceClick;
            }

            m_blogPreference = (AndroidX.Preference.Preference)FindPreference("BlogPreference");
            if (m_blogPreference != null)
            {
                m_blogPreference.Title = EasyNoteBaseStrings.MenuItemBlog;
                m_blogPreference.PreferenceClick += BlogPreference_PreferenceClick;
            }

            m_aboutPreference = (AndroidX.Preference.Preference)FindPreference("AboutPreference");
            if (m_aboutPreference != null)
            {
                m_aboutPreference.Title = EasyNoteBaseStrings.MenuItemAbout;
                m_aboutPreference.PreferenceClick += AboutPreference_PreferenceClick;
            }
        }

        public override void OnCreatePreferences(Android.OS.Bundle p0, string p1)
        {
            ;
        }

        public override void OnDestroy()
        {
            // The base teardown runs first, then each wrapper is released. Handlers are removed
            // before Dispose so no event is raised on a disposed wrapper, and the fields are set
            // to null so the handlers' null guards treat them as gone.
            base.OnDestroy();
            if (m_applicationCategory != null)
            {
                m_applicationCategory.Dispose();
                m_applicationCategory = null;
            }
            if (m_versionPreference != null)
            {
                m_versionPreference.Dispose();
                m_versionPreference = null;
            }

            if (m_taggingCategory != null)
            {
                m_taggingCategory.Dispose();
                m_taggingCategory = null;
            }
            if (m_pauseCounterPreference != null)
            {
                m_pauseCounterPreference.PreferenceClick -= PauseCounterPreference_PreferenceClick;
                m_pauseCounterPreference.Dispose();
                m_pauseCounterPreference = null;
            }

            if (m_exportCSVCategory != null)
            {
                m_exportCSVCategory.Dispose();
                m_exportCSVCategory = null;
            }
            if (m_timeFormatPreference != null)
            {
                m_timeFormatPreference.PreferenceChange -= TimeFormatPreference_PreferenceChange;
                m_timeFormatPreference.Dispose();
                m_timeFormatPreference = null;
            }
            if (m_separatorFormatPreference != null)
            {
                m_separatorFormatPreference.PreferenceChange -= SeparatorFormatPreference_PreferenceChange;
                m_separatorFormatPreference.Dispose();
                m_separatorFormatPreference = null;
            }

            if (m_helpCategory != null)
            {
                m_helpCategory.Dispose();
                m_helpCategory = null;
            }
            if (m_supportPreference != null)
            {
                m_supportPreference.PreferenceClick -= SupportPreference_PreferenceClick;
                m_supportPreference.Dispose();
                m_supportPreference = null;
            }
            if (m_blogPreference != null)
            {
                m_blogPreference.PreferenceClick -= BlogPreference_PreferenceClick;
                m_blogPreference.Dispose();
                m_blogPreference = null;
            }
            if (m_aboutPreference != null)
            {
                m_aboutPreference.PreferenceClick -= AboutPreference_PreferenceClick;
                m_aboutPreference.Dispose();
                m_aboutPreference = null;
            }


        }

        #region Events

        /// <summary>
        /// A preference click is delivered after the checkbox has toggled itself, so Checked
        /// already holds the new state, and that state is copied into PauseCounter.
        /// </summary>
        private void PauseCounterPreference_PreferenceClick(object sender, AndroidX.Preference.Preference.PreferenceClickEventArgs e)
        {
            if (m_pauseCounterPreference != null)
                EasyNoteApp.Current.ApplicationController.ApplicationSettings.PauseCounter = m_pauseCounterPreference.Checked;
        }

        private void TimeFormatPreference_PreferenceChange(object sender, AndroidX.Preference.Preference.PreferenceChangeEventArgs e)
        {
            // NewValue is the chosen entry value as a string. Enum.Parse turns it into
            // CSVTimeFormatEnum and throws ArgumentException if it names no member, so the
            // resource's entry values must be exact enum names.
            if (m_timeFormatPreference != null)
            {
                string strVal = e.NewValue.ToString();
                EasyNoteApp.Current.ApplicationController.ApplicationSettings.CSVTimeFormat = (Renmevik.Application.EasyNote.Base.CSVTimeFormatEnum)Enum.Parse(typeof(Renmevik.Application.EasyNote.Base.CSVTimeFormatEnum), strVal);
                // Value is written back from the stored enum's name so the control and the setting
                // agree, and then Summary is refreshed from the Entry label that matches it.
                m_timeFormatPreference.Value = EasyNoteApp.Current.ApplicationController.ApplicationSettings.CSVTimeFormat.ToString();
                m_timeFormatPreference.Summary = m_timeFormatPreference.Entry;
            }
        }

        private void SeparatorFormatPreference_PreferenceChange(object sender, AndroidX.Preference.Preference.PreferenceChangeEventArgs e)
        {
            if (m_separatorFormatPreference != null)
            {
                string strVal = e.NewValue.ToString();
                EasyNoteApp.Current.ApplicationController.ApplicationSettings.CSVSeparatorFormat = (Renmevik.Application.EasyNote.Base.CSVSeparatorFormatEnum)Enum.Parse(typeof(Renmevik.Application.EasyNote.Base.CSVSeparatorFormatEnum), strVal);
                // Only Summary is refreshed here, again with the enum name, which matches how
                // OnCreate fills this list.
                m_separatorFormatPreference.Summary = EasyNoteApp.Current.ApplicationController.ApplicationSettings.CSVSeparatorFormat.ToString();
            }
        }

        private void SupportPreference_PreferenceClick(object sender, AndroidX.Preference.Preference.PreferenceClickEventArgs e)
        {
            // IsStandalone selects which of two feedback pages is opened; both are opened through
            // the controller's OpenURL.
            if (EasyNoteApp.Current.ApplicationController.ApplicationViewModel.ApplicationConfiguration.IsStandalone)
                EasyNoteApp.Current.ApplicationController.OpenURL("http://www.vendor.example/easytag/feedback");
            else
                EasyNoteApp.Current.ApplicationController.OpenURL("http://www.vendor.example/Note/Feedback"); 
        }

        /// <summary>
        /// The Blog and About entries each open one fixed page through OpenURL and read no state.
        /// </summary>
        private void BlogPreference_PreferenceClick(object sender, AndroidX.Preference.Preference.PreferenceClickEventArgs e)
        {
            EasyNoteApp.Current.ApplicationController.OpenURL("http://www.vendor.example/Note/Blog");
        }

        private void AboutPreference_PreferenceClick(object sender, AndroidX.Preference.Preference.PreferenceClickEventArgs e)
        {
            EasyNoteApp.Current.ApplicationController.OpenURL("http://www.vendor.example/Note/Promo");
        }

        #endregion
    }
}

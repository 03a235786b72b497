/*
 * Hosts SettingsFragment in settings_container, with an action-bar up arrow that closes the
 * activity.
 */
using Android.App;
using Android.Media;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Android.OS;
using Android.Views;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Application.EasyNote.Fragments;
using FragmentTransaction = AndroidX.Fragment.App.FragmentTransaction;


namespace Renmevik.Application.EasyNote.Activities
{
    [Activity]
    public class SettingsActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SettingsActivity);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            Title = EasyNoteBaseStrings.MenuItemSettings;

            // The fragment is added only when the container exists and holds no fragment yet.
            // After the activity is re-created, the restored fragment is kept rather than added a
            // second time.
            if (FindViewById(Resource.Id.settings_container) != null)
            {
                var mySettingsFragment = SupportFragmentManager.FindFragmentById(Resource.Id.settings_container);

                if (mySettingsFragment == null)
                {
                    mySettingsFragment = new SettingsFragment();
                    FragmentTransaction trans = SupportFragmentManager.BeginTransaction();
                    trans.Add(Resource.Id.settings_container, mySettingsFragment);
                    trans.Commit();
                }
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Home is the action-bar up arrow. Finishing returns to whichever screen opened this
            // one.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}

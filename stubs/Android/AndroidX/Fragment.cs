// Stands in for AndroidX.Fragment.App.Fragment, DialogFragment, FragmentActivity, FragmentManager and
// FragmentTransaction: a fragment added to a container builds its view into it and follows its host
// activity's lifecycle; a transaction runs when committed.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace AndroidX.Fragment.App
{
	public class Fragment : Java.Lang.Object
	{
		internal int ContainerId { get; set; }
		internal string Tag { get; set; }
		internal bool Created { get; set; }

		public FragmentActivity Activity { get; internal set; }

		public Resources Resources { get { return Activity.Resources; } }

		public View View { get; internal set; }

		public bool HasOptionsMenu { get; set; }

		public bool IsResumed { get; internal set; }

		public virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return null;
		}

		public virtual void OnViewCreated (View view, Bundle savedInstanceState)
		{
		}

		public virtual void OnResume ()
		{
		}

		public virtual void OnPause ()
		{
		}

		public virtual void OnSaveInstanceState (Bundle outState)
		{
		}

		public virtual void OnDestroyView ()
		{
		}

		public virtual void OnDestroy ()
		{
		}

		public virtual void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
		}

		public virtual bool OnOptionsItemSelected (IMenuItem item)
		{
			return false;
		}
	}

	/// <summary>Added to a container, a dialog fragment shows no dialog: Dialog stays null.</summary>
	public class DialogFragment : Fragment
	{
		public Dialog Dialog { get; internal set; }

		public virtual Dialog OnCreateDialog (Bundle savedInstanceState)
		{
			return null;
		}
	}

	public class FragmentActivity : Activity
	{
		public FragmentActivity ()
		{
			SupportFragmentManager = new FragmentManager (this);
		}

		public FragmentManager SupportFragmentManager { get; }

		protected internal override void OnResume ()
		{
			base.OnResume ();
			SupportFragmentManager.MoveAll (f => SupportFragmentManager.Resume (f));
		}

		protected internal override void OnPause ()
		{
			SupportFragmentManager.MoveAll (f => SupportFragmentManager.Pause (f));
			base.OnPause ();
		}

		protected internal override void OnDestroy ()
		{
			SupportFragmentManager.MoveAll (f => SupportFragmentManager.Destroy (f, true));
			base.OnDestroy ();
		}

		internal override void CreateOptionsMenu ()
		{
			base.CreateOptionsMenu ();
			if (OptionsMenu != null)
				SupportFragmentManager.MoveAll (f => {
					if (f.HasOptionsMenu && f.View != null)
						f.OnCreateOptionsMenu (OptionsMenu, MenuInflater);
				});
		}

		internal override bool PerformOptionsItemSelected (IMenuItem item)
		{
			return base.PerformOptionsItemSelected (item)
				|| SupportFragmentManager.Fragments.Any (f => f.HasOptionsMenu && f.View != null && f.OnOptionsItemSelected (item));
		}
	}

	public class FragmentManager : Java.Lang.Object
	{
		readonly FragmentActivity m_host;

		internal FragmentManager (FragmentActivity host)
		{
			m_host = host;
		}

		internal List<Fragment> Fragments { get; } = new List<Fragment> ();

		public Fragment FindFragmentById (int id)
		{
			return Fragments.LastOrDefault (f => f.ContainerId == id);
		}

		public Fragment FindFragmentByTag (string tag)
		{
			return Fragments.LastOrDefault (f => f.Tag == tag);
		}

		public FragmentTransaction BeginTransaction ()
		{
			return new FragmentTransaction (this);
		}

		internal void MoveAll (Action<Fragment> move)
		{
			foreach (var fragment in Fragments.ToArray ())
				move (fragment);
		}

		internal void Add (Fragment fragment, int containerId, string tag)
		{
			fragment.ContainerId = containerId;
			fragment.Tag = tag;
			fragment.Activity = m_host;
			Fragments.Add (fragment);
			if (!fragment.Created) {
				fragment.Created = true;
				// OnCreate always gets a null bundle here, unlike AndroidX, which passes the saved
				// state to a recreated fragment.
				fragment.OnCreate (null);
			}
			CreateView (fragment);
		}

		internal void CreateView (Fragment fragment)
		{
			if (fragment.View != null || fragment.ContainerId == 0)
				return;
			var container = m_host.FindViewById<ViewGroup> (fragment.ContainerId)
				?? throw new InvalidOperationException ("No view found for id 0x" + fragment.ContainerId.ToString ("x") + " for fragment " + fragment.GetType ().Name);
			var view = fragment.OnCreateView (m_host.LayoutInflater, container, null);
			if (view == null)
				return;
			fragment.View = view;
			if (view.Parent == null)
				container.AddView (view);
			fragment.OnViewCreated (view, null);
			if (m_host.State == Activity.LifecycleState.Resumed)
				Resume (fragment);
		}

		internal void Resume (Fragment fragment)
		{
			if (fragment.View == null || fragment.IsResumed)
				return;
			fragment.IsResumed = true;
			fragment.OnResume ();
		}

		internal void Pause (Fragment fragment)
		{
			if (!fragment.IsResumed)
				return;
			fragment.IsResumed = false;
			fragment.OnPause ();
		}

		internal void DestroyView (Fragment fragment)
		{
			Pause (fragment);
			if (fragment.View == null)
				return;
			fragment.OnDestroyView ();
			(fragment.View.Parent as ViewGroup)?.RemoveView (fragment.View);
			fragment.View = null;
		}

		internal void Destroy (Fragment fragment, bool keepInList)
		{
			DestroyView (fragment);
			fragment.OnDestroy ();
			if (!keepInList)
				Fragments.Remove (fragment);
		}
	}

	public class FragmentTransaction : Java.Lang.Object
	{
		readonly FragmentManager m_manager;
		readonly List<Action> m_operations = new List<Action> ();

		internal FragmentTransaction (FragmentManager manager)
		{
			m_manager = manager;
		}

		public FragmentTransaction Add (int containerViewId, Fragment fragment)
		{
			return Add (containerViewId, fragment, null);
		}

		public FragmentTransaction Add (int containerViewId, Fragment fragment, string tag)
		{
			m_operations.Add (() => m_manager.Add (fragment, containerViewId, tag));
			return this;
		}

		public FragmentTransaction Replace (int containerViewId, Fragment fragment, string tag)
		{
			m_operations.Add (() => {
				foreach (var old in m_manager.Fragments.Where (f => f.ContainerId == containerViewId).ToArray ())
					m_manager.Destroy (old, false);
				m_manager.Add (fragment, containerViewId, tag);
			});
			return this;
		}

		public FragmentTransaction Attach (Fragment fragment)
		{
			m_operations.Add (() => m_manager.CreateView (fragment));
			return this;
		}

		public FragmentTransaction Detach (Fragment fragment)
		{
			m_operations.Add (() => m_manager.DestroyView (fragment));
			return this;
		}

		/// <summary>
		/// Every queued operation runs at once, in order, before Commit returns, unlike AndroidX,
		/// where Commit schedules the transaction to run later on the main thread and only
		/// CommitNow runs it at once.
		/// </summary>
		public int Commit ()
		{
			foreach (var operation in m_operations)
				operation ();
			// Transactions are not put on a back stack, so there is no back stack entry id.
			return -1;
		}
	}
}

/*
 * Drives the app's top-level flow. The constructor builds the ApplicationViewModel and sets up the
 * system UI handler, query retries, default document naming and persisted settings. It then queues
 * login, or Resume in standalone mode, on the dispatcher. Login progress comes back through
 * HandleLoginViewModelPropertyChanged, which stores the session's user and automatic login id and
 * resumes, or reopens the login dialog; activation outcomes end in Resume or in a message followed
 * by Logout. Subclasses supply the UI: every Enter mode navigation, LoginDialog, Resume and the
 * factory and relay setup, while the Leave hooks default to doing nothing. CreateCSV writes a
 * document's segments as delimited text, using the separator and time format from the persisted
 * ApplicationSettings.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;

using Android.Util;

using Renmevik.Common;
using Renmevik.Component.ReporterLib;
using Renmevik.Library.Base;
using Renmevik.Model;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;
using Renmevik.Model.WebSession;
using Renmevik.ViewModel;
using Renmevik.ViewModel.Serialization;
using Renmevik.ViewModel.Session;
using Renmevik.ViewModel.Session.Resources;
using Renmevik.Application.EasyNote.Base.Resources;

using Renmevik.Application.EasyNote.Base;


using Renmevik.DCPSecurity.Base;
using System.Threading;

namespace Renmevik.Application.EasyNote.Base
{
	public abstract class ApplicationControllerBase: IApplicationNavigation, IDisposable
	{
		#region Private field members
		/// <summary>
		/// Created in the constructor and released by Dispose; most other members read
		/// configuration and login state through it, so it must exist before they run.
		/// </summary>
		protected ApplicationViewModel m_applicationViewModel;
		protected ISystemUIHandler m_globalSystemUIHandler;
		protected ClientAppInfo m_clientAppInfo;
		/// <summary>
		/// One persister loads ApplicationSettings and, outside standalone mode, LoginSettings, and
		/// starts auto-saving each instance it loads.
		/// </summary>
		protected XmlVersionableSettingsPersister m_persister;
		/// <summary>
		/// Stays null until ReadLoginSettings runs, which does its work only outside standalone
		/// mode.
		/// </summary>
		protected ILoginSettings m_loginSettings;
		protected ApplicationSettings m_applicationSettings;
		#endregion
		
		#region Abstract method implementation
		/// <summary>
		/// Read inside the base constructor to build the ApplicationViewModel, so an override
		/// cannot rely on fields that the derived constructor has not yet assigned.
		/// </summary>
		public abstract string UICulture { get; }

		public abstract void LoginDialog ();

		public abstract void Resume();
		public abstract void EnterNewDocumentMode();
		public abstract void EnterDocumentEditMode(DCPReference documentRef);
		public abstract void EnterNewTemplateMode();
		public abstract void EnterNewDocumentPropertiesMode(DCPReference templateRef);
		public abstract void EnterTaggerMode(TaggingInitParams taggingInitParams);
		public abstract void EnterDocumentMode(TaggingInitParams taggingInitParams, bool initTaggingSession);
		public abstract void EnterSharingMode(IPresenterItemMatch document);
		public abstract void EnterSharingMode(IPresenterItemTaggingTemplate template);
		public abstract void EnterTaggerEditMode(DCPReference templateRef);
		public abstract void EnterTaggingPanelEditMode(DCPReference documentRef);
		public abstract void EnterTaggingToolPropertiesEditorMode(LexiconEntryModeParams parameters);
		public abstract void EnterButtonTemplatePropertiesEditorMode(ButtonGroupEditorParams parameters);
		public abstract void EnterLexiconEntryPickerMode(LexiconEntryModeParams parameters);
		public abstract void EnterButtonTemplatePickerMode(TaggingTemplateParams parameters);
		public abstract void EnterNewLexiconEntryMode(LexiconEntryModeParams parameters);
		public abstract void EnterEventEditorMode(IPresenterItemSegment segment);
		public abstract void EnterMergeLexiconEntriesMode(TaggingTemplateParams parameters);

		protected abstract void InitCommonFactory(object activityContext);
		protected abstract void InitAuthenticationRelay(object context);
		
		#endregion
		
		#region Constructor, destructor
		/// <summary>
		/// Order matters here. InitCommonFactory runs first, and the view model is built before the
		/// helpers that read its PresenterContext and ApplicationConfiguration. The persister
		/// exists before settings are loaded. InitLogin comes last because it only queues work on
		/// the dispatcher, and that work runs after construction finishes.
		/// </summary>
		public ApplicationControllerBase(ClientAppInfo clientAppInfo, ISystemUIHandler systemUIHandler, IPresenterContext localPresenterContext, IPresenterContext remotePresenterContext, object activityContext)
		{
			InitCommonFactory (activityContext);

			m_globalSystemUIHandler = systemUIHandler;
			m_clientAppInfo = clientAppInfo;
			m_applicationViewModel = new ApplicationViewModel(this, UICulture, localPresenterContext, remotePresenterContext);
			
			InitSystemUIHandler(systemUIHandler);
			InitQueryStrategy();
			InstallPresenterItemDefaultNameForApplication();
			InitSettingsPersister(activityContext);
			InitApplicationSettings();
			InitAuthenticationRelay (activityContext);
			
			InitLogin();
		}
		#endregion
		
		#region Dispose Pattern
		/// <summary>
		/// Nulls the field after disposing it, so a repeated call skips the inner Dispose.
		/// </summary>
		public virtual void Dispose()
		{
			if (m_applicationViewModel != null)
			{
				m_applicationViewModel.Dispose();
				m_applicationViewModel = null;
			}
		}
		#endregion
		
		#region Leave methods
		/// <summary>
		/// These Leave hooks and the two methods that follow them are no-op defaults that
		/// subclasses override when their UI needs to react.
		/// </summary>
		public virtual void LeaveNewDocumentMode() { }
		public virtual void LeaveDocumentEditMode() { }
		public virtual void LeaveNewTemplateMode() { }
		public virtual void LeaveNewDocumentPropertiesMode() { }
		public virtual void LeaveTaggerMode() { }
		public virtual void LeaveDocumentMode() { }
		public virtual void LeaveSharingMode() { }
		public virtual void LeaveTaggerEditMode() { }
		public virtual void LeaveTaggingPanelEditMode() { }
		public virtual void LeaveTaggingToolPropertiesEditorMode() { }
		public virtual void LeaveButtonTemplatePropertiesEditorMode() { }
		public virtual void LeaveLexiconEntryPickerMode (bool back) { }
		public virtual void LeaveButtonTemplatePickerMode() { }
		public virtual void LeaveNewLexiconEntryMode() { }
		public virtual void LeaveEventEditorMode() { }
		public virtual void LeaveMergeLexiconEntriesMode() { }
		public virtual void SelectTemplateToMergeLexicon (DCPReference templateRef) { }
		public virtual void DisplayUsername (string username) { }
		
		#endregion
		
		#region Public properties
		public ApplicationSettings ApplicationSettings { get { return m_applicationSettings; } }

		/// <summary>
		/// These three capabilities are fixed to true.
		/// </summary>
		public bool CanEnterNewDocumentMode { get { return true; } }
		public bool CanEnterTaggerMode { get { return true; } }
		public bool CanEnterTaggerEditMode { get { return true; } }
		public ISystemUIHandler GlobalSystemUIHandler { get { return m_globalSystemUIHandler; } }
		public ApplicationViewModel ApplicationViewModel { get { return m_applicationViewModel; } }
		public ClientAppInfo ClientAppInfo { get { return m_clientAppInfo; } }
		public ILoginSettings LoginSettings { get { return m_loginSettings; } }
		#endregion

		#region CSV Export
		/// <summary>
		/// Quotes a CSV field. A value holding a double quote has every quote doubled and is
		/// wrapped, so a"b becomes "a""b". A value holding the separator or a line feed is wrapped
		/// unchanged. value must not be null, because IndexOf would throw.
		/// </summary>
		private string FormatField(string value, string sep)
		{
			if (value.IndexOf('"') >= 0)
			{
				value = string.Format("\"{0}\"", value = value.Replace("\"", "\"\""));
			}
			else if (value.IndexOf(sep) >= 0 ||
					 value.IndexOf('\n') >= 0)
			{
				value = string.Format("\"{0}\"", value);
			}
			return value;
		}

		/// <summary>
		/// Writes a header row, then one row per segment of every scene: name, position, duration,
		/// scene name, one column per distinct keyword category, and the segment colour. The writer
		/// is neither flushed nor closed here.
		/// </summary>
		public void CreateCSV(IPresenterItemMatch document, TextWriter writer)
		{
			string sep = ";";
			// An unknown enum value falls through to default and gets a semicolon, the same as the
			// Semicolon case.
			switch (ApplicationSettings.CSVSeparatorFormat)
			{
			case CSVSeparatorFormatEnum.Tab:
				sep = "\t";
				break;
			case CSVSeparatorFormatEnum.Comma:
				sep = ",";
				break;
			case CSVSeparatorFormatEnum.Semicolon:
			default:
				sep = ";";
				break;
			}


			// Collect KeywordFirst
			HashSet<string> keywordCategories = new HashSet<string>();
			// Each distinct keyword First value across all segments becomes a dynamic column;
			// duplicates collapse in the set, and a null list at any level is skipped.
			if (document.SceneList != null)
			{
				foreach (IPresenterItemScene scene in document.SceneList)
				{
					if (scene.SegmentList != null)
					{
						foreach (IPresenterItemSegment segment in scene.SegmentList)
						{
							if (segment.KeywordList != null)
							{
								foreach (Keyword keyword in segment.KeywordList)
								{
									keywordCategories.Add(keyword.First);
								}
							}
						}
					}
				}
			}

			writer.Write(FormatField(EasyNoteBaseStrings.ExportCsvColumnName, sep));
			writer.Write(sep);

			writer.Write(FormatField(EasyNoteBaseStrings.ExportCsvColumnPosition, sep));
			writer.Write(sep);

			writer.Write(FormatField(EasyNoteBaseStrings.ExportCsvColumnDuration, sep));
			writer.Write(sep);

			writer.Write(FormatField(EasyNoteBaseStrings.ExportCsvColumnScene, sep));

			// The same set is not modified afterwards and is enumerated again for each row, so the
			// data cells line up with these header columns.
			foreach (string keyFirst in keywordCategories)
			{
				writer.Write(sep);
				writer.Write(FormatField(keyFirst, sep));
			}

			writer.Write(sep);
			// The last header is the ColorTag type name, which matches the colour value written at
			// the end of each row.
			writer.Write(FormatField(typeof(ColorTag).Name, sep));

			writer.Write(writer.NewLine);

			if (document.SceneList != null)
			{
				// File time zero marks the date as not yet set; the first scene's CreatedDate
				// replaces it, so positions are measured from that scene.
				DateTime firstSceneCreatedDate = DateTime.FromFileTime(0);

				foreach (IPresenterItemScene scene in document.SceneList)
				{
					if (firstSceneCreatedDate == DateTime.FromFileTime(0))
					{
						// First time. firstSceneCreatedDate is too old
						firstSceneCreatedDate = scene.CreatedDate;
					}

					if (scene.SegmentList != null)
					{
						// Offset of this scene from the first one. A scene created 90 s after the
						// first gives 900,000,000 ticks, so a segment with CueIn at 5 s is written
						// at 95 s.
						long sceneOffsetTicks = (scene.CreatedDate - firstSceneCreatedDate).Ticks;
						foreach (IPresenterItemSegment segment in scene.SegmentList)
						{
							writer.Write(FormatField(segment.Name, sep));
							writer.Write(sep);

							WriteTime(writer, sep, segment.CueIn + sceneOffsetTicks);
							writer.Write(sep);
							// Duration is CueOut minus CueIn, in the same tick units.
							WriteTime(writer, sep, segment.CueOut - segment.CueIn);
							writer.Write(sep);
							writer.Write(FormatField(scene.Name ?? string.Empty, sep));

							if (segment.KeywordList != null)
							{
								foreach (string keyFirst in keywordCategories)
								{
									// All Second values of this segment under the category are
									// joined with ';'. Values A and B give A;B, which FormatField
									// wraps in quotes when the separator is also ';'. A category
									// absent from the segment yields an empty cell.
									StringBuilder secondBuilder = new StringBuilder();
									foreach (Keyword keyword in segment.KeywordList)
									{
										if (keyword.First == keyFirst)
										{
											if (secondBuilder.Length > 0)
											{
												secondBuilder.Append(';');
											}

											secondBuilder.Append(keyword.Second);
										}
									}

									writer.Write(sep);
									writer.Write(FormatField(secondBuilder.ToString(), sep));
								}
							}
							else
							{
								// Without a keyword list, one bare separator per category keeps
								// the column count equal to the header.
								foreach (string keyFirst in keywordCategories)
								{
									writer.Write(sep);
								}
							}

							// Write colorTag
							writer.Write(sep);
							// The colour is written through ToString without FormatField, so it is
							// never quoted.
							writer.Write(segment.Color.ToString());

							writer.Write(writer.NewLine);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes one time cell in the configured format. A format that matches none of the
		/// branches writes nothing, which leaves an empty cell between separators.
		/// </summary>
		private void WriteTime(TextWriter writer, string sep, long ticks)
		{
			if (ApplicationSettings.CSVTimeFormat == CSVTimeFormatEnum.Milliseconds)
			{
				// TimeSpan.TicksPerMillisecond is 10,000, so 12,345,678 ticks give 1234.5678 ms,
				// which rounds to 1235. Math.Round with no mode rounds exact halves to even.
				double ms = ticks / (double)TimeSpan.TicksPerMillisecond;
				long roundedMs = (long)System.Math.Round(ms, 0);

				writer.Write(FormatField(roundedMs.ToString(), sep));
			}
			else if (ApplicationSettings.CSVTimeFormat == CSVTimeFormatEnum.HourMinuteSecondsMilliseconds)
			{
				// hh is the hours component only, so the whole days of a span longer than 24 hours
				// do not appear.
				writer.Write(FormatField(TimeSpan.FromTicks(ticks).ToString("hh\\:mm\\:ss\\.fff"), sep));
			}
			else if (ApplicationSettings.CSVTimeFormat == CSVTimeFormatEnum.MinuteSecondsMilliseconds)
			{
				// mm is the minutes component only, so hours are dropped: 1 h 2 min 3.5 s prints
				// as 02:03.500.
				writer.Write(FormatField(TimeSpan.FromTicks(ticks).ToString("mm\\:ss\\.fff"), sep));
			}
			else if (ApplicationSettings.CSVTimeFormat == CSVTimeFormatEnum.MinuteSeconds)
			{
				// The same minutes rule applies without fractions; the seconds component is shown
				// whole, not rounded.
				writer.Write(FormatField(TimeSpan.FromTicks(ticks).ToString("mm\\:ss"), sep));
			}
		}
		#endregion
		
		#region Implementation of methods
		/// <summary>
		/// The factory uses the setter to give a new match a name built from its CreatedDate. It
		/// uses the checker to tell whether a match still carries exactly that generated name.
		/// </summary>
		private void InstallPresenterItemDefaultNameForApplication()
		{
			m_applicationViewModel.PresenterContext.GlobalCacheManager.PresenterItemFactory.DefaultNameSetterForPIMatch = delegate(IPresenterItemMatch piMatch)
			{
				return DataFormatter.FormatNameBasedOnDateTime(piMatch.CreatedDate);
			};

			m_applicationViewModel.PresenterContext.GlobalCacheManager.PresenterItemFactory.DefaultNameCheckerForPIMatch = delegate(IPresenterItemMatch piMatch)
			{
				return piMatch.Name == DataFormatter.FormatNameBasedOnDateTime(piMatch.CreatedDate);
			};
		}
		
		/// <summary>
		/// Turns off server-side error logging, points the handler at the view model's presenter
		/// context, and publishes it as the static handler shared by ViewModelBase, so
		/// m_applicationViewModel must already be built.
		/// </summary>
		private void InitSystemUIHandler(ISystemUIHandler systemUIHandler)
		{
			ISystemUIHandler handler = systemUIHandler;
			handler.ServerErrorHandler.LogErrorOnServer = false;
			handler.ServerErrorHandler.ErrorServerReporter = null;
			handler.Context = m_applicationViewModel.PresenterContext;
			ViewModelBase.SystemUIHandlerStatic = handler;
		}

		private void InitQueryStrategy()
		{
			// Outside standalone mode only: the shared retry singleton retries on timeout, network
			// error and invalid token after asking the user, and it reports and logs through the
			// global handler.
			if (!m_applicationViewModel.ApplicationConfiguration.IsStandalone)
			{
				QueryRetryStrategy.Instance.DoRetryOnTimeout = true;
				QueryRetryStrategy.Instance.DoRetryOnNetworkError = true;
				QueryRetryStrategy.Instance.DoRetryOnInvalidToken = true;
				QueryRetryStrategy.Instance.AskUserBeforeRetry = true;
				QueryRetryStrategy.Instance.ErrorReporter = m_globalSystemUIHandler;
				QueryRetryStrategy.Instance.ComponentLogger = m_globalSystemUIHandler;
			}
		}
		

		/// <summary>
		/// Subscribes to login changes before queueing ProcessLogin, so state changes made by that
		/// queued work reach the handler. Standalone mode skips login and queues Resume instead.
		/// </summary>
		private void InitLogin()
		{
			if (!m_applicationViewModel.ApplicationConfiguration.IsStandalone)
			{
				m_applicationViewModel.LoginViewModel.PropertyChanged += HandleLoginViewModelPropertyChanged;
				m_applicationViewModel.LoginViewModel.ClientAppInfo = m_clientAppInfo;

				bool networkAvailable = NetworkInformation.Instance.IsNetworkAvailable;
				ExtendedDispatcher.Dispatcher.BeginInvoke(delegate {
					ProcessLogin ();
				});
			}
			else
			{
				ExtendedDispatcher.Dispatcher.BeginInvoke(delegate {
					Resume ();
				});
			}
		}

		/// <summary>
		/// A signed-in user has the password cleared and the view model's Logout called; if that
		/// flips IsUserLoggedIn, the handler below clears the stored ids and opens the dialog.
		/// Otherwise the user name and automatic login id are cleared, and the dialog is shown
		/// here.
		/// </summary>
		public virtual void Logout ()
		{
			if (!m_applicationViewModel.ApplicationConfiguration.IsStandalone)
			{
				if (m_applicationViewModel.LoginViewModel.IsUserLoggedIn)
				{
					m_applicationViewModel.LoginViewModel.Password = string.Empty;
					// Logout calls reset into its body which synches the login settings
					m_applicationViewModel.LoginViewModel.Logout ();
				}
				else
				{
					m_applicationViewModel.LoginViewModel.UserName = null;
					m_applicationViewModel.LoginViewModel.AutomaticLoginId = null;
					LoginDialog ();
				}
			}
		}

		/// <summary>
		/// Reacts only to IsUserLoggedIn and HasLoginFailed; every other property change is
		/// ignored.
		/// </summary>
		private void HandleLoginViewModelPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (BindableObject.IsProperty(sender, e, "IsUserLoggedIn"))
			{
				ILoginSettings loginSettings = m_applicationViewModel.LoginViewModel.LoginSettings;
				if (m_applicationViewModel.LoginViewModel.IsUserLoggedIn)
				{
					// The session's user and automatic login id are kept, so the next start signs
					// in on its own.
					ISessionManager session = m_applicationViewModel.RemotePresenterContext.SessionManager;
					m_applicationViewModel.LoginViewModel.UserName = session.UserName;
					loginSettings.Username = session.UserName;
					loginSettings.AutomaticLoginId = session.AutomaticLoginId;
					DisplayUsername (m_applicationViewModel.LoginViewModel.UserName);

					// If credentials are in the clear, we can proceed
					if (!string.IsNullOrEmpty (m_applicationViewModel.LoginViewModel.LoginSettings.Username)) 
					{
						Resume ();
					}
				}
				else
				{
					// Signed out: the next sign-in goes through the relay page again.
					m_applicationViewModel.LoginViewModel.AutomaticLoginId = null;
					loginSettings.Username = null;
					loginSettings.AutomaticLoginId = null;
					// We don't care if it's an exit operation, standard login is not bypassed during app execution (unlike PT).
					// Call login dialog
					LoginDialog ();
				}
			}
			else if(BindableObject.IsProperty(sender, e, "HasLoginFailed"))
			{
				// Each failed attempt reopens the login dialog.
				if (m_applicationViewModel.LoginViewModel.HasLoginFailed)
				{
					LoginDialog ();
				}
			}
		}

		private void InitSettingsPersister(object activityContext)
		{
			m_persister = new XmlVersionableSettingsPersister ();
			// The logger is the global handler, so this must run after that field is assigned.
			m_persister.Logger = m_globalSystemUIHandler;
		}
		
		private void InitApplicationSettings()
		{
			// LoadSettings returns object, which is cast here; auto-save then tracks the same
			// instance that the ApplicationSettings property exposes.
			m_applicationSettings = (ApplicationSettings) m_persister.LoadSettings (typeof (ApplicationSettings));

			m_persister.StartAutoSaveSettings(m_applicationSettings);
		}
		#endregion
		
		/// <summary>
		/// Loads the stored login settings, keeps them auto-saved, and seeds the login view model's
		/// user name and automatic login id from them. In standalone mode it does nothing.
		/// </summary>
		public virtual void ReadLoginSettings()
		{
			if (!m_applicationViewModel.ApplicationConfiguration.IsStandalone)
			{
				m_loginSettings = (LoginSettings)m_persister.LoadSettings (typeof(LoginSettings));
				m_persister.StartAutoSaveSettings(m_loginSettings);
				m_applicationViewModel.LoginViewModel.LoginSettings = m_loginSettings;
				m_applicationViewModel.LoginViewModel.UserName = m_loginSettings.Username;
				m_applicationViewModel.LoginViewModel.AutomaticLoginId = m_loginSettings.AutomaticLoginId;
			}
		}

		/// <summary>
		/// The body is queued on the dispatcher once more, so when it comes from InitLogin it runs
		/// two dispatcher turns after construction. Online with a stored automatic login id, it
		/// tries automatic login, and the result arrives through
		/// HandleLoginViewModelPropertyChanged. Offline with a stored user name, it resumes without
		/// signing in. Every other case opens the login dialog.
		/// </summary>
		public virtual void ProcessLogin()
		{
			if (!m_applicationViewModel.ApplicationConfiguration.IsStandalone)
			{
				ExtendedDispatcher.Dispatcher.BeginInvoke(delegate {
					// Load login setting
					ReadLoginSettings ();

					bool networkAvailable = NetworkInformation.Instance.IsNetworkAvailable;
					if (networkAvailable)
					{
						if (!string.IsNullOrEmpty (m_applicationViewModel.LoginViewModel.LoginSettings.AutomaticLoginId))
						{
							m_applicationViewModel.LoginViewModel.TryAutomaticLogin(true);
						}
						else
						{
							// Call login dialog
							LoginDialog ();
						}
					}
					else
					{
						// Compare autologin with setting file and resume with no network
						if (!string.IsNullOrEmpty (m_applicationViewModel.LoginViewModel.LoginSettings.Username))
						{
							Resume ();
						}
						else
						{
							// Call login dialog
							LoginDialog ();
						}
					}
				});
			}
		}

		/// <summary>
		/// Success resumes. Each listed failure shows its own message and logs out once confirmed,
		/// while any other status shows nothing and leaves the session as it is.
		/// </summary>
		protected virtual void HandleActivationFinished (object sender, CreateActivationOperationStatusEnum status)
		{
			if (status == CreateActivationOperationStatusEnum.cacsSuccess)
			{
				Resume ();
			}
			else
			{
				// In our case, we want to close the CommonApp. However, this requires to be called outside this callback frame, leaving the time
				// for the shell to properly close and remove/ de-alloc the activation view model. Otherwise, ActivationViewModel::IsClosedExtracted() might
				// assert that AC is already closed while it is not.
				Thread thread = new Thread (new ThreadStart (() =>
				{
					switch (status)
					{
					case CreateActivationOperationStatusEnum.cacsAccountActivationQuotaOvershot:
						GlobalSystemUIHandler.LocalShellHandler.Confirm (
							null, 
							SessionCommonViewModelStrings.IDS_SIGNIN_ACTIVATIONQUOTAREACHED,
							SessionCommonViewModelStrings.IDS_OK,
							null, 
							(ok)=> { Logout (); });
						break;
					
					case CreateActivationOperationStatusEnum.cacsClockSetForwardTimeError:
						GlobalSystemUIHandler.LocalShellHandler.Confirm(
							null, 
							SessionCommonViewModelStrings.IDS_SIGNIN_CLOCKMISMATCH,
							SessionCommonViewModelStrings.IDS_OK,
							null, 
							(ok)=> { Logout (); });
						break;
					
					case CreateActivationOperationStatusEnum.cacsDistributorExpirationLimitError:
						GlobalSystemUIHandler.LocalShellHandler.Confirm(
							null, 
							SessionCommonViewModelStrings.IDS_SIGNIN_SUBSCRIPTIONEXPIRED,
							SessionCommonViewModelStrings.IDS_OK,
							null, 
							(ok)=> { Logout (); });
						break;
					
					case CreateActivationOperationStatusEnum.cacsDistributorLicenseQuotaError:
						GlobalSystemUIHandler.LocalShellHandler.Confirm(
							null, 
							SessionCommonViewModelStrings.IDS_SIGNIN_LICENSEMISSING,
							SessionCommonViewModelStrings.IDS_OK,
							null, 
							(ok)=> { Logout (); });
						break;
					
					case CreateActivationOperationStatusEnum.cacsDistributorProductExpirationError:
						GlobalSystemUIHandler.LocalShellHandler.Confirm(
							null, 
							SessionCommonViewModelStrings.IDS_SIGNIN_PRODUCTNOTALLOWED,
							SessionCommonViewModelStrings.IDS_OK,
							null, 
							(ok)=> { Logout (); });
						break;
					
					case CreateActivationOperationStatusEnum.cacsDistributorTrialQuotaError:
						GlobalSystemUIHandler.LocalShellHandler.Confirm(
							null, 
							SessionCommonViewModelStrings.IDS_SIGNIN_TRIALQUOTAREACHED,
							SessionCommonViewModelStrings.IDS_OK,
							null, 
							(ok)=> { Logout (); });
						break;
					}	
				}));

				thread.Start();
			}
		}

		protected virtual void HandleActivationFailed (object sender, EventArgs args)
		{
			// Logs out directly, without the message shown by HandleActivationFinished.
			Logout ();
		}
	}
}

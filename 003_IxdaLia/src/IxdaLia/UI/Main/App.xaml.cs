/*
 * Runs the WPF application for a single process: a named mutex detects a second copy, which hands
 * focus to the first and shuts down. The first copy sets up logging, initialization, firewall
 * rules, language resources, the tray icon, the main window and a detector listener, then
 * subscribes to sync and settings events whose handlers marshal onto the UI thread. A watcher on
 * the temp folder creates one watcher per logical drive; when a drive watcher sees a matching file
 * while DragData is non-null, it raises TargetPathEvent with the folder and full path.
 * ClearFileWatchers disposes those drive watchers and deletes the reported file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;
using IxdaLia.Communicator.Data;
using IxdaLia.Core;
using IxdaLia.Core.Common;
using IxdaLia.Core.Enum;
using IxdaLia.DataContract;
using IxdaLia.DataContract.CommonUtils;
using IxdaLia.Framework.Network;
using IxdaLia.Infrastructure;
using IxdaLia.SettingView;
using IxdaLia.Sync.Dialog;
using IxdaLia.UICommon;
using System.Runtime.InteropServices;
using Microsoft.HockeyApp;
using GalaSoft.MvvmLight.Threading;
using IxdaLia.Infrastructure.Security;
using IxdaLia.Core.Message;
using GalaSoft.MvvmLight.Messaging;
using QueueingTask.SDK;
using IxdaLia.DataContract.Event;
using IxdaLia.DataContract.Event.UserTask;
using System.Globalization;
using IxdaLia.UICommon.Extension;
using System.Windows.Controls;
using IxdaLia.FileSync;
using IxdaLia.Download;
using IxdaLia.UICommon.Message;
using Win32.Module;
using Interop.Bonjour;
using System.Collections.Generic;
using IxdaLia.Picture;
using IxdaLia.Video;
using IxdaLia.Audio;
using System.Collections.Concurrent;

namespace IxdaLia.UI.Main
{
	public partial class App : System.Windows.Application
	{
		/// <summary>
		/// OnDriveFileCreated forwards a created file only while this is non-null, and resets it to
		/// null after each event it handles without error, so one non-null value is consumed by at
		/// most one file creation.
		/// </summary>
		internal static object DragData;

		private static FileSystemWatcher tempFolderWatcher;

		/// <summary>
		/// Null until CreateFileWatchers fills it; keys are a fixed prefix plus a 0-based index,
		/// and ClearFileWatchers rebuilds those same keys to find each watcher.
		/// </summary>
		public static Hashtable watchers;

		/// <summary>
		/// Mirrors every delegate added through TargetPathEvent so RemoveAllEvents can detach them
		/// one by one.
		/// </summary>
		private static ArrayList targetPathHandlers;

		private static event Action<string, string> TargetPathChanged;

		private ISFPhoneContext currSFPhoneContext;

		public static bool RunAfterInstallation;

		public static bool RunIdeaPillsDefault;

		private static NotifyIcon notifyIcon;

		/// <summary>
		/// Full path of the last file reported through TargetPathChanged; ClearFileWatchers deletes
		/// that file and resets this to null.
		/// </summary>
		private static string createdFilePath;

		private System.Timers.Timer updateTimer;

		/// <summary>
		/// Requests initial ownership; the constructor's zero-timeout WaitOne then succeeds only in
		/// the process that holds the mutex.
		/// </summary>
		private readonly Mutex singleInstanceMutex = new Mutex(true, ProtectedStrings.Get(10504));

		private bool isSecondInstance;

		[DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("User32.dll", EntryPoint = "ShowWindow")]
		private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		/// <summary>
		/// Returns true only when the registry subkey exists and its value, converted to int, is at
		/// least 378758. A missing key gives false, and a missing value converts from null to 0,
		/// which also gives false.
		/// </summary>
		public static bool CheckDotNet451Installed()
		{
			using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(ProtectedStrings.Get(10380)))
			{
				if (key == null)
				{
					return false;
				}
				if (Convert.ToInt32(key.GetValue(ProtectedStrings.Get(10486))) >= 378758)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The custom accessors keep targetPathHandlers in step with the private event. Subscribing
		/// one delegate twice adds it twice to both, and each remove takes off one copy.
		/// </summary>
		public static event Action<string, string> TargetPathEvent
		{
			add
			{
				TargetPathChanged += value;
				targetPathHandlers.Add(value);
			}
			remove
			{
				TargetPathChanged -= value;
				targetPathHandlers.Remove(value);
			}
		}

		public static void RemoveAllEvents()
		{
			foreach (object handler in targetPathHandlers)
			{
				TargetPathChanged -= (Action<string, string>)handler;
			}
			targetPathHandlers.Clear();
		}

		public ISFPhoneContext CurrSFPhoneContext
		{
			get
			{
				return currSFPhoneContext;
			}
			set
			{
				currSFPhoneContext = value;
			}
		}

		/// <summary>
		/// Runs before any instance is built, so targetPathHandlers exists before the first
		/// TargetPathEvent subscription.
		/// </summary>
		static App()
		{
			watchers = null;
			targetPathHandlers = new ArrayList();
			RunAfterInstallation = false;
			RunIdeaPillsDefault = false;
			createdFilePath = null;
			DispatcherHelper.Initialize();
		}

		public App()
		{
			// A failed zero-timeout wait means another process holds the mutex, so this one
			// activates that process and shuts down; OnStartup then returns at once because
			// isSecondInstance is set.
			if (!singleInstanceMutex.WaitOne(TimeSpan.Zero))
			{
				isSecondInstance = true;
				ActivateExistingInstance();
				Shutdown();
			}
			DispatcherUnhandledException += OnDispatcherUnhandledException;
			AppDomain.CurrentDomain.UnhandledException += OnDomainUnhandledException;
			// Reading TempFolderWatcher creates and starts the temp folder watcher on first
			// access.
			TempFolderWatcher.Created += OnTempFileCreated;
		}

		/// <summary>
		/// Acts only when exactly one other process has the same name; with none or several it does
		/// nothing. A process with a main window is shown with command 1 (SW_SHOWNORMAL) and
		/// brought forward; otherwise code 1904 and its id are posted through PostMsgToDetector.
		/// </summary>
		private void ActivateExistingInstance()
		{
			Process currentProcess = Process.GetCurrentProcess();
			List<Process> processes = new List<Process>(Process.GetProcessesByName(currentProcess.ProcessName));
			List<Process> others = processes.FindAll(p => string.Equals(p.ProcessName, currentProcess.ProcessName, StringComparison.InvariantCultureIgnoreCase) && p.Id != currentProcess.Id);
			if (others.Count == 1)
			{
				if (others[0].MainWindowHandle != IntPtr.Zero)
				{
					ShowWindow(others[0].MainWindowHandle, 1);
					SetForegroundWindow(others[0].MainWindowHandle);
					return;
				}
				IxdaLia.DataContract.Common.Microsoft32.PostMsgToDetector(1904, others[0].Id, 0);
			}
		}

		private static void OnTempFileCreated(object sender, FileSystemEventArgs e)
		{
			try
			{
				// CreateFileWatchers does nothing once watchers is set, so repeated temp files do
				// not add more watchers.
				CreateFileWatchers();
			}
			catch (Exception ex)
			{
				ExceptionHelper.ShowExceptionDialog(ProtectedStrings.Get(10534), ex);
			}
		}

		/// <summary>
		/// Builds every watcher in a local table and assigns it to watchers only after the loop, so
		/// an exception leaves watchers null and a later temp-file event tries again.
		/// </summary>
		public static void CreateFileWatchers()
		{
			try
			{
				if (watchers == null)
				{
					int index = 0;
					Hashtable table = new Hashtable();
					FileSystemWatcher watcher;
					foreach (string drive in Directory.GetLogicalDrives())
					{
						// GetLogicalDrives can list drives that are not ready, such as an empty
						// optical drive, and Directory.Exists skips those.
						if (Directory.Exists(drive))
						{
							watcher = new FileSystemWatcher();
							watcher.Filter = string.Format(ProtectedStrings.Get(10572), ProtectedStrings.Get(10592));
							watcher.NotifyFilter = NotifyFilters.FileName;
							watcher.Created += OnDriveFileCreated;
							watcher.IncludeSubdirectories = true;
							watcher.Path = drive;
							watcher.EnableRaisingEvents = true;
							// The index advances only for drives that get a watcher, so keys run
							// from 0 without gaps, as ClearFileWatchers' loop expects.
							table.Add(ProtectedStrings.Get(10662) + index.ToString(), watcher);
							index++;
						}
					}
					watchers = table;
					table = null;
				}
			}
			catch (Exception ex)
			{
				MsgBox.ShowMsg(ex.Message, ProtectedStrings.Get(10690));
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread raised by a drive watcher, and sleeps one second before
		/// reading DragData.
		/// </summary>
		private static void OnDriveFileCreated(object sender, FileSystemEventArgs e)
		{
			try
			{
				Thread.Sleep(1000);
				if (e.FullPath.Trim() != string.Empty && DragData != null)
				{
					createdFilePath = e.FullPath;
					// Everything before the last backslash: D:\work\a.ext gives D:\work, while a
					// file at a drive root, D:\a.ext, gives D: with no trailing slash.
					string targetDir = e.FullPath.Substring(0, e.FullPath.LastIndexOf('\\'));
					if (TargetPathChanged != null)
					{
						TargetPathChanged(targetDir, e.FullPath);
					}
				}
				DragData = null;
			}
			catch (Exception ex)
			{
				ExceptionHelper.ShowExceptionDialog(ProtectedStrings.Get(10534), ex);
			}
		}

		public static void ClearFileWatchers()
		{
			try
			{
				// Disposes each watcher by the same prefix-plus-index key used when building, then
				// drops the table so a later CreateFileWatchers call builds a new one.
				if (watchers != null && watchers.Count > 0)
				{
					for (int i = 0; i < watchers.Count; i++)
					{
						((FileSystemWatcher)watchers[ProtectedStrings.Get(10662) + i.ToString()]).Dispose();
					}
					watchers.Clear();
					watchers = null;
				}
				if (createdFilePath != null && File.Exists(createdFilePath))
				{
					File.Delete(createdFilePath);
				}
				createdFilePath = null;
			}
			catch (Exception ex)
			{
				ExceptionHelper.ShowExceptionDialog(ProtectedStrings.Get(10534), ex);
			}
		}

		/// <summary>
		/// Created once and shared. It watches only the temp folder itself, not its subfolders, for
		/// new file names that match the same filter as the drive watchers.
		/// </summary>
		private FileSystemWatcher TempFolderWatcher
		{
			get
			{
				if (tempFolderWatcher == null)
				{
					tempFolderWatcher = new FileSystemWatcher();
					tempFolderWatcher.Path = System.IO.Path.GetTempPath();
					tempFolderWatcher.Filter = string.Format(ProtectedStrings.Get(10572), ProtectedStrings.Get(10592));
					tempFolderWatcher.NotifyFilter = NotifyFilters.FileName;
					tempFolderWatcher.IncludeSubdirectories = false;
					tempFolderWatcher.EnableRaisingEvents = true;
				}
				return tempFolderWatcher;
			}
		}

		private void OnDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			// ExceptionObject may not be an Exception, in which case null is passed on; this event
			// cannot keep the process from ending.
			ShowUnhandledException(e.ExceptionObject as Exception);
		}

		private void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
		{
			// Marking the exception handled keeps a UI-thread exception from ending the
			// application after the dialog.
			e.Handled = true;
			ShowUnhandledException(e.Exception);
		}

		private void ShowUnhandledException(Exception ex)
		{
			ExceptionHelper.ShowExceptionDialog(ProtectedStrings.Get(10742), ex);
		}

		/// <summary>
		/// Because this is async void, everything up to the HockeyApp await runs on the UI thread
		/// during startup; only crash sending continues after it. The log file name is set first so
		/// that later messages go to that file.
		/// </summary>
		protected override async void OnStartup(StartupEventArgs e)
		{
			if (isSecondInstance)
			{
				return;
			}
			Log.SetLogFileName(ProtectedStrings.Get(34370));
			DataMigrationHelper.InitRootPath();
			try
			{
				StartupInitializer initializer = new StartupInitializer();
				initializer.Initialize();
			}
			catch (Exception ex)
			{
				// An initialization failure is only logged, and startup continues.
				Log.Message(ProtectedStrings.Get(34408) + ex.ToString());
			}
			if (e.Args.Length == 0)
			{
				Log.Message(ProtectedStrings.Get(34468));
			}
			base.OnStartup(e);
			// Only the first argument is compared with the two known switches; any other value is
			// ignored.
			if (e.Args != null && e.Args.Length != 0)
			{
				string arg = e.Args[0];
				if (arg == ProtectedStrings.Get(34510))
				{
					RunAfterInstallation = true;
					Log.Message(ProtectedStrings.Get(34554));
				}
				else if (arg == ProtectedStrings.Get(34634))
				{
					RunIdeaPillsDefault = true;
				}
			}
			// Runs before the Resources lookups below, so the tray text and message boxes use the
			// current culture's dictionary when one loads.
			LoadLanguageResources();
			try
			{
				string appPath = Utils.GetAppDir() + ProtectedStrings.Get(34656);
				NetFwManger.NetFwAddApps(ProtectedStrings.Get(34688), appPath);
				if (!NetFwManger.NetFwAllowApps(ProtectedStrings.Get(34688), appPath))
				{
					SFMessageBox.Show(System.Windows.Application.Current.MainWindow, System.Windows.Application.Current.Resources[ProtectedStrings.Get(34712)] as string, System.Windows.Application.Current.Resources[ProtectedStrings.Get(1998)] as string, false);
				}
			}
			catch (Exception ex)
			{
				Log.Message(ProtectedStrings.Get(34752) + ex.ToString());
			}
			notifyIcon = new NotifyIcon();
			notifyIcon.Click += OnNotifyIconClick;
			notifyIcon.Icon = IxdaLia.Properties.Resources.sficon_net_512;
			notifyIcon.Visible = true;
			notifyIcon.Text = System.Windows.Application.Current.Resources[ProtectedStrings.Get(4484)] as string;
			InitTrayMenu();
			string versionInfo = string.Empty;
			try
			{
				versionInfo = System.Windows.Application.Current.Resources[ProtectedStrings.Get(34816)] as string;
			}
			catch (Exception)
			{
			}
			Log.Message(ProtectedStrings.Get(34834));
			Log.Message(ProtectedStrings.Get(35060) + versionInfo);
			LogInstallInfo();
			DetectorMessageListener listener = new DetectorMessageListener();
			// MainWindow is set before the listener starts, since ShowMainWindowFromDetector does
			// nothing while MainWindow is null.
			MainWindow = new NewMainWindow();
			listener.SetShowWindowAction(new Action(ShowMainWindowFromDetector));
			Log.Message(ProtectedStrings.Get(35086));
			listener.Start();
			RegisterFirstPhoneConnected();
			RegisterOpenSyncSetting();
			RegisterNoEnoughSpaceForSync();
			RegisterSyncBreakByPhoneDisconnected();
			RegisterOpenSetting();
			RecycleBinScheduler.StartScheduler();
			// When the debug setting is true, the automatic update check is skipped.
			if (!IsDebugMode())
			{
				RunCheckUpdateAfterStarted();
			}
			if (IxdaLia.Infrastructure.ConfigSettings.SFConfigAccessor.IsUserExperience())
			{
				Log.Message(ProtectedStrings.Get(35138));
				HockeyClient.Current.Configure("YOUR_HOCKEYAPP_APP_ID");
				await HockeyClient.Current.SendCrashesAsync(true);
			}
		}

		private void InitTrayMenu()
		{
			notifyIcon.ContextMenuStrip = new ContextMenuStrip();
			// Menu items appear in the order they are added, and each label is read from
			// application resources.
			notifyIcon.ContextMenuStrip.Items.Add(System.Windows.Application.Current.Resources[ProtectedStrings.Get(10776)] as string).Click += (sender, args) => Setting();
			notifyIcon.ContextMenuStrip.Items.Add(System.Windows.Application.Current.Resources[ProtectedStrings.Get(10794)] as string).Click += (sender, args) => FeedbackApplication();
			notifyIcon.ContextMenuStrip.Items.Add(System.Windows.Application.Current.Resources[ProtectedStrings.Get(10814)] as string).Click += (sender, args) => CheckForUpdate();
			notifyIcon.ContextMenuStrip.Items.Add(System.Windows.Application.Current.Resources[ProtectedStrings.Get(10852)] as string).Click += (sender, args) => OpenAbout();
			notifyIcon.ContextMenuStrip.Items.Add(System.Windows.Application.Current.Resources[ProtectedStrings.Get(10866)] as string).Click += (sender, args) => ExitApplication();
		}

		internal void ShowMainWindow()
		{
			MainWindow.WindowState = System.Windows.WindowState.Normal;
			MainWindow.Activate();
		}

		/// <summary>
		/// Opens the online help in the default browser.
		/// </summary>
		internal static void OpenHelpUrl()
		{
			Process.Start(new ProcessStartInfo("https://support.example/help"));
		}

		public void FeedbackApplication()
		{
			SettingViewController.Ins.FeedbackApplication();
		}

		private void Setting()
		{
			SettingViewController.Ins.Open();
		}

		/// <summary>
		/// Stops scanning, file operations and phone connections, posts code 1903 with this process
		/// id to the detector, kills the named process, closes the main window and removes the tray
		/// icon. Environment.Exit is then started on a pool thread rather than called here.
		/// </summary>
		internal static void ExitApplication()
		{
			IxdaLia.UIDetector.SFUIDetector.Ins.StopScanService();
			DataSource.Current.StopFileOperation();
			IxdaLia.SFCommunicator.RemoteInterface.Ins.CloseAllPhoneConnections();
			IxdaLia.DataContract.Common.Microsoft32.PostMsgToDetector(1903, Process.GetCurrentProcess().Id, 0);
			KillProcess(ProtectedStrings.Get(10878));
			System.Windows.Application.Current.MainWindow.Close();
			notifyIcon.Visible = false;
			notifyIcon.Dispose();
			notifyIcon = null;
			Task.Run(() => Environment.Exit(0));
		}

		/// <summary>
		/// Any error while listing or killing is swallowed; it also ends the loop, so the remaining
		/// processes are not killed.
		/// </summary>
		internal static void KillProcess(string processName)
		{
			try
			{
				Process[] processes = Process.GetProcessesByName(processName);
				if (processes != null && processes.Length != 0)
				{
					foreach (Process process in processes)
					{
						process.Kill();
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void OpenAbout()
		{
			SettingViewController.Ins.OpenSettingAndAbout();
		}

		private void CheckForUpdate()
		{
			SettingViewController.Ins.RunIxdaLiaUpdate(false);
		}

		/// <summary>
		/// Any error, such as an unreadable file, is ignored and nothing is logged.
		/// </summary>
		private void LogInstallInfo()
		{
			try
			{
				if (File.Exists(ProtectedStrings.Get(10900)))
				{
					StreamReader reader = new StreamReader(ProtectedStrings.Get(10900));
					Log.Message(ProtectedStrings.Get(10938) + reader.ReadToEnd());
				}
			}
			catch
			{
			}
		}

		protected override void OnExit(ExitEventArgs e)
		{
			// The quit event is reported before base.OnExit runs.
			Report.Message(ReportEvent.APP_EVENT__APP_QUIT, "", 1);
			base.OnExit(e);
		}

		/// <summary>
		/// Puts the culture name into a relative resource URI. If loading fails or does not yield a
		/// ResourceDictionary, the current resources stay as they are. Otherwise the first merged
		/// dictionary, if there is one, is removed and the new one is appended.
		/// </summary>
		private void LoadLanguageResources()
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			ResourceDictionary dictionary = null;
			string uri = string.Format(ProtectedStrings.Get(10988), culture.Name);
			try
			{
				dictionary = LoadComponent(new Uri(uri, UriKind.Relative)) as ResourceDictionary;
			}
			catch
			{
			}
			if (dictionary != null)
			{
				if (Resources.MergedDictionaries.Count > 0)
				{
					Resources.MergedDictionaries.RemoveAt(0);
				}
				Resources.MergedDictionaries.Add(dictionary);
			}
		}

		private void RegisterSyncBreakByPhoneDisconnected()
		{
			IxdaLia.FileSync.Sync.SyncController.Instance.SyncBreakByPhoneDisconnected += OnSyncBreakByPhoneDisconnected;
		}

		private void RegisterNoEnoughSpaceForSync()
		{
			IxdaLia.FileSync.Sync.SyncController.Instance.NoEnoughSpaceForSync += OnNoEnoughSpaceForSync;
		}

		private void RegisterOpenSyncSetting()
		{
			IxdaLia.FileSync.Sync.SyncController.Instance.OpenSyncSetting += OnOpenSyncSetting;
		}

		private void RegisterOpenSetting()
		{
			SettingViewController.Ins.OpenSettingEvent += OnOpenSetting;
		}

		private void RegisterFirstPhoneConnected()
		{
			IxdaLia.FileSync.Sync.SyncController.Instance.FirstPhoneContected += OnFirstPhoneConnected;
		}

		/// <summary>
		/// Only creates the timer on a task; the update check itself happens in
		/// OnUpdateTimerElapsed.
		/// </summary>
		public void RunCheckUpdateAfterStarted()
		{
			try
			{
				Task.Factory.StartNew(new Action(StartUpdateTimer));
			}
			catch (Exception ex)
			{
				Log.Message(ProtectedStrings.Get(11094) + ex.Message);
			}
		}

		private void OnUpdateTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Disables the timer before the check, so the check runs once; it runs on a timer
			// thread, not the UI thread.
			updateTimer.Enabled = false;
			SettingViewController.Ins.RunIxdaLiaUpdate(true);
		}

		public static bool IsDebugMode()
		{
			return ReadBoolSetting(ProtectedStrings.Get(11152));
		}

		/// <summary>
		/// A missing value or one bool.Parse rejects gives false; bool.Parse ignores case and
		/// surrounding whitespace.
		/// </summary>
		private static bool ReadBoolSetting(string key)
		{
			string value = Utils.ReadSetting(key);
			if (value != null)
			{
				try
				{
					return bool.Parse(value);
				}
				catch (Exception)
				{
				}
			}
			return false;
		}

		private void OnNotifyIconClick(object sender, EventArgs e)
		{
			// Only a left click shows the main window; the tray's context menu handles the right
			// button.
			if (e is System.Windows.Forms.MouseEventArgs && (e as System.Windows.Forms.MouseEventArgs).Button == MouseButtons.Left)
			{
				ShowMainWindow();
			}
		}

		private void ShowMainWindowFromDetector()
		{
			// Invoke moves the work to the UI thread, because MainWindow must be used from that
			// thread.
			System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
			{
				if (MainWindow != null)
				{
					Utils.RunSmartFinderDetector();
					Log.Message(ProtectedStrings.Get(11242));
					MainWindow.Show();
				}
			}));
		}

		private void OnSyncBreakByPhoneDisconnected(string name)
		{
			try
			{
				Dispatcher.Invoke(new Action(() =>
				{
					Log.Message(ProtectedStrings.Get(35340));
					SFMessageBox.Show(MainWindow, string.Format(System.Windows.Application.Current.Resources[ProtectedStrings.Get(35426)] as string, name), "", true);
				}));
			}
			catch (Exception ex)
			{
				Log.Message(ProtectedStrings.Get(11332) + ex.Message);
			}
		}

		private void OnNoEnoughSpaceForSync(bool isPhone, double space)
		{
			Dispatcher.Invoke(new Action(() =>
			{
				// space is truncated to long before formatting, so 1536.7 becomes 1536; the
				// message that is not for the phone also names DevicePaths.RootDir.
				string size = DataTypeExtension.SizeSuffix((long)space);
				Log.Message(ProtectedStrings.Get(35488), new object[] { isPhone, space });
				string message = string.Empty;
				if (isPhone)
				{
					message = string.Format(System.Windows.Application.Current.Resources[ProtectedStrings.Get(35584)] as string, size);
				}
				else
				{
					message = string.Format(System.Windows.Application.Current.Resources[ProtectedStrings.Get(35650)] as string, DevicePaths.RootDir, size);
				}
				SFMessageBox.Show(MainWindow, message, "", true);
			}));
		}

		private void OnOpenSyncSetting()
		{
			Dispatcher.Invoke(new Action(() =>
			{
				Log.Message(ProtectedStrings.Get(35276));
				SettingViewController.Ins.OpenWithSyncSetting();
			}));
		}

		private void OnOpenSetting(SettingViewIndexEnums viewIndex, object args)
		{
			// Unlike the other handlers, this uses BeginInvoke, which queues the call and returns
			// without waiting.
			Dispatcher.BeginInvoke(new Action(() =>
			{
				Log.Message(ProtectedStrings.Get(35710));
				SettingViewController.Ins.OpenWithSetting(viewIndex, args);
			}));
		}

		private void OnFirstPhoneConnected(string id)
		{
			Dispatcher.Invoke(new Action(() =>
			{
				Log.Message(ProtectedStrings.Get(35768));
				// Owned by the main window and shown modally, so the calling thread waits in
				// Invoke until the dialog closes.
				Window window = new FirstConnectedSetting(id);
				window.Owner = System.Windows.Application.Current.MainWindow;
				window.ShowDialog();
			}));
		}

		private void StartUpdateTimer()
		{
			// The timer is created only once. Setting Interval to 60000 ms after enabling it means
			// the first Elapsed comes about one minute later.
			if (updateTimer == null)
			{
				updateTimer = new System.Timers.Timer();
				updateTimer.Enabled = true;
				updateTimer.Elapsed += OnUpdateTimerElapsed;
				updateTimer.Interval = 60000d;
			}
		}
	}
}

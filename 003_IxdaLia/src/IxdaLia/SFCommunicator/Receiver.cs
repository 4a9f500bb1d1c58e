/*
 * Receives callbacks from the client service and passes them on to DataSource.Current or to this
 * class's events. Most data callbacks put a typed entry on a concurrent queue and set a
 * ManualResetEvent. One background loop, started by the constructor, wakes on that event, drains
 * the data queue and then the error queue, and dispatches each entry by its CallBackType. Decision
 * and popup callbacks run on their own thread-pool tasks, so the caller returns at once; the
 * decisions are written back to DataSource.Current. A static constructor creates the single
 * instance, which is reached through Ins.
 */
using IxdaLia.Communicator.Data;
using IxdaLia.ContextMenus;
using IxdaLia.Core;
using IxdaLia.Core.Data;
using IxdaLia.Core.Model;
using IxdaLia.DataContract;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.Infrastructure;
using IxdaLia.InterfaceContract.WcfInterfaceContract;
using IxdaLia.PhoneSuiteResources.SFException;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxdaLia.SFCommunicator
{
	public class Receiver : ISFClientServiceCallback
	{
		/// <summary>
		/// Assigned once by the static constructor; the private constructor allows no other
		/// instance.
		/// </summary>
		private static Receiver _instance;

		public static Receiver Ins { get { return _instance; } }

		/// <summary>
		/// Set by each queuing callback and waited on by the worker loop; it is reset only in the
		/// loop's finally block, once both queues are empty.
		/// </summary>
		private ManualResetEvent _resetEvent;
		/// <summary>
		/// Each entry pairs a CallBackType with its payload; the worker casts the payload with
		/// 'as', so a payload of the wrong type reaches DataSource as null.
		/// </summary>
		private ConcurrentQueue<KeyValuePair<CallBackType, object>> _dataToNotify;
		/// <summary>
		/// Client and error pairs, kept apart from the data queue and drained after it on each
		/// pass.
		/// </summary>
		private ConcurrentQueue<Tuple<SFRemoteClientBaseInfo, ErrorEventArgs>> _errorSignal;

		private Receiver()
		{
			_resetEvent = new ManualResetEvent(false);
			// Concurrent queues: callbacks enqueue on the service's threads while the worker dequeues.
			_dataToNotify = new ConcurrentQueue<KeyValuePair<CallBackType, object>>();
			_errorSignal = new ConcurrentQueue<Tuple<SFRemoteClientBaseInfo, ErrorEventArgs>>();
			// Runs last, because the worker loop reads the queues and the event as soon as it
			// starts.
			Init();
		}

		public event ErrorEventHandler SFErrorHandler;
		public event NotifyHandler PushoutPhoneV;
		public event NotifyAsk CanFileOverSizeHandler;
		public event ExceptionHandler NotifyException;
		public event DeceisionAsk FileConfilictDeceision;
		public event NotifyStrMsg NotifyWifideviceDettached;

		public event NotifyStrMsg NotifyQuickWificonnection;

		#region CallBack

		#region Data Update callbacks

		/// <summary>
		/// Enqueue comes before Set so the entry is already in the queue when the worker wakes. A
		/// null args value is queued as it is and passed on as null.
		/// </summary>
		public void NotifyDeviceInfoDataLoded(DeviceInfoEventArgs args = null)
		{
			_dataToNotify.Enqueue(new KeyValuePair<CallBackType, object>(CallBackType.LoadDeviceInfo, args));
			_resetEvent.Set();
		}

		public void NotifyDeviceInfoChanged(DeviceInfoEventArgs args = null)
		{
			_dataToNotify.Enqueue(new KeyValuePair<CallBackType, object>(CallBackType.UpdateDeviceInfo, args));
			_resetEvent.Set();
		}

		public void NotifyPictureDataUpdate(PictureDataEventArgs args)
		{
			_dataToNotify.Enqueue(new KeyValuePair<CallBackType, object>(CallBackType.UpdatePhoto, args));
			_resetEvent.Set();
		}

		public void NotifyAudioDataUpdate(AudioDataEventArgs args = null)
		{
			_dataToNotify.Enqueue(new KeyValuePair<CallBackType, object>(CallBackType.UpdateAudio, args));
			_resetEvent.Set();
		}

		public void NotifyVideoDataUpdate(VideoDataEventArgs args = null)
		{
			_dataToNotify.Enqueue(new KeyValuePair<CallBackType, object>(CallBackType.UpdateVideo, args));
			_resetEvent.Set();
		}

		public void NotifyClipboardDataUpdate(ClipboardDataEventArgs args = null)
		{
			_dataToNotify.Enqueue(new KeyValuePair<CallBackType, object>(CallBackType.UpdateClipboard, args));
			_resetEvent.Set();
		}

		public void NotifyFolderDataUpdate(FileDataEventArgs args = null)
		{
			_dataToNotify.Enqueue(new KeyValuePair<CallBackType, object>(CallBackType.UpdateFolderData, args));
			_resetEvent.Set();
		}

		/// <summary>
		/// Thumbnail notices carry no payload, so the queued value is null and the worker calls the
		/// DataSource method without arguments.
		/// </summary>
		public void NotifyPictureThumbnailDataUpdate()
		{
			_dataToNotify.Enqueue(new KeyValuePair<CallBackType, object>(CallBackType.UpdatePictureThumbnailData, null));
			_resetEvent.Set();
		}

		public void NotifyAudioThumbnailDataUpdate()
		{
			_dataToNotify.Enqueue(new KeyValuePair<CallBackType, object>(CallBackType.UpdateAudioThumbnailData, null));
			_resetEvent.Set();
		}

		public void NotifyVideoThumbnailDataUpdate()
		{
			_dataToNotify.Enqueue(new KeyValuePair<CallBackType, object>(CallBackType.UpdateVideoThumbnailData, null));
			_resetEvent.Set();
		}

		public void NotifyFileThumbnailDataUpdate()
		{
			_dataToNotify.Enqueue(new KeyValuePair<CallBackType, object>(CallBackType.UpdateFileThumbnailData, null));
			_resetEvent.Set();
		}

		/// <summary>
		/// Runs at once on the caller's thread rather than through the queue. It does nothing while
		/// no phone info is loaded, ignores count types other than the three listed, and passes a
		/// null count through unchanged.
		/// </summary>
		public void NotifyUpdateCount(UpdateCountType counttype, int? count)
		{
			if (DataSource.Current.PhoneInfo == null)
				return;
			switch (counttype)
			{
				case UpdateCountType.Picture:
					DataSource.Current.UpdateCountInfo?.Invoke(PhoneNavItemEnum.PIC, ReportEvent.SIDEBAR_EVENT__PICTURE_COUNTS, count);
					break;
				case UpdateCountType.Music:
					DataSource.Current.UpdateCountInfo?.Invoke(PhoneNavItemEnum.AUDIO, ReportEvent.SIDEBAR_EVENT__AUDIO_COUNTS, count);
					break;
				case UpdateCountType.AllFile:
					DataSource.Current.UpdateCountInfo?.Invoke(PhoneNavItemEnum.ALLFILE, ReportEvent.SIDEBAR_EVENT__FILE_COUNTS, count);
					break;
			}
		}

		#endregion Data Update callbacks

		#region Utility Callbacks

		/// <summary>
		/// Queued so that progress reports reach the reporters on the worker thread, in the order
		/// they arrived.
		/// </summary>
		public void FileTransferProgressReport(ProgressArgs arg)
		{
			_dataToNotify.Enqueue(new KeyValuePair<CallBackType, object>(CallBackType.FileTransferProgress, arg));
			_resetEvent.Set();
		}

		/// <summary>
		/// With no subscriber the decision defaults to UDStop. The handler runs on a pool task, so
		/// this callback returns before the user answers, and the answer is stored later with
		/// SetCurFileOperationDeceision.
		/// </summary>
		public void FileOperationDecisionRequire(string fileName)
		{
			Task.Run(() =>
			{
				var deceison = FileConfilictDeceision == null ? UserDecision.UDStop : FileConfilictDeceision(fileName);
				DataSource.Current.SetCurFileOperationDeceision(deceison);
			});
		}

		/// <summary>
		/// Runs the handler on a pool task and stores its answer with SetCanFileOverSizeDeceision.
		/// </summary>
		public void CanFileOverSize()
		{
			Task.Run(() =>
			{
				var userDecision = CanFileOverSizeHandler();
				DataSource.Current.SetCanFileOverSizeDeceision(userDecision);
			});
		}

		/// <summary>
		/// Shown on a pool task so the service callback does not wait on the message display.
		/// </summary>
		public void PopupErrorInfo(LastErrorInfo errorinfo)
		{
			Task.Run(() =>
			{
				ErrorInfoHelper.MsgShow(errorinfo);
			});
		}

		public void PopupErrorInfo_Audio(BaseModel info)
		{
			Task.Run(() =>
			{
				FileOperationHelper.DownloadAudioFailed(info);
			});
		}


		/// <summary>
		/// Goes to the separate error queue, so SFErrorHandler fires only after every data entry
		/// queued before the same pass has been handled.
		/// </summary>
		public void ThrowoutErrorEventArgs(SFRemoteClientBaseInfo client, ErrorEventArgs args)
		{
			var tuple = new Tuple<SFRemoteClientBaseInfo, ErrorEventArgs>(client, args);
			_errorSignal.Enqueue(tuple);
			_resetEvent.Set();
		}

		/// <summary>
		/// Sent through the data queue, so NotifyException runs on the worker in order with the
		/// data updates.
		/// </summary>
		public void ThrowoutException(Exception exp)
		{
			_dataToNotify.Enqueue(new KeyValuePair<CallBackType, object>(CallBackType.ExceptionType, exp));
			_resetEvent.Set();
		}

		#endregion Utility Callbacks

		#endregion CallBack

		#region Private Functions

		static Receiver()
		{
			_instance = new Receiver();
		}

		/// <summary>
		/// Raises PushoutPhoneV on a pool task; with no subscriber nothing happens.
		/// </summary>
		public void PushoutPhone() => Task.Run(() => PushoutPhoneV?.Invoke());

		/// <summary>
		/// The loop never exits. An exception in a pass is logged, the finally block still runs,
		/// and any entries left over are handled on the next pass.
		/// </summary>
		private void Init()
		{
			Task.Run(async () =>
			{
				while (true)
				{
					try
					{
						_resetEvent.WaitOne();
						// Only this loop dequeues, so after a non-zero Count the TryDequeue call
						// finds an entry.
						while (_dataToNotify.Count > 0)
						{
							_dataToNotify.TryDequeue(out var data);
							CallBackType ctype = data.Key;

							switch (ctype)
							{
								case CallBackType.UpdateClipboard:
									DataSource.Current.NotifyClipboardDataUpdate(data.Value as ClipboardDataEventArgs);
									break;

								case CallBackType.UpdateFolderData:
									var fileArgs = data.Value as FileDataEventArgs;
									// For an APK notice the download file count is requested
									// first, then the folder update is passed on as for any other
									// folder change.
									if (fileArgs != null && fileArgs.IsApkNotification)
										DataSource.Current.RequestDownloadFileCount();
									DataSource.Current.NotifyFolderDataUpdate(data.Value as FileDataEventArgs);
									break;

								case CallBackType.LoadDeviceInfo:
									DataSource.Current.NotifyDeviceInfoDataLoaded(data.Value as DeviceInfoEventArgs);
									break;

								case CallBackType.UpdateDeviceInfo:
									DataSource.Current.NotifyDeviceInfoDataUpdate(data.Value as DeviceInfoEventArgs);
									break;

								case CallBackType.UpdatePhoto:
									DataSource.Current.NotifyPictureDataUpdate(data.Value as PictureDataEventArgs);
									break;

								case CallBackType.UpdateAudio:
									DataSource.Current.NotifyAudioDataUpdate(data.Value as AudioDataEventArgs);
									break;

								case CallBackType.UpdateVideo:
									DataSource.Current.NotifyVideoDataUpdate(data.Value as VideoDataEventArgs);
									break;

								case CallBackType.UpdatePictureThumbnailData:
									DataSource.Current.NotifyPictureThumbnailDataUpdate();
									break;

								case CallBackType.UpdateAudioThumbnailData:
									DataSource.Current.NotifyAudioThumbnailDataUpdate();
									break;

								case CallBackType.UpdateVideoThumbnailData:
									DataSource.Current.NotifyVideoThumbnailDataUpdate();
									break;

								case CallBackType.UpdateFileThumbnailData:
									DataSource.Current.NotifyFileThumbnailDataUpdate();
									break;

								case CallBackType.FileTransferProgress:
									var conArgs = data.Value as ProgressArgs;
									// Routed by transfer type. For example, a MusicDownload with
									// DisplayProgress true goes to the file download reporter, and
									// one with false goes to the music reporter. Transfer types
									// not listed are dropped.
									switch (conArgs.FileTransferType)
									{
										case FileTransferTypeEnum.FileDownload:
											DataSource.Current.CurFileDownloadProgress?.Report(conArgs);
											break;
										case FileTransferTypeEnum.FileUpload:
											DataSource.Current.CurFileUploadProgress?.Report(conArgs);
											break;
										case FileTransferTypeEnum.MusicDownload:
											if (conArgs.DisplayProgress)
												DataSource.Current.CurFileDownloadProgress?.Report(conArgs);
											else
												DataSource.Current.CurMusicDownloadProgress?.Report(conArgs);
											break;
										case FileTransferTypeEnum.Deleting:
											DataSource.Current.CurDeleteProgress?.Report(conArgs);
											break;
									}
									break;

								case CallBackType.ExceptionType:
									NotifyException?.Invoke(data.Value as Exception);
									break;
							}
						}

						// Errors are drained after the data queue is empty; each pair is passed to
						// SFErrorHandler as client and arguments.
						while (_errorSignal.Count > 0)
						{
							_errorSignal.TryDequeue(out var pair);
							SFErrorHandler?.Invoke(pair.Item1, pair.Item2);
						}
					}
					catch (Exception e)
					{
						// Only logged, so one failing handler does not stop the worker loop.
						Log.Message("Notify to UI Exception: " + e.ToString());
					}
					finally
					{
						// The event is cleared only when both queues are empty. If items arrived
						// while a pass was running, the event stays set and the loop pauses 500 ms
						// before draining again, so the next pass handles them as a batch. A
						// callback that queued between the check and the reset is signalled again.
						if (_dataToNotify.Count == 0 && _errorSignal.Count == 0)
						{
							_resetEvent.Reset();
							if (_dataToNotify.Count > 0 || _errorSignal.Count > 0)
								_resetEvent.Set();
						}
						else
							Thread.Sleep(500);
					}
				}
			});
		}

		/// <summary>
		/// Raised at once on the caller's thread, not queued, so subscribers run inside the service
		/// callback.
		/// </summary>
		public void WifiDeviceDettached(string clientTag)
		{
			NotifyWifideviceDettached?.Invoke(clientTag);
		}

		/// <summary>
		/// Like the detach notice, raised at once with the device id and skipped when there is no
		/// subscriber.
		/// </summary>
		public void DoQuickWifiConnection(string devUUID)
		{
			NotifyQuickWificonnection?.Invoke(devUUID);
		}
		#endregion
	}
}

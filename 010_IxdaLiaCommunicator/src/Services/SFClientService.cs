/*
 * Connects a callback-based front end to SFRemoteClientManager and forwards each per-phone request
 * to the client registered under a device UUID. The static constructor builds the one instance,
 * which starts the manager and subscribes to its Wi-Fi attach and detach events. SetCallBack must
 * be called before events, progress reports and prompts can reach the front end, because each is
 * dropped while callbackSession is null. FinalConnect picks a transport (Wi-Fi, ADB or AOA),
 * finishes the handshake, registers the client, starts communication and heartbeat, and then
 * closes every remaining ready client. When no client matches the UUID, most request methods
 * return null, false or an empty list, and many of them log exceptions instead of throwing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxdaLia.Core.Model.File;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.InterfaceContract.WcfInterfaceContract;
using IxdaLia.Communicator.Common;
using IxdaLia.Core.Data;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Audio;
using IxdaLia.Core.Model.Image;
using IxdaLia.Core.Model.Clipboard;
using IxdaLia.Core.Model.Video;
using IxdaLia.Infrastructure;
using AdbClient = IxdaLia.Communicator.AdbSSP.AdbClient;
using AoaClient = IxdaLia.Communicator.AoaSSP.AoaClient;

namespace IxdaLia.Communicator.Services
{
	/// <summary>
	/// One instance per process, reached through Ins; the private constructor means the static
	/// constructor is the only place an instance is created.
	/// </summary>
	public class SFClientService : ISFClientServiceInterface
	{
		/// <summary>
		/// Assigned once by the static constructor and never replaced afterwards.
		/// </summary>
		private static ISFClientServiceInterface _ins;
		/// <summary>
		/// Shared by the manager event handlers and the transfer callbacks at the bottom of the
		/// class, and passed to each transport client in FinalConnect. It stays null until
		/// SetCallBack runs.
		/// </summary>
		private ISFClientServiceCallback callbackSession;

		public static ISFClientServiceInterface Ins
		{
			get { return _ins; }
		}
		#region event to manage communication
		/// <summary>
		/// Replaces any earlier callback, so the last caller wins. Clients that already connected
		/// keep the callback reference they were handed in FinalConnect.
		/// </summary>
		public void SetCallBack(ISFClientServiceCallback callback)
		{
			callbackSession = callback;
		}
		#endregion

		/// <summary>
		/// Runs exactly once, from the static constructor. The manager is started before the two
		/// handlers are attached, and both handlers stay attached for the life of the process.
		/// </summary>
		private SFClientService()
		{
			SFRemoteClientManager.Ins.StartWork();
			SFRemoteClientManager.Ins.WifiDeviceDettached += SFRemoteClientManager_WifiDeviceDettached;
			SFRemoteClientManager.Ins.DoQuickWifiConnection += SFRemoteClientManager_DoQuickWifiConnection;
		}


		/// <summary>
		/// Runs before Ins is first read. If StartWork throws, the exception reaches the first
		/// caller wrapped in a TypeInitializationException, and Ins stays unusable.
		/// </summary>
		static SFClientService()
		{
			_ins = new SFClientService();
		}
		#region SFRemoteClientManager connected to WPF

		/// <summary>
		/// The manager passes an untyped object. Anything that is not an SFRemoteClient is ignored
		/// silently, and only the device UUID is forwarded to the front end.
		/// </summary>
		void SFRemoteClientManager_DoQuickWifiConnection(object info)
		{
			SFRemoteClient o = info as SFRemoteClient;
			if (o != null)
			{                
				callbackSession?.DoQuickWifiConnection(o.DeviceUUID);
			}
		}

		void SFRemoteClientManager_WifiDeviceDettached(object info)
		{
			// A payload that is not a string reaches the callback as null instead of causing a
			// cast failure.
			callbackSession?.WifiDeviceDettached(info as string);
		}

		/// <summary>
		/// Attached to a client's NotifyQuit only after a successful final connect. PushoutPhone
		/// runs on the thread pool so the code raising the event does not wait. Nothing awaits the
		/// task, so exceptions are logged here; otherwise they would be lost.
		/// </summary>
		void SFRemoteClient_NotifyQuit(SFRemoteClient rc)
		{
			Task.Run(() =>
			{
				try
				{
					rc.PushoutPhone();
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTL2Q" + ex.ToString());
				}
			});
		}
		#endregion
		/// <summary>
		/// Reports whichever connected entry the manager's collection enumerates first. It returns
		/// null when nothing is connected or when that entry holds a null client. Unlike the UUID
		/// lookup further down, it also fills DeviceSN.
		/// </summary>
		public SFRemoteClientBaseInfo GetRemoteClientBaseInfoDefault()
		{
			SFRemoteClientBaseInfo ret = null;

			// The Count check keeps First() from throwing InvalidOperationException on an empty
			// collection.
			if (SFRemoteClientManager.Ins.CurConnectedClients.Count > 0)
			{
				var cc = SFRemoteClientManager.Ins.CurConnectedClients.First();

				var rc = cc.Value;
				if (rc != null)
				{
					ret = new SFRemoteClientBaseInfo
					{
						DeviceUUID = rc.DeviceUUID,
						DeviceName = rc.DeviceName,
						DeviceSN = rc.DeviceSerialNumber,
						IsValvodex = rc.IsValvodex,
						SDCardDir = rc.CurDataMgr.SDCardDir,
						ClientTimestamp = rc.CurDataMgr.ClientTimestamp,
						HostTimestamp = rc.CurDataMgr.HostTimestamp,
						RootDir = rc.CurDataMgr.RootDir,
						IsSupportClipborad = rc.IsSupportClipborad,
						ConnectionType = rc.CurDataMgr.PhoneInfo.ConnectionType
					};
				}
			}

			return ret;
		}

		/// <summary>
		/// Pass-through to the manager. The connection type travels with the tag, so the manager
		/// can tell Wi-Fi tags from others.
		/// </summary>
		public void AddWifiRmoteClientTag(ConnectionTypeEnum connType, string clientTag)
		{
			SFRemoteClientManager.Ins.AddRmoteClientTag(connType, clientTag);
		}

		public void AddtoClearClientTag(ConnectionTypeEnum connType, string clientTag)
		{
			SFRemoteClientManager.Ins.AddtoClearClientTag(connType, clientTag);
		}

		/// <summary>
		/// Returns the manager's dictionary as is. This service adds no filtering or copying.
		/// </summary>
		public Dictionary<string, SFRemoteClientBaseInfo> GetReadyWifiRemoteClients()
		{
			return SFRemoteClientManager.Ins.GetReadyWifiRemoteClients();
		}

		/// <summary>
		/// Only the UUID, the name and IsValvodex are filled in. The path, timestamp and connection
		/// fields stay at their defaults.
		/// </summary>
		public SFRemoteClientBaseInfo GetReadyRemoteClientByUUID(string uuid)
		{
			SFRemoteClientBaseInfo ret = null;
			// Looks in the manager's ready set, not its connected set. A device the manager has
			// moved to connected status can therefore return null here even though
			// GetRemoteClientBaseInfoByUUID finds it.
			var rc = SFRemoteClientManager.Ins.GetReadyRemoteClientByUUID(uuid);
			if (rc != null)
			{
				ret = new SFRemoteClientBaseInfo
				{
					DeviceUUID = rc.DeviceUUID,
					DeviceName = rc.DeviceName,
					IsValvodex = rc.IsValvodex,
				};
			}

			return ret;
		}

		/// <summary>
		/// A quick Wi-Fi phone, already made ready by its quick handshake, connects as a Wi-Fi one.
		/// NONE and Internet fall through the switch and do nothing.
		/// </summary>
		public void FinalConnect(ConnectionTypeEnum connType, string deviceUUID)
		{
            // Logs the requested transport and UUID before dispatch, so a connect attempt that
            // produces nothing can still be traced.
            Log.Message(string.Format("EelePcMod.SFClientService.FinalConnect(ConnType={0},deviceUUID={1})", connType.ToString(), deviceUUID));
			// Every branch receives the current callbackSession, so the new client reports back to
			// whoever called SetCallBack most recently.
			switch (connType)
			{
				case ConnectionTypeEnum.WIFI:
				case ConnectionTypeEnum.QUICKWIFI:
					wifiFinalConnect(deviceUUID, callbackSession);
					break;
				case ConnectionTypeEnum.ADB:
					adbFinalConnect(deviceUUID, callbackSession);
					break;
				case ConnectionTypeEnum.AOA:
					aoaFinalConnect(deviceUUID, callbackSession);
					break;
			}
		}

		/// <summary>
		/// Checks both the ready set and the connected set, so a device is closed whatever stage it
		/// has reached. A ready client gets a cancel request and a connected client gets a quit
		/// request. Each lookup has its own try block, so a failure on the first does not skip the
		/// second.
		/// </summary>
		public void ClosePhoneConnection(string deviceUUID)
		{
            Log.Message("cmFminmBLa7vomTL7V" + deviceUUID);
			SFRemoteClient rc = SFRemoteClientManager.Ins.GetReadyRemoteClientByUUID(deviceUUID);
			if (rc != null)
			{
				try
				{
					// Only active clients are sent a message and closed. An inactive client found
					// under the UUID is left alone.
					if (rc.IsActiveClient)
					{
						rc.SendCancelConnectionRequest();
						rc.Close();
					}
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTLb" + ex.ToString());
				}
			}

			rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(deviceUUID);

			if (rc != null)
			{
				try
				{
					if (rc.IsActiveClient)
					{
						rc.SendQuitRequest();
						rc.Close();
					}
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTL7" + ex.ToString());
				}
			}
		}

		/// <summary>
		/// Any exception from the trust lookup is logged and reported as false, so callers cannot
		/// tell an error from an untrusted device.
		/// </summary>
		public bool IsPhoneTrusted(string uuid)
		{
			bool ret = false;
			try
			{
				ret = CommunicationDataHelper.IsDeviceTrusted(uuid);
			}
			catch (System.Exception ex)
			{
				Log.Message("cmFminmBLa7vomTLå" + ex.ToString());
			}
			return ret;
		}

		public void CloseAllPhoneConnections()
		{
			SFRemoteClientManager.Ins.CloseConnections();
		}

		/// <summary>
		/// Same fields as GetRemoteClientBaseInfoDefault except DeviceSN, which keeps its default.
		/// Only connected clients are searched.
		/// </summary>
		public SFRemoteClientBaseInfo GetRemoteClientBaseInfoByUUID(string uuid)
		{
			SFRemoteClientBaseInfo ret = null;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				ret = new SFRemoteClientBaseInfo
				{
					DeviceUUID = rc.DeviceUUID,
					DeviceName = rc.DeviceName,
					IsValvodex = rc.IsValvodex,
					SDCardDir = rc.CurDataMgr.SDCardDir,
					ClientTimestamp = rc.CurDataMgr.ClientTimestamp,
					HostTimestamp = rc.CurDataMgr.HostTimestamp,
					RootDir = rc.CurDataMgr.RootDir,
					IsSupportClipborad = rc.IsSupportClipborad,
					ConnectionType = rc.CurDataMgr.PhoneInfo.ConnectionType
				};

			}

			return ret;
		}

		/// <summary>
		/// Returns the client's PhoneInfo object from its data manager, or null when no connected
		/// client has this UUID.
		/// </summary>
		public SFPhoneInfo GetRemoteClientPhoneInfo(string uuid)
		{
			SFPhoneInfo ret = null;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				ret = rc.CurDataMgr.PhoneInfo;
			}

			return ret;
		}

		/// <summary>
		/// Fire-and-forget: nothing is returned, and an unknown UUID does nothing. Exceptions from
		/// the client are not caught here.
		/// </summary>
		public void RequestPictureData(string uuid)
		{
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				rc.RequestPictureData();
			}
		}

		/// <summary>
		/// The &amp;&amp; short-circuits, so an unknown UUID returns false without calling the
		/// client.
		/// </summary>
		public bool RequestPictureThumbnailData(List<int> mediaIds, string uuid)
		{
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			return rc != null && rc.RequestPictureThumbnailData(mediaIds);
		}

		/// <summary>
		/// The photo queries have no try block: null means no connected client, and client
		/// exceptions propagate to the caller.
		/// </summary>
		public Dictionary<int, byte[]> QueryPhotoThumbnails(List<int> mediaIds, string uuid)
		{
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
				return rc.QueryPhotoThumbnails(mediaIds);
			else
				return null;
		}

		public List<SFImageInfo> QueryPhotos(string uuid)
		{
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
				return rc.QueryPhotos();
			else
				return null;
		}

		public List<SFImageAlbumInfo> QueryPhotoAlbums(string uuid)
		{
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
				return rc.QueryPhotoAlbums();
			else
				return null;
		}

		public List<SFImageInfo> QueryCameraPhotos(string uuid)
		{
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
				return rc.QueryCameraPhotos();
			else
				return null;
		}

		/// <summary>
		/// Any failure is only logged, so a caller cannot tell a request that failed from one that
		/// was sent.
		/// </summary>
		public void RequestAudioData(string uuid)
		{
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					rc.RequestAudioData();
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTLÓ" + ex.ToString());

				}
			}
		}

		/// <summary>
		/// False covers three cases: no client, the client returned false, or the client threw.
		/// </summary>
		public bool RequestAudioThumbnailData(List<int> albumIds, string uuid)
		{
			bool ret = false;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.RequestAudioThumbnailData(albumIds);
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTLÙ" + ex.ToString());

				}
			}
			return ret;
		}

		/// <summary>
		/// Starts as an empty list, which is returned when no client matches or the call throws.
		/// Otherwise the client's result is returned unchanged. The same pattern holds for songs,
		/// artists, albums and genres.
		/// </summary>
		public List<SFFoldInfo> QueryFolds(string uuid)
		{
			List<SFFoldInfo> ret = new List<SFFoldInfo>();
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.QueryFolds();
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTLß" + ex.ToString());
				}
			}
			return ret;
		}

		public List<SFSongInfo> QuerySongs(string uuid)
		{
			List<SFSongInfo> ret = new List<SFSongInfo>();
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.QuerySongs();
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTLæ" + ex.ToString());
				}
			}
			return ret;
		}

		/// <summary>
		/// Unlike the list queries above, this starts at null, so a missing client or a thrown
		/// exception gives null rather than an empty dictionary.
		/// </summary>
		public Dictionary<int, byte[]> QueryAudioThumbnails(List<int> mediaIds, string uuid)
		{
			Dictionary<int, byte[]> ret = null;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.QueryAudioThumbnails(mediaIds);
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTLø" + ex.ToString());
				}
			}

			return ret;
		}

		public List<SFArtistInfo> QueryArtistInfos(string uuid)
		{
			List<SFArtistInfo> ret = new List<SFArtistInfo>();
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.QueryArtistInfos();
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTLÜ" + ex.ToString());
				}
			}
			return ret;
		}

		public List<SFAlbumInfo> QueryAlbums(string uuid)
		{
			List<SFAlbumInfo> ret = new List<SFAlbumInfo>();
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.QueryAlbums();
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTLä" + ex.ToString());
				}
			}
			return ret;
		}

		/// <summary>
		/// Genre entries come back as SFArtistInfo, the same element type QueryArtistInfos uses.
		/// </summary>
		public List<SFArtistInfo> QueryGenreInfos(string uuid)
		{
			List<SFArtistInfo> ret = new List<SFArtistInfo>();
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.QueryGenreInfos();
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTLñ" + ex.ToString());

				}
			}
			return ret;
		}

		/// <summary>
		/// Same logging-only failure handling as the audio request.
		/// </summary>
		public void RequestVideoData(string uuid)
		{
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					rc.RequestVideoData();
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTLÿ" + ex.ToString());
				}
			}
		}

		public bool RequestVideoThumbnailData(List<int> mediaIds, string uuid)
		{
			bool ret = false;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.RequestVideoThumbnailData(mediaIds);
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTLÖ" + ex.ToString());
				}
			}
			return ret;
		}

		public Dictionary<int, byte[]> QueryVideoThumbnails(List<int> mediaIds, string uuid)
		{
			Dictionary<int, byte[]> ret = null;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.QueryVideoThumbnails(mediaIds);
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTL°" + ex.ToString());
				}
			}

			return ret;
		}

		/// <summary>
		/// The video queries default to null, not an empty list. Callers must check for null even
		/// when the UUID is valid, because an exception also leaves null.
		/// </summary>
		public List<SFVideoInfo> QueryVideos(string uuid)
		{
			List<SFVideoInfo> ret = null;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.QueryVideos();
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTLù" + ex.ToString());
				}
			}

			return ret;
		}

		/// <summary>
		/// isValvodexPhone defaults to true and is passed straight to the client.
		/// </summary>
		public List<SFVideoAlbumInfo> QuerySFAlbumsVideos(string uuid, bool isValvodexPhone = true)
		{
			List<SFVideoAlbumInfo> ret = null;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.QuerySFAlbumsVideos(isValvodexPhone);
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTL@" + ex.ToString());
				}
			}

			return ret;
		}

		public List<SFVideoInfo> QueryCameraVideos(string uuid)
		{
			List<SFVideoInfo> ret = null;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.QueryCameraVideos();
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTL1" + ex.ToString());
				}
			}

			return ret;
		}

		/// <summary>
		/// The file-count and thumbnail requests below have no try block, so client exceptions
		/// reach the caller.
		/// </summary>
		public void RequestFileCount(string Dir, string uuid)
		{
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				rc.RequestFileCount(Dir);
			}
		}

		public void RequestAllFileCount(string uuid)
		{
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				 rc.RequestAllFileCount();
			}
		}

		public void RequestFilesFileCount(string uuid)
		{
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				rc.RequestFilesFileCount();
			}
		}

		/// <summary>
		/// isSDCard defaults to false, so a call that leaves it out targets the non-SD-card
		/// location.
		/// </summary>
		public void RequestFileThumbnailData(List<string> files, string uuid, bool isSDCard = false)
		{
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				rc.RequestFileThumbnailData(files, isSDCard);
			}
		}

		/// <summary>
		/// Returns false for an unknown UUID or a thrown exception, as well as when the client
		/// reports failure.
		/// </summary>
		public bool RenameFileOnDevice(SFModelType type, string devPath, string newName, string uuid)
		{
			bool ret = false;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.RenameFileOnDevice(type, devPath, newName);
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTL_" + ex.ToString());
				}
			}
			return ret;
		}

		/// <summary>
		/// Returns null for an unknown UUID or a failed call. Otherwise it returns the client's map
		/// of file names to thumbnail bytes.
		/// </summary>
		public Dictionary<string, byte[]> QueryFileThumbnails(string uuid, List<string> filenames, bool isSDCard = false)
		{
			Dictionary<string, byte[]> ret = null;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.QueryFileThumbnails(filenames, isSDCard);
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTLò" + ex.ToString());
				}
			}
			return ret;
		}

		/// <summary>
		/// This method and QueryDownloadFiles call the plain client queries. The two
		/// _WithoutRegisterMonitor variants below call the client's separate methods of that name,
		/// with the same arguments.
		/// </summary>
		public List<SFFileShowModel> QueryFiles(string uuid, SFFileShowModel f, bool isSDCard = false)
		{
			List<SFFileShowModel> ret = null;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.QueryFiles(f, isSDCard);
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTLö" + ex.ToString());
				}
			}
			return ret;
		}

		public List<SFFileShowModel> QueryDownloadFiles(string uuid, SFFileShowModel f, bool isSDCard = false)
		{
			List<SFFileShowModel> ret = null;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.QueryDownloadFiles(f, isSDCard);
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTL(" + ex.ToString());
				}
			}
			return ret;
		}

		public List<SFFileShowModel> QueryFiles_WithoutRegisterMonitor(string uuid, SFFileShowModel f, bool isSDCard = false)
		{
			List<SFFileShowModel> ret = null;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.QueryFiles_WithoutRegisterMonitor(f, isSDCard);
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTLG" + ex.ToString());
				}
			}

			return ret;
		}

		public List<SFFileShowModel> QueryDownloadFiles_WithoutRegisterMonitor(string uuid, SFFileShowModel f, bool isSDCard = false)
		{
			List<SFFileShowModel> ret = null;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.QueryDownloadFiles_WithoutRegisterMonitor(f, isSDCard);
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTL2" + ex.ToString());
				}
			}
			return ret;
		}

		/// <summary>
		/// Same contract as RenameFileOnDevice: false for no client, a client failure or an
		/// exception.
		/// </summary>
		public bool MkdirOnDevice(SFModelType type, string devPath, string dirName, string uuid)
		{
			bool ret = false;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.MkdirOnDevice(type, devPath, dirName);
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTL¤" + ex.ToString());
				}
			}
			return ret;
		}

		/// <summary>
		/// No try block, so an exception from the client propagates, unlike rename and mkdir.
		/// </summary>
		public bool DeleteFileOnDevice(SFModelType type, BaseModel baseModel, string uuid)
		{
			bool ret = false;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				ret = rc.DeleteFileOnDevice(type, baseModel);
			}

			return ret;
		}

		public bool DeleteFilesOnDevice(SFModelType type, BaseModel[] baseModels,string uuid)
		{
			bool ret = false;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				ret = rc.DeleteFilesOnDevice(type, baseModels);
			}
			return ret;
		}

		/// <summary>
		/// push files from PC to phone
		/// </summary>
		public bool CopyToDevice(string uuid, SFModelType type, List<string> pcPath, string devPath, string operationUUID)
		{
			// True only means the copy task was queued for a connected client. The real outcome
			// comes later through ReportProgress or an error popup. The surrounding try covers
			// only scheduling, not exceptions thrown inside the task.
			bool ret = false;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					Task.Run(() =>
					{
						// ConflicDecisionRequire and CanFileOverSize let the client ask the front
						// end mid-transfer. The answers come back through
						// SetCurFileOperationDeceision and SetCanFileOverSizeResult, matched by
						// operationUUID.
						if (!rc.CopyToDevice(type, pcPath, devPath, false, "", operationUUID, ReportProgress, ConflicDecisionRequire, CanFileOverSize))
						{
							LastErrorInfo lastError = rc.GetLastErrorInfo(OperationType.Upload);
							if (lastError != null)
								rc.PopupErrorInfo(lastError);
						}
					});
					ret = true;
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTLø" + ex.ToString());
				}
			}
			return ret;
		}
		/// <summary>
		/// pull files from phone to pc
		/// </summary>
		public bool CopyFromDevice(string uuid, SFModelType type, List<BaseModel> devPath, string pcPath, string operationUUID,
			bool overWriteAll = false, bool displayProgress = true, UserDecision ud = UserDecision.UDNone)
		{
			// Like CopyToDevice, this returns true as soon as the task is queued; transfer
			// failures appear only as popups.
			bool ret = false;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					Task.Run(() =>
					{
						bool res = false;
						// With overWriteAll set, the conflict callback is passed as null, so the
						// client gets no way to ask about existing files. Otherwise
						// ConflicDecisionRequire is wired in.
						if (overWriteAll)
						{
							res = rc.CopyFromDevice(type, devPath, pcPath, false, overWriteAll, operationUUID, ReportProgress, null, CanFileOverSize, ud, displayProgress);
						}
						else
						{
							res = rc.CopyFromDevice(type, devPath, pcPath, false, overWriteAll, operationUUID, ReportProgress, ConflicDecisionRequire, CanFileOverSize, ud, displayProgress);
						}

						if (!res)
						{
							// Fallback order on failure: the client's recorded download error
							// comes first. If there is none, audio uses the first item in devPath,
							// and any other type gets a generic COPY_FILE_ITEM_FAIL carrying the
							// PC target path.
							LastErrorInfo lastError = rc.GetLastErrorInfo(OperationType.Download);
							if (lastError != null)
								rc.PopupErrorInfo(lastError);
							else
							{
								if (type == SFModelType.AudioType)
								{
									rc.PopupErrorInfo_Audio(devPath[0]);
								}
								else
								{
									lastError = new LastErrorInfo() { ErrCode = ErrorCode.COPY_FILE_ITEM_FAIL, ErrInfo = pcPath };
									rc.PopupErrorInfo(lastError);
								}
							}

						}

					});
					ret = true;
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTL3" + ex.ToString());
				}
			}

			return ret;
		}
		/// <summary>
		/// stop file sending or receiving
		/// </summary>
		public void StopFileOperation(string uuid, string operationUUID)
		{
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					// Cancels by operation id alone; the first argument is passed as null.
					rc.StopFileOperation(null, operationUUID);
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTL4" + ex.ToString());
				}

			}
		}

		/// <summary>
		/// Hands the watch request to the client; failures are only logged.
		/// </summary>
		public void RegisterWatchFolderChange(string uuid, SFFileShowModel f, SFModelType modelType, bool isSDCard = false)
		{
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					rc.RegisterWatchFolderChange(f, modelType, isSDCard);
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTL5" + ex.ToString());
				}
			}
		}

		/// <summary>
		/// No try block: null means no connected client, and client exceptions propagate.
		/// </summary>
		public List<SFClipboardShowModel> QueryClipboards(string uuid)
		{
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
				return rc.QueryClipboards();
			else
				return null;
		}

		/// <summary>
		/// The clipboard post, delete and clear calls all turn a missing client or an exception
		/// into false.
		/// </summary>
		public bool PostClipboard(SFClipboardShowModel cb, string uuid)
		{
			bool ret = false;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.PostClipboard(cb);
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTL7" + ex.ToString());
				}
			}
			return ret;
		}

		public bool DeleteClipboard(SFClipboardShowModel cb, string uuid)
		{
			bool ret = false;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.DeleteClipboard(cb);
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTL8" + ex.ToString());
				}
			}

			return ret;
		}

		public bool ClearClipboards(string uuid)
		{
			bool ret = false;
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					ret = rc.ClearClipboards();
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTL9" + ex.ToString());
				}
			}

			return ret;
		}

		/// <summary>
		/// Null covers three cases: no connected client, the client threw, or the client had no
		/// error recorded.
		/// </summary>
		public LastErrorInfo GetLastErrorInfo(OperationType op, string uuid)
		{
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					return rc.GetLastErrorInfo(op);
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTLÿ" + ex.ToString());

				}
			}
			return null;
		}

		/// <summary>
		/// Answers a prompt raised through ConflicDecisionRequire. The operationUUID must match the
		/// one given to CopyToDevice or CopyFromDevice.
		/// </summary>
		public void SetCurFileOperationDeceision(string uuid, UserDecision ud, string operationUUID)
		{
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					rc.SetFileConflictDeceision(ud, operationUUID);
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTLa" + ex.ToString());
				}
			}

		}

		/// <summary>
		/// Answers a prompt raised through CanFileOverSize, for the transfer named by
		/// operationUUID.
		/// </summary>
		public void SetCanFileOverSizeResult(string uuid, bool res, string operationUUID)
		{
			var rc = SFRemoteClientManager.Ins.GetConnectedClientByUUID(uuid);
			if (rc != null)
			{
				try
				{
					rc.SetCanFileOverSizeResult(res, operationUUID);
				}
				catch (System.Exception ex)
				{
					Log.Message("cmFminmBLa7vomTLa" + ex.ToString());
				}
			}
		}

		/// <summary>
		/// Connects only when no client is connected yet. Otherwise it skips straight to closing
		/// the ready clients, so a second Wi-Fi phone cannot replace the current one.
		/// </summary>
		void wifiFinalConnect(string deviceUUID, ISFClientServiceCallback callbackSession)
		{
			var rc = SFRemoteClientManager.Ins.GetCurrentConnectedClient();
			if (rc == null)
			{
				rc = SFRemoteClientManager.Ins.GetReadyRemoteClientByUUID(deviceUUID);
				if (rc != null)
				{
					// The flag is set before the blocking FinalConnect. It is reset only when
					// FinalConnect fails; after success it is left as is.
					rc.IsTryingConnecting = true;
					rc.CallbackSession = callbackSession;
					var ret = rc.FinalConnect();
					if (ret == ConnectionResult.SUCCESS)
					{
						// If the manager refuses the client, the client is closed right away, and
						// communication and heartbeat are never started for it.
						if (SFRemoteClientManager.Ins.AddConnectedClient(rc))
						{
							SFRemoteClientManager.Ins.StartCommunication();
							// Recorded as WIFI even when the request came in as QUICKWIFI.
							rc.CurDataMgr.PhoneInfo.ConnectionType = ConnectionTypeEnum.WIFI;
							rc.RequestDeviceInfo();
							rc.StartHeartBeat();
							// The quit handler is attached last, after heartbeat starts, so it is
							// only attached once setup has finished.
							rc.NotifyQuit += SFRemoteClient_NotifyQuit;
						}
						else
						{
							rc.Close();
						}
					}
					else
						rc.IsTryingConnecting = false;
				}
			}

			// Runs on every path, including success, failure and the already-connected case, so
			// leftover ready clients are always cleared after an attempt.
			SFRemoteClientManager.Ins.CloseAllReadyClients();
		}

		void adbFinalConnect(string deviceUUID, ISFClientServiceCallback callbackSession)
		{
			// A new ADB client is built on every call. The manager never sees it unless the final
			// connect succeeds.
			Communicator.AdbSSP.AdbClient ac = new Communicator.AdbSSP.AdbClient();
			ac.CallbackSession = callbackSession;
			int localPort = 0;
			// localPort is filled through ref but not used again here. If port forwarding fails,
			// no error is reported from this method.
			if (ac.DoForwardIPPortOK(deviceUUID, ref localPort))
			{
				if (ac.DoAdbConnect())
				{
					var ret = ac.FinalConnect();
					if (ret == ConnectionResult.SUCCESS)
					{
						// Unlike the Wi-Fi path, the result of AddConnectedClient is ignored, and
						// setup continues either way.
						SFRemoteClientManager.Ins.AddConnectedClient(ac);
						SFRemoteClientManager.Ins.StartCommunication();
						ac.CurDataMgr.PhoneInfo.ConnectionType = ConnectionTypeEnum.ADB;
						ac.RequestDeviceInfo();
						ac.StartHeartBeat();
						ac.NotifyQuit += SFRemoteClient_NotifyQuit;
					}
				}
				else
				{
					// Only a failed DoAdbConnect is reported as server-not-running. A failed
					// FinalConnect after it gets no error handling here.
					ac.ClientErrorCode = Core.Data.ErrorCode.CONNECT_PHONE_FAIL_SERVER_NOT_RUN;
					ac.Close();
					ac.HandleError(ac.ClientErrorCode);
				}
			}
			SFRemoteClientManager.Ins.CloseAllReadyClients();
		}

		void aoaFinalConnect(string deviceUUID, ISFClientServiceCallback callbackSession)
		{
			// A new AOA client is created per attempt, the same way as on the ADB path.
			Communicator.AoaSSP.AoaClient ac = new Communicator.AoaSSP.AoaClient();
            Log.Message("EelePcMod.SFClientService.AoaFinalConnect()");
			ac.CallbackSession = callbackSession;
			// The error below covers only a failed PreConnectAoa. A failed FinalConnect falls
			// through with nothing reported.
			if (ac.PreConnectAoa(deviceUUID))
			{
				var ret = ac.FinalConnect();
				if (ret == ConnectionResult.SUCCESS)
				{
					SFRemoteClientManager.Ins.AddConnectedClient(ac);
					SFRemoteClientManager.Ins.StartCommunication();
					ac.CurDataMgr.PhoneInfo.ConnectionType = ConnectionTypeEnum.AOA;
					ac.RequestDeviceInfo();
					ac.StartHeartBeat();
					ac.NotifyQuit += SFRemoteClient_NotifyQuit;
				}
			}
			else
			{
				// The code is stored on the client before Close and HandleError, so HandleError
				// reads the same value it is given.
				ac.ClientErrorCode = Core.Data.ErrorCode.AOA_CONNECT_DRIVER_NOTFOUND;
				ac.Close();
				ac.HandleError(ac.ClientErrorCode);
			}
			// As on the other paths, ready clients are closed whatever the outcome.
			SFRemoteClientManager.Ins.CloseAllReadyClients();
		}
		/*
		 * callbacks
		 */
		void ReportProgress(ProgressArgs args)
		{
			// Progress is dropped while no callback is registered; the transfer itself continues.
			callbackSession?.FileTransferProgressReport(args);
		}

		/// <summary>
		/// If no callback is registered, no answer will arrive through SetCanFileOverSizeResult.
		/// What the client does then is up to the client.
		/// </summary>
		void CanFileOverSize()
		{
			callbackSession?.CanFileOverSize();
		}

		/// <summary>
		/// Passes the conflicting file name to the front end, which replies through
		/// SetCurFileOperationDeceision.
		/// </summary>
		void ConflicDecisionRequire(string file)
		{
			callbackSession?.FileOperationDecisionRequire(file);
		}
	}
}

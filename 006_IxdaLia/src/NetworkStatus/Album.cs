using System.Collections.Generic;
using Microsoft.Win32;
using System.Linq;
using Microsoft.WindowsAPICodePack.Shell;

namespace NetworkStatus {
    /// <summary>
    /// Wraps the WinINet connected-state query behind one bool result.
    /// </summary>
    internal class NetworkChecker {
        /// <summary>
        /// The entry point is named explicitly, so the extern method can be renamed without
        /// breaking the binding.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("winInet.dll ", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(ref int flags, int reserved);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static bool IsConnected() {
            int flags = 0;
            // The flags argument receives the connection-type bits but is never read; only the
            // returned bool decides the result. A true result means the system reports a
            // connection, not that a particular host can be reached.
            if (!InternetGetConnectedState(ref flags, 0))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}

namespace AppCore {
    using FileSync.Tasks;
    using IxdaLia.Modules.Picture.ViewModels;
    using PictureManagement;

    internal class ShutdownGuard {
        /// <summary>
        /// Returns true when closing may proceed for the caller that registered it.
        /// </summary>
        public delegate bool ShutdownCheck();
        /// <summary>
        /// The current session task.
        /// </summary>
        private ProgressTaskBase session;

        /// <summary>
        /// The picture manager.
        /// </summary>
        private PictureManager pictureManager;

        /// <summary>
        /// Indicating whether the instance has been initialized.
        /// </summary>
        public bool IsInitialized;

        private event ShutdownCheck shutdownChecks;

        /// <summary>
        /// Created eagerly by the static initializer, so the private constructor runs once per
        /// AppDomain before Instance is first read.
        /// </summary>
        private static ShutdownGuard instance = new ShutdownGuard();
        /// <summary>
        /// Never assigned here, so it stays null unless other code sets it; locking on it while
        /// null throws ArgumentNullException.
        /// </summary>
        public static object SyncRoot;
        private PhotoViewModel photoModel;
        /// <summary>
        /// Gets the current session task.
        /// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public ProgressTaskBase GetSession()
        {
                return this.session;
        }

        /// <summary>
        /// Sets the current session task.
        /// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void SetSession(ProgressTaskBase value)
        {
                this.session = value;
        }

        /// <summary>
        /// Gets the picture manager.
        /// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public PictureManager GetPictures()
        {
                // Lazy creation with no lock: two threads calling at the same moment can each
                // build a PictureManager, and one of them gets overwritten.
                if (pictureManager == null)
                {                
                    pictureManager = new PictureManager();
                }

                return this.pictureManager;
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void AddShutdownCheck(ShutdownCheck check)
        {
            // Adding the same delegate twice registers it twice, so it runs twice when CanShutdown
            // is called.
            shutdownChecks += check;
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void RemoveShutdownCheck(ShutdownCheck check)
        {
            // Removes only the last matching registration; removing a delegate that was never
            // added is a no-op.
            shutdownChecks -= check;
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public bool CanShutdown()
        {
            // Each handler returns a bool; every handler runs, and closing is allowed only when
            // all of them allow it. With no handlers registered the field is null, so closing is
            // allowed.
            ShutdownCheck checks = shutdownChecks;
            if (checks == null)
            {
                return true;
            }
            bool allowed = true;
            foreach (ShutdownCheck check in checks.GetInvocationList())
            {
                allowed &= check();
            }
            return allowed;
        }

        /// <summary>
        /// Prevents a default instance of the <see cref="ShutdownGuard"/> class from being created.
        /// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private ShutdownGuard()
        {
            // Set only here, so every reachable instance reports true; the flag never goes back to
            // false.
            IsInitialized = true;
        }

        public static ShutdownGuard Instance
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return instance;
            }
        }

        /// <summary>
        /// Gets the photo view model.
        /// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public PhotoViewModel GetPhotoModel()
        {
                return this.photoModel;
        }

        /// <summary>
        /// Sets the photo view model.
        /// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void SetPhotoModel(PhotoViewModel value)
        {
                this.photoModel = value;
        }
    }
}

namespace PictureManagement
{
    using IxdaLia.Album.Core;
    using IxdaLia.Core;
    using IxdaLia.Core.Model.Image;

    /// <summary>
    /// The local album model.
    /// </summary>
    internal class PictureManager : IPictureManager
    {
        /// <summary>
        /// Gets all albums photos.
        /// </summary>
        /// <returns>
        /// The album photo infos.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public List<SFImageAlbumInfo> GetAllAlbumsPhotos()
        {
            // Every query forwards to the shared PhotoLocalSource instance, so this class holds no
            // state of its own.
            return PhotoLocalSource.Instance.QueryPhotoAlbums();
        }

        /// <summary>
        /// Queries the camera photos.
        /// </summary>
        /// <returns>
        /// The phote infos.
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public List<SFImageInfo> QueryCameraPhotos()
        {
            return PhotoLocalSource.Instance.QueryCameraPhotos();
        }

        /// <summary>
        /// Queries the photos.
        /// </summary>
        /// <returns>
        /// The phote infos.
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public List<SFImageInfo> QueryPhotos()
        {
            return PhotoLocalSource.Instance.QueryPhotos();
        }

        /// <summary>
        /// Queries from windows photos.
        /// </summary>
        /// <returns>
        /// The phote infos.
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public List<SFImageInfo> QueryWinPhotos()
        {
            return PhotoLocalSource.Instance.QueryFromWinPhotos();
        }

        /// <summary>
        /// Queries the thumbnails.
        /// </summary>
        /// <param name="ids">
        /// The ids.
        /// </param>
        /// <returns>
        /// The phote thumbnails.
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public Dictionary<int, byte[]> QueryThumbnails(List<int> ids)
        {
            // Result is keyed by photo id; ids with no matching photo may be missing from the
            // dictionary, depending on PhotoLocalSource.
            return PhotoLocalSource.Instance.QueryPhotoThumbnails(ids);
        }
    }
}

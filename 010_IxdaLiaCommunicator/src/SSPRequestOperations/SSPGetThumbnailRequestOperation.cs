/*
 * Requests thumbnails from the device by media id for one media kind, or by file path for images
 * and videos. The media type is fixed at construction and read back through MediaType. FinishBlock
 * hands the parsed reply to the data manager together with that type, then removes the session.
 */
using System;
using System.Collections.Generic;
using IxdaLia.Infrastructure;
using IxdaLia.Communicator.Common;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using System.Linq;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    // When the request is done, will used the CurContext.CurSessionMgr.Remove (SessionId);

    public sealed class SSPGetThumbnailRequestOperation : SSPRequestOperationBase
    {
        private GetThumbnailRequestType _mediaType;
        public GetThumbnailRequestType MediaType {
            get {
                return _mediaType;
            }
        }

        /// <summary>
        /// Each id becomes one entry of the matching kind. A type outside the three cases, such as
        /// FileThumbnail, or an empty id list gives a request with no entries.
        /// </summary>
        public SSPGetThumbnailRequestOperation (GetThumbnailRequestType mediaType, List<ulong> mediaIds) : base (false)
        {
            _mediaType = mediaType;
            var request = ixdezo.SSPGetThumbnailRequest.CreateBuilder();
            request.Type = ixdezo.SSPRequestType.GET_THUMBNAIL_REQUEST;
            switch (_mediaType) {
                case GetThumbnailRequestType.PhotoThumbnail:
                    foreach (var f in mediaIds) 
                        request.AddImage (ixdezo.SSPImageFile.CreateBuilder ()
                                                            .SetMediaId (f)
                                                            .Build ());
                    break;
                case GetThumbnailRequestType.AudioAlbumThumbnail:
                    foreach (var f in mediaIds) 
                        request.AddAudioAlbum (ixdezo.SSPAudioAlbum.CreateBuilder ()
                                                            .SetAlbumId (f)
                                                            .Build ());
                    break;
                case GetThumbnailRequestType.VideoThumbnail:
                    foreach (var f in mediaIds) 
                        request.AddVideo (ixdezo.SSPVideoFile.CreateBuilder ()
                                                            .SetMediaId (f)
                                                            .Build ());
                    break;
            }
            _Request = request.Build ();
        }

        // Add function for transfer by path
        public SSPGetThumbnailRequestOperation (List<string> files,SFDataManager dataMgr) : base (false)
        {
            _mediaType = GetThumbnailRequestType.FileThumbnail;

            // Paths already in the data manager's thumbnail cache are skipped, as are paths that
            // are neither image nor video, so a list of only cached files gives an empty request.
            // Duplicate paths are kept.
            var photo_files = files.Where (f => MediaHelper.IsImage (f) && !dataMgr.FileThumbnailData.ContainsKey (f)).ToList ();
            var video_files = files.Where (f => MediaHelper.IsVideo (f) && !dataMgr.FileThumbnailData.ContainsKey (f)).ToList ();

            var request = ixdezo.SSPGetThumbnailRequest.CreateBuilder();
            request.Type = ixdezo.SSPRequestType.GET_THUMBNAIL_REQUEST;

            // Path entries carry media id 0 and name the file by its path.
            foreach (var f in photo_files) 
                request.AddImage (ixdezo.SSPImageFile.CreateBuilder ()
                                                        .SetMediaId (0)
                                                        .SetPath(f)
                                                        .Build ());

            foreach (var f in video_files) 
                request.AddVideo (ixdezo.SSPVideoFile.CreateBuilder ()
                                                        .SetMediaId (0)
                                                        .SetPath(f)
                                                        .Build ());

            _Request = request.Build ();
        }

        public override void FinishBlock ()
        {
            var data = _DataBuffer.ToArray ();
            var response = ixdezo.SSPGetThumbnailResponse.CreateBuilder ().MergeFrom (data).Build ();
            // The type chosen at construction goes along with the reply, because every kind of
            // reply is parsed as the same response type.
            CurContext.CurDataMgr?.SetThumbnailInfo (_mediaType, response);
            CurContext.CurSessionMgr?.Remove (SessionId);
        }
    }
}

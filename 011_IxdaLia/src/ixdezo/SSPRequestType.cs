/*
 * Message type codes for requests, responses and change notices. Only the first member is set, to
 * 1, and each later member takes the next integer.
 */
namespace ixdezo
{
    public enum SSPRequestType
    {
        /// <summary>
        /// Because values are implicit, inserting a member shifts every code below it, so new
        /// members belong after UPDATE_FILE_INFO_RESPONSE, which is 41.
        /// </summary>
        HEART_BEAT_REQUEST = 1,
        GET_DEVICE_INFO_REQUEST,
        GET_THUMBNAIL_REQUEST,
        GET_PHOTO_LIB_REQUEST,
        GET_VIDEO_LIB_REQUEST,
        GET_AUDIO_LIB_REQUEST,
        GET_DIR_FILES_REQUEST,
        GET_FILE_COUNT_REQUEST,
        GET_FILE_EXIST_REQUEST,
        GET_CREATE_FOLDER_REQUEST,
        GET_RENAME_FILE_REQUEST,
        GET_DOWNLOAD_FILE_REQUEST,
        /// <summary>
        /// Related codes sit side by side, for example download request 12, response header 13 and
        /// response body 14.
        /// </summary>
        GET_DOWNLOAD_FILE_RESPONSE_HEADER,
        GET_DOWNLOAD_FILE_RESPONSE_BODY,
        GET_UPLOAD_FILE_REQUEST_HEADER,
        GET_UPLOAD_FILE_RESPONSE_HEADER,
        GET_UPLOAD_FILE_REQUEST_BODY,
        GET_UPLOAD_FILE_RESPONSE,
        GET_DELETE_FILE_REQUEST,
        PHOTO_LIB_CHANGE,
        AUDIO_LIB_CHANGE,
        VIDEO_LIB_CHANGE,
        MONITOR_FOLDER_REQUEST,
        MONITOR_FOLDER_RESPONSE_HEADER,
        MONITOR_FOLDER_RESPONSE,
        GET_CLIPBOARD_REQUEST,
        POST_CLIPBOARD_REQUEST,
        CLEAR_CLIPBOARD_REQUEST,
        DELETE_CLIPBOARD_REQUEST,
        CLIPBOARD_CHANGE,
        /// <summary>
        /// Handshake codes run in pairs: request 01 is 31, response 01 is 32, request 02 is 33 and
        /// response 02 is 34.
        /// </summary>
        HANDSHAKE_REQUEST_01,
        HANDSHAKE_RESPONSE_01,
        HANDSHAKE_REQUEST_02,
        HANDSHAKE_RESPONSE_02,
        QUIT_REQUEST,
        CANCEL_REQUEST,
        PHOTO_SYNC_REQUEST,
        FILE_CHANGE,
        SYNC_MONITOR_REQUEST,
        UPDATE_FILE_INFO,
        UPDATE_FILE_INFO_RESPONSE,
    }

}

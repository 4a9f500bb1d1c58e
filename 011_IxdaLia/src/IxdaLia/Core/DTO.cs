/*
 * Plain data types for a request/response API: enums name the request kinds, response kinds and
 * status values, and small classes pair one of these kinds with a payload. Several use a generic
 * data field, so one envelope shape can carry different results.
 */
using IxdaLia.Core.Actions;
using System;
using System.Collections.Generic;

namespace IxdaLia.Core
{
    // ====================================
    // API endpoints
    public enum APIRequest
    {
        list_files,
        list_albums,
        list_album_files,
        make_album,
        delete,
        song_details
    };

    /// <summary>
    /// Response kinds do not mirror the requests one for one: list_album_files has no matching
    /// response member, while download and error exist only as responses.
    /// </summary>
    public enum APIResponse
    {
        list_files,
        list_albums,
        make_album,
        delete,
        song_details,
        download,
        error
    }

    public enum APIStatus
    {
        ok,
        error,
        overwrite
    };

    // Dir (aka album)
    public struct SSPDir
    {
        /// <summary>
        /// Identifiers and the four counts are unsigned 64-bit values, so they are never negative.
        /// </summary>
        public UInt64 dir_id;
        public UInt64 dir_parent;
        public UInt64 dir_count;
        public UInt64 count_local;
        public UInt64 count_cloud;
        public UInt64 count_sd;
        public bool dir_contains;
        public string dir_path;
        public string dir_name;
    }

    // ===============================================
    // List API structs
    public class GenRequest
    {
        public string requestSource;
        public APIRequest request;
    }

    public class GenResponse<T>
    {
        public APIResponse response;

        public T data;
    }

    // === END SSP LIST ===
    // ====================

    // === Make Album ================
    public class SSPMakeAlbumReq
    {
        public APIRequest type;
        public string path;
    }

    public class SSPMakeAlbumResp
    {
        public APIResponse response;
        public string data;
        /// <summary>
        /// The status is kept as free text here, not as an APIStatus value.
        /// </summary>
        public string status;
    }

    // === Delete library Obj [album, files]=================
    public class SSPDeleteLibraryReq<T>
    {
        public APIRequest type;
        /// <summary>
        /// The payload type is left to the caller, so one request shape can carry whatever
        /// identifies the albums or files to delete.
        /// </summary>
        public T data;
    }

    // === Music: Get Song Details=================
    public class SSPMusicDetailReq
    {
        public APIRequest type;
        public UInt64 id;
    }

    public class SSPDetailResp<T>
    {
        public APIResponse response;
        public T data;
    }
}

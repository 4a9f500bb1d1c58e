/*
 * Carries metadata for one music track: title, artist, album and their ids, track number,
 * duration, year, MIME type and two timestamps stored as doubles, plus integer flags for music,
 * podcast, ringtone, alarm, notification and DRM.
 */
namespace IxdaLia.Core.Model.Audio
{
    public class MusicAlbumInfo
    {
        public string artist { get; set; }
        public double date_modified { get; set; }

        public string album { get; set; }
        public int is_alarm { get; set; }
        public int is_ringtone { get; set; }
        public int track { get; set; }

        public int is_podcast { get; set; }
        public int is_music { get; set; }
        public int artist_id { get; set; }
        public int is_drm { get; set; }
        public int album_id { get; set; }
        public int duration { get; set; }
        public string title { get; set; }
        public int is_notification { get; set; }
        public string mime_type { get; set; }
        public double date_added { get; set; }
        public int year { get; set; }

    }
}

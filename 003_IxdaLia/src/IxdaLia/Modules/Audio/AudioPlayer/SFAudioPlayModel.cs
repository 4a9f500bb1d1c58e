/*
 * Holds a song's list number, basic info, duration and local file Uri for sharing between UI and
 * service. Assigning a new LocalPath reads the file's tags with TagLib. It then fills the song's
 * Name, ArtistName and AlbumName only where those are still null, so values already set are never
 * overwritten. Reading blocks the calling thread and is retried. Duration is only stored here,
 * never computed.
 */
using System;
using IxdaLia.Core.Model;
using System.Runtime.CompilerServices;
using IxdaLia.Core.Model.Audio;
using TagLib;

namespace IxdaLia.Modules.Audio.AudioPlayer
{
    /// <summary>
    /// This class provides the extended properties for SongInfo
    /// which the UI and the service can share.
    /// </summary>
    public class SFAudioPlayModel
    {
        private int _number;
        private SFSongInfo _songInfo;
        private TimeSpan _duration;
        private Uri _localPath;

        /// <summary>
        /// 列表中的编号
        /// </summary>
        public int Number
        {
            get { return _number; }
            set { _number = value; }
        }

        /// <summary>
        /// Song的基本信息
        /// </summary>
        public SFSongInfo SongInfo
        {
            get { return _songInfo; }
            set { _songInfo = value; }
        }

        /// <summary>
        /// The info must be non-null before LocalPath is assigned, because the setter writes into
        /// it.
        /// </summary>
        public SFAudioPlayModel(SFSongInfo info)
        {
            SongInfo = info;
        }

        /// <summary>
        /// 总时间
        /// </summary>
        public TimeSpan Duration
        {
            get { return _duration; }
            set { _duration = value; }
        }

        public Uri LocalPath
        {
            get { return _localPath; }
            set
            {
                // Assigning an equal Uri skips the tag read entirely.
                if (_localPath != value)
                {
                    _localPath = value;
                    TagLib.File file = null;
                    int count = 0;
                    while (file == null)
                    {
                        try
                        {
                            // Sleeps 500 ms before each retry but not before the first try.
                            if(count > 0)  System.Threading.Thread.Sleep(500);

                            file = TagLib.File.Create(_localPath.LocalPath);
                        }
                        // ReSharper disable once EmptyGeneralCatchClause
                        catch
                        {
                            // Gives up after three failed attempts (counts 1, 2, 3), about one
                            // second of waiting in all. The new path stays stored, but the song
                            // info is left untouched.
                            count++;
                            if (count > 2 && file == null)
                            {
                                return;
                            }
                        }
                    }

                    if (file != null && file.Tag != null)
                    {
                        if (SongInfo.Name == null)
                        {
                            // The tag title may itself be null, in which case Name stays null.
                            SongInfo.Name = file.Tag.Title;
                        }

                        if (file.Tag.Performers.Length != 0 && SongInfo.ArtistName == null)
                        {
                            // Only the first performer is used as the artist.
                            SongInfo.ArtistName = file.Tag.Performers[0];
                        }

                        if ((file.Tag.Album != null) && (SongInfo.AlbumName == null))
                        {
                            SongInfo.AlbumName = file.Tag.Album;
                        }
                    }

                }
            }
        }
    }
}

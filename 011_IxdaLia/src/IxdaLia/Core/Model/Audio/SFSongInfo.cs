/*
 * Song model for data-contract serialization carrying sort order, duration, image path, artist,
 * album, genre, year and track. Only Sort, AudioStatus and IsSelected raise notifications through
 * the inherited NotifyPropertyChanged; the rest are auto-properties whose changes go unreported.
 * IsSelected keeps AudioStatus in step using the same four-way mapping that SFFoldInfo uses.
 */
namespace IxdaLia.Core.Model.Audio
{
    using System.Runtime.Serialization;

    [DataContract]
    public class SFSongInfo : BaseModel
    {
        /// <summary>
        /// Unlike the descriptive fields below, Sort raises a notification when it changes.
        /// </summary>
        private int sort;

        [DataMember]
        public int Sort
        {
            get
            {
                return this.sort;
            }
            set
            {
                this.sort = value;
                this.NotifyPropertyChanged("Sort");
            }
        }

        [DataMember]
        public long Duration { get; set; }

        [DataMember]
        public string ImagePath { get; set; }

        /// <summary>
        /// Artist, album and genre each come as an id plus a display string, and nothing here keeps
        /// the two in agreement.
        /// </summary>
        [DataMember]
        public int ArtistId { get; set; }

        [DataMember]
        public string ArtistName { get; set; }

        [DataMember]
        public int AlbumId { get; set; }

        [DataMember]
        public string AlbumName { get; set; }

        [DataMember]
        public int GenreId { get; set; }

        [DataMember]
        public string Genre { get; set; }

        [DataMember]
        public int Year { get; set; }

        [DataMember]
        public int Track { get; set; }

        /// <summary>
        /// Setting AudioStatus directly leaves IsSelected untouched; only the IsSelected setter
        /// syncs the two.
        /// </summary>
        private SFAudioStatus audioStatus;

        [DataMember]
        public SFAudioStatus AudioStatus
        {
            get
            {
                return this.audioStatus;
            }
            set
            {
                this.audioStatus = value;
                this.NotifyPropertyChanged("AudioStatus");
            }
        }

        private bool isSelected;

        [DataMember]
        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }
            set
            {
                this.isSelected = value;
                if (this.isSelected)
                {
                    // Example: a song in PausedAndUnSelected that gets selected becomes
                    // PausedAndSelected and fires the AudioStatus notification, then the
                    // IsSelected one; a status outside the four pairs is left alone.
                    if (this.AudioStatus == SFAudioStatus.PausedAndUnSelected)
                    {
                        this.AudioStatus = SFAudioStatus.PausedAndSelected;
                    }
                    if (this.AudioStatus == SFAudioStatus.PlayingAndUnSelected)
                    {
                        this.AudioStatus = SFAudioStatus.PlayingAndSelected;
                    }
                }
                else
                {
                    if (this.AudioStatus == SFAudioStatus.PausedAndSelected)
                    {
                        this.AudioStatus = SFAudioStatus.PausedAndUnSelected;
                    }
                    if (this.AudioStatus == SFAudioStatus.PlayingAndSelected)
                    {
                        this.AudioStatus = SFAudioStatus.PlayingAndUnSelected;
                    }
                }
                this.NotifyPropertyChanged("IsSelected");
            }
        }
    }
}

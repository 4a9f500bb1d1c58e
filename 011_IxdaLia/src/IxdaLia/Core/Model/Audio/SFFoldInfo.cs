/*
 * Folder node in a tree of folders with song counts, where each node holds child nodes of the same
 * type. Every settable property except ImagePath raises a notification through the inherited
 * NotifyPropertyChanged. Selection and playback state are kept together: setting IsSelected
 * rewrites AudioStatus into the matching Selected or UnSelected variant, which fires an
 * AudioStatus notification before the IsSelected one.
 */
namespace IxdaLia.Core.Model.Audio
{
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;

    [DataContract]
    public class SFFoldInfo : BaseModel
    {
        private int songCount;

        [DataMember]
        public int SongCount
        {
            get
            {
                return this.songCount;
            }
            set
            {
                this.songCount = value;
                this.NotifyPropertyChanged("SongCount");
            }
        }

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

        [DataMember]
        public string ImagePath { get; set; }

        /// <summary>
        /// Children make the tree recursive; each child is itself an SFFoldInfo with its own
        /// selection and status.
        /// </summary>
        private ObservableCollection<SFFoldInfo> children;

        [DataMember]
        public ObservableCollection<SFFoldInfo> Children
        {
            get
            {
                return this.children;
            }
            set
            {
                this.children = value;
                this.NotifyPropertyChanged("Children");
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
                // Only the four paused and playing pairs are remapped, and any other status stays
                // as it is. Example: PlayingAndSelected with value false becomes
                // PlayingAndUnSelected.
                if (this.isSelected)
                {
                    if (this.AudioStatus == SFAudioStatus.PausedAndUnSelected)
                    {
                        // After this rewrite the following check cannot match, so at most one
                        // rewrite happens per set.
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
                // Runs last, so listeners see the new AudioStatus before they hear that IsSelected
                // changed.
                this.NotifyPropertyChanged("IsSelected");
            }
        }

        private bool isExpanded;

        [DataMember]
        public bool IsExpanded
        {
            get
            {
                return this.isExpanded;
            }
            set
            {
                this.isExpanded = value;
                this.NotifyPropertyChanged("IsExpanded");
            }
        }

        public SFFoldInfo() : base()
        {
            this.children = new ObservableCollection<SFFoldInfo>();
            // Going through the setters raises IsSelected and IsExpanded notifications during
            // construction and runs the status mapping on the default AudioStatus.
            this.IsSelected = false;
            this.IsExpanded = false;
        }
    }
}

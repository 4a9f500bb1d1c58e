/*
 * Album model marked for data-contract serialization, holding icon bytes, year, artist and its
 * songs. Only AlbumIcon and songInfos report changes through the inherited NotifyPropertyChanged;
 * year, ArtistId and ArtistName are auto-properties that raise nothing.
 */
namespace IxdaLia.Core.Model.Audio
{
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;

    [DataContract]
    public class SFAlbumInfo : BaseModel
    {
        private byte[] albumIcon;

        [DataMember]
        public byte[] AlbumIcon
        {
            get
            {
                return this.albumIcon;
            }
            set
            {
                this.albumIcon = value;
                this.NotifyPropertyChanged("AlbumIcon");
            }
        }

        [DataMember]
        public string year { get; set; }

        [DataMember]
        public int ArtistId { get; set; }

        [DataMember]
        public string ArtistName { get; set; }

        private ObservableCollection<SFSongInfo> songInfo;

        [DataMember]
        public ObservableCollection<SFSongInfo> songInfos
        {
            get
            {
                return this.songInfo;
            }
            set
            {
                // Only replacing the whole collection is reported here; adding or removing songs
                // raises the collection's own CollectionChanged instead.
                this.songInfo = value;
                this.NotifyPropertyChanged("songInfos");
            }
        }

        public SFAlbumInfo() : base()
        {
            // Assigned through the field, so no notification fires; DataContractSerializer skips
            // constructors, so a deserialized album holds only what the data supplies.
            this.songInfo = new ObservableCollection<SFSongInfo>();
        }
    }
}

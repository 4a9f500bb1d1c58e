/*
 * Artist model for data-contract serialization that owns a collection of albums and a selection
 * flag, both reporting changes by property name through the inherited NotifyPropertyChanged.
 */
namespace IxdaLia.Core.Model.Audio
{
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;

    [DataContract]
    public class SFArtistInfo : BaseModel
    {
        private ObservableCollection<SFAlbumInfo> albumInfos;

        [DataMember]
        public ObservableCollection<SFAlbumInfo> albumInfo
        {
            get
            {
                return this.albumInfos;
            }
            set
            {
                this.albumInfos = value;
                // The notified name is the property name albumInfo, not the field name albumInfos.
                this.NotifyPropertyChanged("albumInfo");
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
                this.NotifyPropertyChanged("IsSelected");
            }
        }

        public SFArtistInfo() : base()
        {
            // Starts empty so albums can be added at once; assigning the field raises no
            // notification.
            this.albumInfos = new ObservableCollection<SFAlbumInfo>();
        }
    }
}

/*
 * Plain container of three lists, all left null until assigned: album groups, songs, and songs per
 * group.
 */
namespace IxdaLia.Core.Model.Audio
{
    using System.Collections.Generic;

    public class MusicInfo
    {
        public List<MusicAlbumInfo> all_group { get; set; }

        public List<SongInfo> all_item { get; set; }

        public List<Music_Item_Group_Info> item_with_group { get; set; }
    }
}

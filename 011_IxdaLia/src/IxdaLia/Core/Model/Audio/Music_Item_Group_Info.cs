/*
 * Ties an id and a list string to the songs in that group; items starts null.
 */
namespace IxdaLia.Core.Model.Audio
{
    using System.Collections.Generic;

    public class Music_Item_Group_Info
    {
        public int id { get; set; }
        public string list { get; set; }
        public List<SongInfo> items { get; set; }
    }
}

namespace IxdaLia.Core.Model.Audio
{
    /// <summary>
    /// 歌曲信息
    /// </summary>
    public class SongInfo
    {
        //音乐文件名
        public string _display_name { get; set; }
        //是否为闹钟铃声
        public int is_alarm { get; set; }
        //是否要手机铃声
        public int is_ringtone { get; set; }
        //歌曲演唱者
        public string artist { get; set; }
        //修改时间(与设备一致，精确到秒)
        public double date_modified { get; set; }
        //专辑名称
        public string album { get; set; }
        //歌曲在专辑中的第几首(200的话表示专辑第二碟第0首专辑)
        public int track { get; set; }
        //是否是播客
        public int is_podcast { get; set; }
        //是否为音乐
        public int is_music { get; set; }
        //歌曲演唱者id
        public int artist_id { get; set; }
        //Is digital rights management (1=true, 0=false)
        public int is_drm { get; set; }
        //歌曲专辑的id
        public int album_id { get; set; }
        //歌曲时长
        public int duration { get; set; }
        //文字形式的歌名(title)
        public string title { get; set; }
        //是否为通知
        public int is_notification { get; set; }
        //MIME类型(audio/mpeg)
        public string mime_type { get; set; }
        //id(9579)
        public int _id { get; set; }
        //日期增加
        public double date_added { get; set; }
        //年
        public int year { get; set; }
        //歌曲路径(/storage/emulated/0/Music/歌曲.mp3)
        public string _data { get; set; }
        //大小(字节) (5702690)歌曲大小约5.434M
        public double _size { get; set; }
        //流派id
        public int genre_id { get; set; }
        //流派名
        public static string[] genre = { "Blues", "Classic Rock", "Country", "Dance", "Disco", "Funk", "Grunge", "Hip-Hop", "Jazz", "Metal", "New Age", "Oldies", "Other", "Pop", "Rhythm and Blues", "Rap", "Reggae", "Rock", "Techno", "Industrial", "Alternative", "Ska", "Death Metal", "Pranks", "Soundtrack", "Euro-Techno", "Ambient", "Trip-Hop", "Vocal", "Jazz+Funk", "Fusion", "Trance", "Classical", "Instrumental", "Acid", "House", "Folk", "Psychadelic", "Blues-Rock", "Hard Rock", "Folk-Rock", "Freestyle", "Breakbeat", "Progressive", "Emo", "Dream", "Vocal Trance", "Goa",
            "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre",
            "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre",
            "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre",
            "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre",
            "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre",
            "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre",
            "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre",
            "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre",
            "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre",
            "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre", "Unknown Genre" };
    }
}

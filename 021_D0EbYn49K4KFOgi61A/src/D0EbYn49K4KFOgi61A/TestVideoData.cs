/*
 * Builds in-memory video fixtures: CreateTestVideos makes 100 videos with fixed size, duration and
 * resource strings, then passes each to AssignShowDates, which sorts them by index into
 * display-date groups. CreateTestAlbums calls CreateTestVideos once and fills seven albums from
 * that single list. CreateTestThumbnails does not use the other two methods: it downloads five
 * images over HTTP and gives each requested media id one of them at random. Nothing is kept
 * between calls, so every call rebuilds its data and repeats the downloads.
 */
using IxdaLia.Core.Model.Video;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
namespace D0EbYn49K4KFOgi61A
{
    class TestVideoData
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<SFVideoAlbumInfo> CreateTestAlbums()
        {
            // Built once, outside the loop, so all seven albums are filled from the same 100
            // entries rather than each album getting a fresh set.
            List<SFVideoInfo> videoInfos = TestVideoData.CreateTestVideos();
            List<SFVideoAlbumInfo> infos = new List<SFVideoAlbumInfo>();
            for (int i = 0; i < 7; i++)
            {
                SFVideoAlbumInfo sfImageAlbumInfo = new SFVideoAlbumInfo
                {
                    Name = StringResources.bIwa8r6CF(0) + i.ToString(),
                    Path = StringResources.bIwa8r6CF(16) + i.ToString(),
                    Size = 156345L,
                    VideoInfos = new ObservableCollection<SFVideoInfo>(),
                    CreatedDate = StringResources.bIwa8r6CF(82),
                    ModifiedDate = StringResources.bIwa8r6CF(82)
                };
                foreach (SFVideoInfo videoInfo in videoInfos)
                {
                    sfImageAlbumInfo.VideoInfos.Add(videoInfo);
                }
                infos.Add(sfImageAlbumInfo);
            }

            return infos;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<SFVideoInfo> CreateTestVideos()
        {
            List<SFVideoInfo> infos = new List<SFVideoInfo>();
            for (int i = 0; i < 100; i++)
            {
                SFVideoInfo tempVideoInfo = new SFVideoInfo
                {
                    Id = i,
                    Name = StringResources.bIwa8r6CF(124),
                    Path = StringResources.bIwa8r6CF(174),
                    Size = 156345L,
                    CreatedDate = DateTime.Now,
                    ModifiedDate = DateTime.Now,
                    Thumbnail = null,
                    Duration = 8247,
                    Resolution = StringResources.bIwa8r6CF(262),
                    Mime_type = StringResources.bIwa8r6CF(280)
                };
                // Runs after the initializer, so for the indices it covers, the dates it sets
                // replace the ones just assigned.
                TestVideoData.AssignShowDates(i, tempVideoInfo);
                infos.Add(tempVideoInfo);
            }
            return infos;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<int, byte[]> CreateTestThumbnails(List<int> mediaIds)
        {
            // A null id list gives null rather than an empty dictionary; an empty list still does
            // all five downloads and returns an empty dictionary.
            if (mediaIds == null)
            {
                return null;
            }
            List<string> urls = new List<string>
            {
                StringResources.bIwa8r6CF(302),
                StringResources.bIwa8r6CF(318),
                StringResources.bIwa8r6CF(334),
                StringResources.bIwa8r6CF(350),
                StringResources.bIwa8r6CF(366),
                StringResources.bIwa8r6CF(380),
                StringResources.bIwa8r6CF(396),
                StringResources.bIwa8r6CF(412),
                StringResources.bIwa8r6CF(428),
                StringResources.bIwa8r6CF(444)
            };
            Dictionary<int, byte[]> dictionaryUrl = new Dictionary<int, byte[]>();
            Dictionary<int, byte[]> results = new Dictionary<int, byte[]>();
            try
            {
                // Only the first five URLs are fetched. Each is appended to the base string and
                // read fully into one byte array, keyed 0 to 4.
                for (int i = 0; i < 5; i++)
                {
                    Stream sr = ((HttpWebResponse)((HttpWebRequest)WebRequest.Create(StringResources.bIwa8r6CF(460) + urls[i])).GetResponse()).GetResponseStream();
                    List<byte> imageBytes = new List<byte>();
                    byte[] data = new byte[4096];
                    int readLength;
                    do
                    {
                        // Read returns 0 only at end of stream, which ends the loop. Copying just
                        // readLength bytes keeps leftover buffer contents from an earlier, longer
                        // read out of the image.
                        readLength = sr.Read(data, 0, data.Length);
                        for (int j = 0; j < readLength; j++)
                        {
                            imageBytes.Add(data[j]);
                        }
                    } while (readLength > 0);
                    sr.Close();
                    dictionaryUrl.Add(i, imageBytes.ToArray());
                }
                Random rand = new Random();
                for (int i = 0; i < mediaIds.Count; i++)
                {
                    // Random.Next is non-negative, so the remainder is always 0 to 4, a key
                    // present in dictionaryUrl; for example, Next returning 12 picks index 2. Ids
                    // that land on the same index share one byte array.
                    int imageIndex = rand.Next() % 5;
                    // Add throws ArgumentException if mediaIds holds a duplicate id.
                    results.Add(mediaIds[i], dictionaryUrl[imageIndex]);
                }
            }
            catch (Exception)
            {
                // Any failure, such as a WebException from a download or a duplicate id, reaches
                // the caller unchanged, and no partial result is returned.
                throw;
            }

            return results;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AssignShowDates(int i, SFVideoInfo temp)
        {
            // Index decides the group: 0 to 27 take the first pair of strings and 31 to 59 the
            // second. Because 41 to 59 are already taken by the branch before it, the last branch
            // only gets 60 to 99 of the indices CreateTestVideos produces.
            if (i < 28)
            {
                temp.CreatedDate = System.DateTime.Now;
                // Copying CreatedDate makes both dates equal, whereas two separate DateTime.Now
                // reads could differ by a tick.
                temp.ModifiedDate = temp.CreatedDate;
                temp.ShowMonthDate = StringResources.bIwa8r6CF(512);
                temp.ShowWeekDate = StringResources.bIwa8r6CF(536);
            }
            else if (i > 30 && i < 60)
            {
                temp.CreatedDate = System.DateTime.Now;
                temp.ModifiedDate = temp.CreatedDate;
                temp.ShowMonthDate = StringResources.bIwa8r6CF(570);
                temp.ShowWeekDate = StringResources.bIwa8r6CF(594);
            }
            else if (i > 40)
            {
                temp.CreatedDate = System.DateTime.Now;
                temp.ModifiedDate = temp.CreatedDate;
                temp.ShowMonthDate = StringResources.bIwa8r6CF(628);
                temp.ShowWeekDate = StringResources.bIwa8r6CF(652);
            }
        }
    }
}

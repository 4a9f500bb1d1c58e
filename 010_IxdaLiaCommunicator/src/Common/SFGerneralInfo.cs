/*
 * Converts device descriptions and phone media records into the app's own model objects. Product
 * and color strings become enum values, and product enums become display names. Image, audio,
 * video and album records become SF*Info objects, with IsFromSDCard worked out by comparing each
 * path against a root directory passed in on every call. GetPhoneImageUrl fetches a picture URL
 * from a remote JSON list, keeps that list on disk for offline use, and stores the first match on
 * the data manager's phone info. All these methods are static and share no state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.CompilerServices;
using IxdaLia.Communicator.JsonClasses;
using IxdaLia.Core.Model.Audio;
using IxdaLia.Core.Model.Image;
using IxdaLia.Core.Model.Video;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.Infrastructure;
using Newtonsoft.Json;
using ixdezo;

namespace IxdaLia.Communicator.Common
{
	public sealed class SFGerneralInfo
	{
		public const int SEND_BUFFER_SIZE = 32768;

		public const int RECEIVE_BUFFER_SIZE = 32768;

		public const int BUFFERED_STREAM_RATIO = 64;

		public const int BUFFERED_SEND_RATIO = 4;

		public const int SEND_BUFFER_SIZE_AOA = 16384;
		public const int RECEIVE_BUFFER_SIZE_AOA = 32768;

		private SFClientContext _curContext;

		internal SFClientContext CurContext
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _curContext;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_curContext = value;
			}
		}

		/// <summary>
		/// ValvodexF03 and ValvodexF03S both give "F03", and any value without a branch, such as
		/// ValvodexG3, gives an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetValvodexProductName(SFDeviceProductType type)
		{
			if (type == SFDeviceProductType.ValvodexDB1)
			{
				return "DB1";
			}
			if (type == SFDeviceProductType.ValvodexF03)
			{
				return "F03";
			}
			if (type == SFDeviceProductType.ValvodexF03P)
			{
				return "F03 Pro";
			}
			if (type == SFDeviceProductType.ValvodexM031)
			{
				return "M031";
			}
			if (type == SFDeviceProductType.ValvodexF03S)
			{
				return "F03";
			}
			if (type == SFDeviceProductType.ValvodexF03UP)
			{
				return "F03 并行";
			}
			if (type == SFDeviceProductType.ValvodexW031)
			{
				return "W031";
			}
			return String.Empty;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SFDeviceProductType GetDeviceProductType(string prodName)
		{
			// Lowercasing makes every prefix test below ignore case; a null name throws here,
			// before anything is logged.
			prodName = prodName.ToLower();
			Log.Message( "Prod Type: " + prodName);
			// The branches are tested in order and the first matching prefix wins, so the plain
			// "f03" comes after the longer F03 names. Names matching none stay Unspecified.
			SFDeviceProductType result = SFDeviceProductType.SFDeviceProductTypeUnknown;
			// A DB1 name counts only when "sslab" also appears after the start, e.g. "db1 sslab"
			// matches, while a bare "db1" matches no branch and stays unknown.
			if (prodName.StartsWith("db1") && prodName.IndexOf( "sslab" ) > 0)
			{
				result = SFDeviceProductType.ValvodexDB1;
			}
			else if (prodName.StartsWith("f03 pro"))
			{
				result = SFDeviceProductType.ValvodexF03P;
			}
			else if (prodName.StartsWith("m031"))
			{
				result = SFDeviceProductType.ValvodexM031;
			}
			else if (prodName.StartsWith("f03 s"))
			{
				result = SFDeviceProductType.ValvodexF03S;
			}
			else if (prodName.StartsWith("f03up"))
			{
				result = SFDeviceProductType.ValvodexF03UP;
			}
			else if (prodName.StartsWith("f03 并行"))
			{
				result = SFDeviceProductType.ValvodexF03UP;
			}
			else if (prodName.StartsWith("f03"))
			{
				result = SFDeviceProductType.ValvodexF03;
			}
			else if (prodName.StartsWith("g3"))
			{
				result = SFDeviceProductType.ValvodexG3;
			}
			else if (prodName.StartsWith("w031"))
			{
				result = SFDeviceProductType.ValvodexW031;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SFDeviceColorType GetDeviceColorType(string color)
		{
			SFDeviceColorType result = SFDeviceColorType.SFDeviceColorTypeUnknown;
			// The two-part white names are tested before plain "white" because they also start
			// with "white"; in the other order "WHITE_SILVER" would become SFDeviceColorTypeWhite.
			color = color.ToLower();
			if (color.StartsWith("white_gold"))
			{
				result = SFDeviceColorType.WhiteGold;
			}
			else if (color.StartsWith("white_silver"))
			{
				result = SFDeviceColorType.WhiteSilver;
			}
			else if (color.StartsWith( "white" ))
			{
				result = SFDeviceColorType.SFDeviceColorTypeWhite;
			}
			else if (color.StartsWith("black"))
			{
				result = SFDeviceColorType.SFDeviceColorTypeBlack;
			}
			else if (color.StartsWith("gold"))
			{
				result = SFDeviceColorType.Gold;
			}
			else if (color.StartsWith("gray"))
			{
				result = SFDeviceColorType.Gray;
			}
			return result;
		}

		/// <summary>
		/// Formats the three timestamps as strings and fills in a missing created or modified date
		/// from the other. It then parses those strings back to DateTime to get the week and month
		/// grouping fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SFImageInfo SSPImageFile_SFImageInfo(SSPImageFile item,string RootDir)
		{
			string created = String.Empty;
			created = DateTimeHelper.GetDateTimeFromSeconds(item.CreatedTimestamp);
			string modifed = DateTimeHelper.GetDateTimeFromSeconds(item.ModifiedTimestamp);
			// DateTaken is divided by 1000 before the same conversion the other two timestamps get
			// directly, so its units are 1000 times finer.
			string takeDate = DateTimeHelper.GetDateTimeFromSeconds(item.DateTaken/1000);

			// Each empty date takes the other's value so DateTime.Parse below gets text; if both
			// are empty, both stay empty.
			if(created == String.Empty)
			{
				created = modifed;
			}

			if (modifed == String.Empty)
			{
				modifed = created;
			}

			SFImageInfo imageObj = new SFImageInfo()
			{
				Name = item.Title,
				Path = item.Path,
				Size = (long)item.FileSize,
				Thumbnail = null,
				Width = item.Width,
				Height = item.Height,
				Orientation = item.Orientation,
				Mime_type = FilePathHelper.GetExtension( item.Path ),
				Id = (int)item.MediaId,
				AlbumID = (int)item.AlbumId,
				CreatedDate = created,
				ModifiedDate = modifed,
				TakeDate = takeDate,
				IsDirectory = false,
				ModifiedDateUtc = modifed,
				IsFromSDCard = IsFromSDCard(item.Path,RootDir),
			};

			// For SD-card items the created date is replaced by the modified date, so their week
			// and month grouping follows the modified time.
			if(imageObj.IsFromSDCard)
			{
				imageObj.CreatedDate = imageObj.ModifiedDate;
			}

			// DateTime.Parse uses the current culture, so the formatted strings must parse under
			// it; TakeDate has no fallback and is parsed as it is.
			imageObj.ShowWeekDate = DateTimeHelper.GetWeekDate( DateTime.Parse( imageObj.CreatedDate ) );
			imageObj.ShowMonthDate = DateTimeHelper.GetMonthDate( DateTime.Parse( imageObj.CreatedDate ) );
			imageObj.TakeDateWeekDate = DateTimeHelper.GetWeekDate( DateTime.Parse( imageObj.TakeDate ) );
			imageObj.TakeDateMonthDate = DateTimeHelper.GetMonthDate( DateTime.Parse( imageObj.TakeDate ) );

			return imageObj;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SFSongInfo SSPAudioFile_SFSongInfo(SSPAudioFile item, string albumName, string RootDir)
		{
			SFSongInfo audioObj = new SFSongInfo()
			{
				Id = (int)item.MediaId,
				Duration = (long)(item.Duration * 1000),
				Path = item.Path,
				ArtistName = item.Artist,
				AlbumId = (int)item.AlbumId,
				AlbumName = albumName,
				Name = item.Title,
				Mime_type = FilePathHelper.GetExtension(item.Path),
				IsDirectory = false,
				Year = (int)item.Year,
				Track = (int)item.Track,
				Size = (long)item.FileSize, 
				ArtistId = (int)item.ArtistId,
				IsFromSDCard = IsFromSDCard(item.Path,RootDir),
				GenreId = (int)item.Genre
			};

			// The record's own genre name wins. Otherwise the numeric Genre indexes the
			// SongInfo.genre table, and the bounds check leaves Genre unset when the index is past
			// the end. For example, with a 10-entry table, Genre 12 gives no text, while GenreId
			// still holds 12.
			if (!string.IsNullOrEmpty(item.GenreName))
			{
				audioObj.Genre = item.GenreName;
			}
			else if ((long)item.Genre < SongInfo.genre.Length)
			{
				audioObj.Genre = SongInfo.genre[(int)item.Genre];
			}

			return audioObj;
		}


		/// <summary>
		/// Unlike the image conversion, the name is taken from the file path, the dates become
		/// DateTime values with no fallback between them, and the week and month fields follow the
		/// modified date.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SFVideoInfo SSPVideoFile_SFVideoInfo(SSPVideoFile item,string RootDir)
		{

			string created = DateTimeHelper.GetDateTimeFromSeconds(item.CreatedTimestamp);
			string modifed = DateTimeHelper.GetDateTimeFromSeconds(item.ModifiedTimestamp);


			SFVideoInfo info = new SFVideoInfo()
			{
				Name = FilePathHelper.GetFileName(item.Path),
				Path = item.Path,
				Size = (long)item.FileSize,
				Thumbnail = null,
				Duration = (int)(item.Duration * 1000),
				Orientation = item.Orientation,
				Mime_type = FilePathHelper.GetExtension(item.Path), 
				Id = (int)item.MediaId,
				AlbumID = item.AlbumId,
				CreatedDate = DateTime.Parse(created),
				ModifiedDate = DateTime.Parse(modifed),
				IsDirectory = false,
				IsFromSDCard = IsFromSDCard(item.Path,RootDir),
			};

			info.ShowWeekDate = DateTimeHelper.GetWeekDate(info.ModifiedDate);
			info.ShowMonthDate = DateTimeHelper.GetMonthDate(info.ModifiedDate);

			return info;
		}


		/// <summary>
		/// When the record has no album name, the name FilePathHelper.GetFileName derives from the
		/// album path is used instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SFVideoAlbumInfo SSPVideoAlbum_SFVideoAlbumInfo(SSPVideoAlbum item,string RootDir)
		{
			SFVideoAlbumInfo vaInfo = new SFVideoAlbumInfo()
			{
				Id = (int)item.AlbumId,
				Name = item.AlbumName,
				Path = item.AlbumPath,
				IsDirectory = true,
				VideoInfos = new ObservableCollection<SFVideoInfo>(),
				IsFromSDCard =IsFromSDCard(item.AlbumPath,RootDir),
			};
			if(string.IsNullOrEmpty(vaInfo.Name))
			{
				vaInfo.Name = FilePathHelper.GetFileName(vaInfo.Path);
			}
			return vaInfo;
		}

		/// <summary>
		/// Any path that does not begin with RootDir counts as SD card, e.g. with RootDir "/root",
		/// "/root/a.mp3" is internal and "/card/a.mp3" is not.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsFromSDCard(string absolutePath,string RootDir)
		{
			if(absolutePath.StartsWith( RootDir ))
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SFAlbumInfo SSPAudioAlbum_SFAlbumInfo(SSPAudioAlbum item,string RootDir)
		{
			SFAlbumInfo audioObj = new SFAlbumInfo()
			{
				Id = (int)item.AlbumId,
				Name = item.AlbumName,
				AlbumIcon = null,
				year = item.Year.ToString(),
				ArtistId = (int)item.ArtistId,
				ArtistName = item.Artist,
				IsDirectory = true,
				songInfos = new ObservableCollection<SFSongInfo>(),
				IsFromSDCard = IsFromSDCard(item.AlbumPath,RootDir),
			};

			return audioObj;
		}
		/// <summary>
		/// The size comes from the caller, not from the song, and the entry is marked as a file,
		/// not a directory.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SFFoldInfo SFSongInfo_SFFoldInfo(SFSongInfo si,long size,string RootDir)
		{
			SFFoldInfo fi = new SFFoldInfo
			{
				Id = si.Id,
				Name = si.Name,
				Path = si.Path,
				IsDirectory = false,
				Mime_type = FilePathHelper.GetExtension(si.Path),
				Size = size,
				IsFromSDCard = IsFromSDCard(si.Path,RootDir),
			};
			return fi;
		}

		/// <summary>
		/// Offline, it reads the cached list from disk. Online, it fetches a config JSON whose uri
		/// points at the image list, refreshes the cache, then searches the list. A failure or no
		/// match returns an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetPhoneImageUrl( SFDataManager sfDataMgr, string productType, string color )
		{
			Log.Message( "GetPhoneImageUrl: step into this function." );
			string strFileUrl = "http://images.example/productImageJson/work-t1_product_phone.json";
			// The cache sits in a folder named after the running process, under the user's roaming
			// application data folder.
			string strSaveDir = String.Format("{0}\\{1}\\",System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),System.Diagnostics.Process.GetCurrentProcess().ProcessName);
			string strFileName = "work-t1_product_phone.json";
			string strSaveFile = String.Format( "{0}\\{1}", strSaveDir, strFileName );
			try
			{
				string _responseFromServer = "";
				if( !HttpHelper.IsConnectedToInternet() )
				{
					if( File.Exists( strSaveFile ) )
					{
						_responseFromServer = System.IO.File.ReadAllText( strSaveFile );
					}
					else
					{
						return string.Empty;
					}
				}
				else
				{
					_responseFromServer = HttpHelper.AddHttpRequest(strFileUrl, "application/json", "", "", null);
					// A reply starting with a subCode field is taken as an error body rather than
					// data; this applies to both the config and the image list.
					if (_responseFromServer.StartsWith("{\"subCode\""))
					{
						Log.Message("GetPhoneImageUrl: parse response json error: " + _responseFromServer);
						return string.Empty;
					}

					SFJsonPhoneImagesConfig json_config = JsonConvert.DeserializeObject<SFJsonPhoneImagesConfig>(_responseFromServer);
					_responseFromServer = HttpHelper.AddHttpRequest( json_config.uri, "application/json", "", "", null );
					if(_responseFromServer.StartsWith("{\"subCode\""))
					{
						Log.Message( "GetPhoneImageUrl: parse response json error: " + _responseFromServer );
						return string.Empty;
					}
					//如果本地没有就存储到本地
					if( !File.Exists( strSaveFile ) )
					{
						Directory.CreateDirectory( strSaveDir );
						// Opening the StreamWriter in append mode creates an empty file, which is
						// closed at once; WriteAllText then writes the full list.
						using( StreamWriter fs = new StreamWriter( strSaveFile, true ) )
						{
							fs.Close();
						}

						System.IO.File.WriteAllText(strSaveFile, _responseFromServer);
					}
					else
					{
						// The hash Utils.GetMD5HashFromFile gives for the cached file is compared
						// with the fetched config's md5 field, and the file is rewritten only when
						// they differ.
						string strMd5 = Utils.GetMD5HashFromFile( strSaveFile );
						if( strMd5 != json_config.md5 )
						{
							File.WriteAllText( strSaveFile, _responseFromServer );
						}
					}

				}

				var images = JsonConvert.DeserializeObject<List<SFJsonPhoneImages>>(_responseFromServer );
				if (images != null && images.Count > 0)
				{
					foreach (var image in images)
					{
						if (image.ProductType.Equals(productType, StringComparison.CurrentCultureIgnoreCase) && image.Color.Equals(color, StringComparison.CurrentCultureIgnoreCase))
						{
							// HttpPhoneImagePath is set only while it is still null, so later
							// calls return their own match but leave the stored path unchanged.
							if( sfDataMgr.PhoneInfo.HttpPhoneImagePath == null )
							{
								sfDataMgr.PhoneInfo.HttpPhoneImagePath = image.ImageUrl;
							}
								
							return image.ImageUrl;
						}
						// A WHITE_SILVER request also accepts a white entry for the same product.
						// Both tests run on each entry in list order, so a white entry listed
						// before an exact white_silver one wins.
						if (image.ProductType.Equals(productType, StringComparison.CurrentCultureIgnoreCase) && color.Equals("WHITE_SILVER", StringComparison.CurrentCultureIgnoreCase) && image.Color.Equals("white", StringComparison.CurrentCultureIgnoreCase))
						{
							if (sfDataMgr.PhoneInfo.HttpPhoneImagePath == null)
							{
								sfDataMgr.PhoneInfo.HttpPhoneImagePath = image.ImageUrl;
							}

							return image.ImageUrl;
						}
					}
				}
			}
			catch (Exception e)
			{
				// Network, file and JSON errors all end here and give an empty string.
				Log.Message("GetPhoneImageUrl: Return Root, because exception: " + e.Message);
			}

			return string.Empty;
		}
	}
}

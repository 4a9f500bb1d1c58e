/*
 * Code-behind for an artist view that pairs an artist list with an album/song list and lets the
 * user play, open, copy or delete whatever is selected. Each action checks
 * ViewModel.IsFocusLeftView, which the preview mouse-down handlers set, to decide whether it works
 * on the selected artists or on the selected songs. Playback requests go out through the MvvmLight
 * Messenger under the "AP_AddAndPlayAll" token, and file actions go to FileOperationHelper.
 * Deleting records the current artist, album and song positions first, so that the DeleteMe
 * callback can restore a nearby selection once the items are gone.
 */
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.ContextMenus;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Audio;
using IxdaLia.Modules.Audio.AudioPlayer;
using IxdaLia.Modules.Audio.ViewModels;
using IxdaLia.UICommon.Controls;
using IxdaLia.UICommon.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace IxdaLia.Modules.Audio.Views
{
	/// <summary>
	///     艺术家界面
	/// </summary>
	public partial class ArtistView
	{
		/// <summary>
		/// Backing field for CurrentAudioType. Its setter also updates the shuffle button tooltip.
		/// </summary>
		private IxdaLia.UICommon.Enums.AudioTabType currentAudioType;
		/// <summary>
		/// Position of the first selected artist, captured just before a delete. DeleteMe reads it
		/// to reselect an artist at the same place. It stays -1 until the first delete.
		/// </summary>
		private int artistIndex = -1;
		private SFAlbumInfo selectedArtistInfo;
		/// <summary>
		/// Index of the deleted song within selectedArtistInfo. DeleteMe uses it to select the song
		/// that moves into that slot.
		/// </summary>
		private int songInfoIndexInView = -1;

		/// <summary>
		///     右键菜单
		/// </summary>
		public ContextMenu ArtistContextMenu => (ContextMenu) FindResource("ArtistContextMenu");

		/// <summary>
		/// Resolves to null when DataContext is not an ArtistViewModel. The handlers below
		/// dereference it without checking.
		/// </summary>
		private ArtistViewModel ViewModel => DataContext as ArtistViewModel;

		/// <summary>
		///     艺术家界面
		/// </summary>
		public ArtistView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 当前音频标签类型
		/// </summary>
		public IxdaLia.UICommon.Enums.AudioTabType CurrentAudioType
		{
			 get
			{
				return this.currentAudioType;
			}
			 set
			{
				this.currentAudioType = value;
				// On the Artist tab the shuffle button plays one artist. On any other tab it uses
				// the "shuffle all" text. A missing or non-string resource leaves the tooltip
				// null.
				if (value == IxdaLia.UICommon.Enums.AudioTabType.Artist)
				{
					this.artistShuffleBtn.ToolTip = Application.Current.Resources["ArtistView_ShuffleArtistToolTip"] as string;
					return;
				}
				this.artistShuffleBtn.ToolTip = Application.Current.Resources["ArtistView_ShuffleAllToolTip"] as string;
			}
		}

		/// <summary>
		/// Depth-first search in child order. It returns the object itself if it is a ScrollViewer,
		/// otherwise the first ScrollViewer found in its visual subtree, or null when there is
		/// none.
		/// </summary>
		public static DependencyObject GetScrollViewer(DependencyObject o)
		{
			if (o is System.Windows.Controls.ScrollViewer)
			{
				return o;
			}
			for (int i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(o); i++)
			{
				DependencyObject found = ArtistView.GetScrollViewer(System.Windows.Media.VisualTreeHelper.GetChild(o, i));
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		private void artistListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{

			// Scrolls the album list back to its first item when the artist selection changes. The
			// count check avoids indexing an empty list.
			if ((albumLists.Items.Count > 0))
			{
				System.Windows.Controls.ListBox listBox = albumLists;
				listBox.ScrollIntoView(listBox.Items[0]);
			}
		}

		private void ListView_OnPreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			BuildContextMenu();
		}

		private void BuildContextMenu()
		{
			// The menu is rebuilt on every right-click, so it is cleared first to stop items from
			// piling up.
			this.ArtistContextMenu.Items.Clear();
			var rightMenuClick = new RightMenuClick();
			if (rightMenuClick == null)
			{
				return;
			}
			var selectedItemsForMenu = new List<BaseModel>();
			if (ViewModel.IsFocusLeftView)
			{
				selectedItemsForMenu.AddRange(ViewModel.SelectedArtists);
			}
			else
			{
				selectedItemsForMenu.AddRange(ViewModel.SelectedSongsInArtistAlbum);
			}

			// With nothing selected, the menu stays empty.
			if ((selectedItemsForMenu != null) && (selectedItemsForMenu.Count > 0))
			{
				rightMenuClick.AddMenuItem(this.ArtistContextMenu, SideBarViewType.Audio, selectedItemsForMenu);
				AttachMenuItemHandlers(this.ArtistContextMenu);
			}
		}

		private void AttachMenuItemHandlers(ContextMenu contextMenu)
		{
			foreach (var item in contextMenu.Items)
			{
				// Entries that are not MenuItems, such as separators, are skipped.
				if (!(item is MenuItem menuItem))
				{
					continue;
				}
				if (menuItem.Tag == null)
				{
					// A MenuItem with no Tag ends the loop, so any items after it get no handler.
					break;
				}
				// Only these four menu types get a Click handler. Every other MenuType is left
				// unwired.
				switch ((MenuType)menuItem.Tag)
				{
					case MenuType.Play:
						{
							menuItem.Click += PlayMenuItemClick;
							continue;
						}
					case MenuType.MenuOpen:
						{
							menuItem.Click += OpenFileMenuItemClick;
							continue;
						}
					case MenuType.ExportMenu:
						{
							menuItem.Click += CopyToMenuItemClick;
							continue;
						}
					case MenuType.Delete:
						{
							menuItem.Click += DeleteMenuItemClick;
							continue;
						}
				}
			}
		}

		private void PlayMenuItemClick(object sender, RoutedEventArgs e)
		{
			// With the artist list focused, it flattens every song of every selected artist, album
			// by album, and starts playback at the first song.
			if (ViewModel.IsFocusLeftView)
			{
				var availablePlayModels = new List<SFSongInfo>();
				foreach (var artistInfo in ViewModel.SelectedArtists)
				{
					foreach (var albumInfo in artistInfo.albumInfo)
					{
						availablePlayModels.AddRange(albumInfo.songInfos);
					}
				}

				if (availablePlayModels.Count > 0)
				{
					Messenger.Default.Send(new Tuple<List<SFSongInfo>, SFSongInfo>(availablePlayModels, availablePlayModels.First()), "AP_AddAndPlayAll");
				}
			}
			else
			{
				var availablePlayModels = new List<SFSongInfo>();
				foreach (var artistInfo in ViewModel.SelectedArtists)
				{
					foreach (var albumInfo in artistInfo.albumInfo)
					{
						// With the song list focused, it finds the first album under the selected
						// artists whose Id matches the selected song's AlbumId. It queues only
						// that album and starts at the selected song, then returns. If no song is
						// selected, nothing is sent.
						if (ViewModel.SelectedSongInArtistAlbum == null || albumInfo.Id != ViewModel.SelectedSongInArtistAlbum.AlbumId)
						{
							continue;
						}

						availablePlayModels.AddRange(albumInfo.songInfos);
						if (availablePlayModels.Count > 0)
						{
							Messenger.Default.Send(new Tuple<List<SFSongInfo>, SFSongInfo>(availablePlayModels, ViewModel.SelectedSongInArtistAlbum), "AP_AddAndPlayAll");
						}

						return;
					}
				}
			}

			return;
		}

		/// <summary>
		/// Completion callback passed to DeleteFilesFromDevice. DeleteMe is its only subscriber.
		/// </summary>
		private event Action<List<BaseModel>> DeleteItemsFromDevice;

		public void DeleteMenuItemClick(object sender, RoutedEventArgs e)
		{
			var softToolModels = new List<BaseModel>();
			if (!ViewModel.SelectedArtists.Any())
			{
				return;
			}
			// The index is captured before anything is removed, because the list shrinks
			// afterwards.
			artistIndex = ViewModel.AudioArtists.IndexOf(ViewModel.SelectedArtists[0]);
			if (ViewModel.IsFocusLeftView)
			{
				foreach (var artistInfo in ViewModel.SelectedArtists)
				{
					foreach (var albumInfo in artistInfo.albumInfo)
					{
						softToolModels.AddRange(albumInfo.songInfos);
					}
				}
			}
			else
			{
				if ((ViewModel.SelectedSongsInArtistAlbum == null) || (ViewModel.SelectedSongsInArtistAlbum.Count <= 0))
				{
					return;
				}

				softToolModels.AddRange(ViewModel.SelectedSongsInArtistAlbum);
				for (int i = 0; i < ViewModel.SelectedArtist.albumInfo.Count; i++)
				{
					// Finds the album under the current artist that holds the first selected song.
					// It records the album and the song's position so the selection can be
					// restored in that album.
					var songInfo = ViewModel.SelectedArtist.albumInfo[i].songInfos.FirstOrDefault(c => c.Id == ViewModel.SelectedSongsInArtistAlbum[0].Id);
					if ((songInfo != null) && songInfo.IsSelected)
					{
						selectedArtistInfo = ViewModel.SelectedArtist.albumInfo[i];
						songInfoIndexInView = ViewModel.SelectedArtist.albumInfo[i].songInfos.IndexOf(songInfo);
						break;
					}
				}
			}

			if (FileOperationHelper.IsDeleteFileFromDevice(SFModelType.AudioType, softToolModels.Count))
			{
				// Removing before adding keeps DeleteMe subscribed exactly once, so repeated
				// deletes do not run it several times.
				DeleteItemsFromDevice -= DeleteMe;
				DeleteItemsFromDevice += DeleteMe;
				FileOperationHelper.DeleteFilesFromDevice(SFModelType.AudioType, softToolModels, DeleteItemsFromDevice);
			}
		}

		/// <summary>
		/// Has the view model remove the items, then reselects by remembered position. For example,
		/// with 5 artists and index 4 deleted, Count becomes 4, and 4 &gt;= 5 fails, so the last
		/// artist (index 3) is selected instead.
		/// </summary>
		private void DeleteMe(List<BaseModel> items)
		{
			ViewModel.AudioDeleteItemsEvent(items);
			if (ViewModel.IsFocusLeftView)
			{
				if ((ViewModel.AudioArtists.Count) >= (artistIndex + 1))
				{
					ViewModel.AudioArtists[artistIndex].IsSelected = true;
					ViewModel.SelectedArtist = ViewModel.AudioArtists[artistIndex];
				}
				else if (ViewModel.AudioArtists.LastOrDefault() != null)
				{
					ViewModel.AudioArtists.LastOrDefault().IsSelected = true;
					ViewModel.SelectedArtist = ViewModel.AudioArtists.LastOrDefault();
				}
			}
			else
			{
				// Song-list case: if the artist slot is gone, it selects the last artist. If the
				// artist at that slot is not selected, it selects it. Otherwise it reselects a
				// song inside the remembered album.
				if ((ViewModel.AudioArtists.Count) < (artistIndex + 1))
				{
					if (ViewModel.AudioArtists.LastOrDefault() != null)
					{
						ViewModel.AudioArtists.LastOrDefault().IsSelected = true;
						ViewModel.SelectedArtist = ViewModel.AudioArtists.LastOrDefault();
					}
				}
				else if (!ViewModel.AudioArtists[artistIndex].IsSelected)
				{
					ViewModel.AudioArtists[artistIndex].IsSelected = true;
					ViewModel.SelectedArtist = ViewModel.AudioArtists[artistIndex];
				}
				else if (selectedArtistInfo != null)
				{
					var selectedAlbum = ViewModel.AudioArtists[artistIndex].albumInfo.FirstOrDefault(c => c.Id == selectedArtistInfo.Id);
					if (selectedAlbum != null)
					{
						// If an album had 3 songs and index 2 was deleted, 2 songs remain. Since 2
						// >= 3 fails, the last song is selected.
						if ((selectedAlbum.songInfos.Count) >= (songInfoIndexInView + 1))
						{
							selectedAlbum.songInfos[songInfoIndexInView].IsSelected = true;
						}
						else
						{
							selectedAlbum.songInfos.LastOrDefault().IsSelected = true;
						}
					}
				}
			}
		}

		private void CopyToMenuItemClick(object sender, RoutedEventArgs e)
		{
			var range = new List<BaseModel>();
			if (ViewModel.IsFocusLeftView)
			{
				foreach (var artistInfo in ViewModel.SelectedArtists)
				{
					foreach (var albumInfo in artistInfo.albumInfo)
					{
						foreach (var songInfo in albumInfo.songInfos)
						{
							// Gives each song an "Artist\Album" destination so a copy of whole
							// artists keeps that folder layout. Songs copied from the right-hand
							// list get no destination set here.
							songInfo.DestFolderWhenDownload = string.Format("{0}\\{1}", artistInfo.Name, albumInfo.Name);
						}

						range.AddRange(albumInfo.songInfos);
					}
				}
			}
			else
			{
				range.AddRange(ViewModel.SelectedSongsInArtistAlbum);
			}
			FileOperationHelper.CopyFilesToTargetPath(range, SFModelType.AudioType);
		}

		private void OpenFileMenuItemClick(object sender, RoutedEventArgs e)
		{
			BaseModel selectedModel;
			// Opens the selected artist or the selected song, depending on focus. It does nothing
			// when there is no selection.
			if (ViewModel.IsFocusLeftView)
			{
				selectedModel = ViewModel.SelectedArtist;
			}
			else
			{
				selectedModel = ViewModel.SelectedSongInArtistAlbum;
			}

			if (selectedModel != null)
			{
				FileOperationHelper.OpenFile(selectedModel, SFModelType.AudioType, FileOperationHelper.OpenWay.DefaultWay, null);
			}
		}

		private void ArtistListBox_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			// Preview mouse-down runs before the list changes its selection, so SelectedItem still
			// holds the previous selection at this point.
			ViewModel.SelectedItem = ViewModel.SelectedArtist;
			ViewModel.IsFocusLeftView = true;
		}

		private void AlbumLists_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			ViewModel.SelectedItem = ViewModel.SelectedSongInArtistAlbum;
			ViewModel.IsFocusLeftView = false;
		}

		private void ListView_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			// Each key check is independent. Enter opens, Ctrl+C copies, Ctrl+A selects all
			// artists (only when the artist list has focus), and Delete deletes.
			if (e.Key == Key.Return)
			{
				OpenFileMenuItemClick(null, null);
			}

			if ((e.Key == Key.C) && ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
			{
				CopyToMenuItemClick(null, null);
			}

			if ((e.Key == Key.A) && ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control) && ViewModel.IsFocusLeftView)
			{
				foreach (var artistInfo in ViewModel.AudioArtists)
				{
					artistInfo.IsSelected = true;
				}
			}

			if (e.Key == Key.Delete)
			{
				DeleteMenuItemClick(sender, e);
			}
		}

		private void ListView_OnPreviewKeyUp(object sender, KeyEventArgs e)
		{
			// The status bar is refreshed on key-up, after the Ctrl+A selection from key-down has
			// been applied.
			if ((e.Key == Key.A) && ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
			{
				ViewModel.UpdateAudioStatusBar();
			}
		}

		private void ArtistListBox_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			PlayMenuItemClick(null, null);
		}

		private void AlbumListBox_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			PlayMenuItemClick(null, null);
		}

		private void btnShuffleAll_Click(object sender,RoutedEventArgs e)
		{
			// Collects every song of SelectedArtist, whatever the current tab type, and starts at
			// a random song in Random order.
			var availablePlayModels = new List<SFSongInfo>();
			foreach (var albumInfo in ViewModel.SelectedArtist.albumInfo)
			{
				availablePlayModels.AddRange(albumInfo.songInfos);
			}
			if (availablePlayModels.Count > 0)
			{
				// The upper bound of Random.Next is exclusive, so with 7 songs the start index
				// falls between 0 and 6.
				var index = new Random().Next(0, availablePlayModels.Count);
				Messenger.Default.Send(new Tuple<List<SFSongInfo>, SFSongInfo, SFAudioPlayerOrder>(availablePlayModels, availablePlayModels[index], SFAudioPlayerOrder.Random), "AP_AddAndPlayAll");
			}
		}

		private void btnShuffleInAlbum_Click(object sender, RoutedEventArgs e)
		{
			// The button's DataContext is the album it sits in. ToList copies its songs into a new
			// list for the player message.
			List<SFSongInfo> songInfos = (((FrameworkElement)sender).DataContext as SFAlbumInfo).songInfos.ToList();
			if (songInfos.Count > 0)
			{
				var index = new Random().Next(0, songInfos.Count);
				Messenger.Default.Send(new Tuple<List<SFSongInfo>, SFSongInfo, SFAudioPlayerOrder>(songInfos, songInfos[index], SFAudioPlayerOrder.Random), "AP_AddAndPlayAll");
			}
		}
	}
}

/*
 * Wraps one clipboard entry for display, storing its raw text and creation time as data members
 * next to UI state such as expansion, selection, line count and text height. ShowDateQuantum
 * recomputes its bucket from CreateDate against the current clock on every read, so an entry's
 * bucket can change while it is shown. The IsSelected and DateWQuantumStr setters call
 * NotifyPropertyChanged from BaseModel.
 */
using IxdaLia.DataContract.Clipboard;
using IxdaLia.DataContract.Common;
using System;
using System.Runtime.Serialization;

namespace IxdaLia.Core.Model.Clipboard
{
	[DataContract()]
	public class SFClipboardShowModel : BaseModel
	{
		private string contentTxt;
		private DateTime createDate;
		private string dateQuantumStr;
		private bool isExpanded;
		private bool isNeedRefresh;
		private int lineCount;
		private float maxTextHeight;
		private bool isSelected=false;

		/// <summary>
		/// Content keeps the untrimmed text, and only this view strips leading and trailing
		/// whitespace.
		/// </summary>
		public string ShowContent
		{
			get
			{
				return contentTxt.Trim();
			}
		}

		[DataMember()]
		public string Content
		{
			get { return contentTxt; }
			set
			{
				contentTxt = value;
			}
		}

		[DataMember()]
		public DateTime CreateDate
		{
			get { return createDate; }
			set { createDate = value; }
		}

		public DateQuantum ShowDateQuantum
		{
			get
			{
				return DateTimeToDateQuantum(this.CreateDate);
			}
		}


		[DataMember()]
		public string DateWQuantumStr
		{
			get { return dateQuantumStr; }
			set { dateQuantumStr = value;
				this.NotifyPropertyChanged("IsExpanded");
			}
		}

		[DataMember()]
		public bool IsExpanded
		{
			get { return isExpanded; }
			set { isExpanded = value; }
		}

		public bool IsNeedRefresh
		{
			get { return isNeedRefresh; }
			set { isNeedRefresh = value; }
		}

		public int LineCount
		{
			get { return lineCount; }
			set { lineCount = value; }
		}

		public float MaxTextHeight
		{
			get { return maxTextHeight; }
			set { maxTextHeight = value; }
		}

		public bool IsSelected
		{
			get
			{
				return isSelected;
			}
			set
			{
				isSelected = value;
				this.NotifyPropertyChanged("SelectState");
			}
		}

        /// <summary>
        /// Tests the buckets from newest to oldest and returns the first match. After today, each
        /// cutoff is midnight of the day 1 day, 7 days or one calendar month back. With now at
        /// 15:00, an entry from 5 days ago falls before yesterday's midnight but not before the
        /// 7-day cutoff, so it is Last7Days. Any time later than today also passes the Yesterday
        /// test.
        /// </summary>
        private DateQuantum DateTimeToDateQuantum(DateTime datetime)
		{
			DateTime todayDate = DateTime.Now.Date;
			if (datetime.Date == todayDate)
			{
				return DateQuantum.Today;
			}
			else
			{
				DateTime yesterdayDate = DateTime.Now.AddDays(-1);
				yesterdayDate = new DateTime(yesterdayDate.Year, yesterdayDate.Month, yesterdayDate.Day, 0, 0, 0);
				if (datetime >= yesterdayDate)
				{
					return DateQuantum.Yesterday;
				}
				else
				{
					DateTime sevenDaysAgoDate = DateTime.Now.AddDays(-7);
					sevenDaysAgoDate = new DateTime(sevenDaysAgoDate.Year, sevenDaysAgoDate.Month, sevenDaysAgoDate.Day, 0, 0, 0);
					if (datetime >= sevenDaysAgoDate)
					{
						return DateQuantum.Last7Days;
					}
					else
					{
						DateTime monthAgoDate = DateTime.Now.AddMonths(-1);
						monthAgoDate = new DateTime(monthAgoDate.Year, monthAgoDate.Month, monthAgoDate.Day, 0, 0, 0);
						if (datetime >= monthAgoDate)
						{
							return DateQuantum.PastMonth;
						}
						else {
							return DateQuantum.Earlier;
						}
					}
				}
			}
		}
	}
}

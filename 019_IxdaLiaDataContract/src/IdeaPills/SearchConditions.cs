namespace IxdaLia.DataContract.IdeaPills
{
    /// <summary>
    /// 搜索条件类
    /// </summary>
    public class SearchConditions
    {
        /// <summary>
        /// 想法颜色
        /// </summary>
        public PillColor IdeaPillColor { get; set; }

        /// <summary>
        /// 搜索文本
        /// </summary>
        public string SearchText { get; set; }

        /// <summary>
        /// IsRemind
        /// </summary>
        public bool IsRemind { get; set; }

        /// <summary>
        /// HasAttachment
        /// </summary>
        public bool HasAttachment { get; set; }

        /// <summary>
        /// IsPlanned
        /// </summary>
        public bool IsPlanned { get; set; }

        /// <summary>
        /// IsDone
        /// </summary>
        public bool IsDone { get; set; }

        /// <summary>
        /// IsInRecycleBin
        /// </summary>
        public bool IsInRecycleBin { get; set; }

        /// <summary>
        /// 当前页
        /// </summary>
        public int PageIndex { get; set; } = 1;

        /// <summary>
        /// 每页显示的条数
        /// </summary>
        public int PageSize { get; set; } = 2000;
    }
}

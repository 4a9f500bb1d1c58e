using System;

namespace IxdaLia.IdeaPills.DB
{
    /// <summary>
    /// A shared pill kept in the local SharedPills table until it is synced (syncId set once it is).
    /// </summary>
    public class PillsLocalModel
    {
        public long _id { get; set; }
        public long syncId { get; set; }
        public string text { get; set; }
        /// <summary>
        /// A PillOperType value.
        /// </summary>
        public Nullable<int> OperType { get; set; }
    }
}

/*
 * Holds two long counts, used and free, as plain read-write properties with no checks or
 * conversion.
 */
namespace IxdaLia.FileSync
{
    public class PhoneInfo
    {
        private long used;
        private long free;

        public long Used
        {
            get { return used; }
            set { used = value; }
        }
        public long Free
        {
            get { return free; }
            set { free = value; }
        }
    }
}

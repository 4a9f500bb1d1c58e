/*
 * Plain data holder for one menu entry: an ID, a display name, icon bytes, a method name string
 * and one Children reference. Its accessors only store and return values, with no notification or
 * checks.
 */
using System.Runtime.CompilerServices;

namespace IxdaLia.Core.Model
{
    public class MenuInfo
    {
        private int iD;

        public int ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return iD; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { iD = value; }
        }

        private string name;

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { name = value; }
        }

        private byte[] icon;

        public byte[] menuIcon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return icon; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { icon = value; }
        }

        /// <summary>
        /// The field named methodInfo is exposed as methodName and holds only a string; nothing in
        /// this class resolves or calls it.
        /// </summary>
        private string methodInfo;

        public string methodName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return methodInfo; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { methodInfo = value; }
        }

        /// <summary>
        /// Holds a single MenuInfo rather than a list, so entries nest as a chain in which each has
        /// at most one child, and null ends the chain.
        /// </summary>
        private MenuInfo child;

        public  MenuInfo Children
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return child; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { child = value; }
        }

    }
}

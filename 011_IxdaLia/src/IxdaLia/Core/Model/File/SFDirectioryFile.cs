/*
 * Subclass of SFFile that adds no members; IsDirectory already defaults true.
 */
using IxdaLia.Core.Enum;

namespace IxdaLia.Core.Model.File
{
    public class SFDirectioryFile : SFFile
    {
        public SFDirectioryFile()
        {
        }
    }
}

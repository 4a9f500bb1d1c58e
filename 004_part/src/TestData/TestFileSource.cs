/*
 * Builds an in-memory, two-level tree of sample folders and files on the first lookup and answers
 * child-listing queries from it. FindChildren builds the tree lazily into the static testFiles
 * field, which later calls reuse. BuildTestFiles fills that field through CreateFile, which sets
 * the name, Path, mime type, icon and parent link of each node. Lookups match folders by Path
 * string.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Runtime.CompilerServices; using IxdaLia.Core.Model.File; using IxdaLia.Infrastructure; using sFdN28k6PasOOHESa0; namespace TestData { internal class TestFileSource { private static List<SFFileShowModel> testFiles;[MethodImpl(MethodImplOptions.NoInlining)]public static List<SFFileShowModel> FindChildren(SFFileShowModel folder){
// The tree is built lazily and only once; later calls reuse the cached list.
if (testFiles == null)
{ BuildTestFiles(); }
// A null folder means the root, and the cached list itself is returned, not a copy.
if (folder == null)
{ return testFiles; }
// The search covers only top-level items and their direct children, matching by Path.
foreach (SFFileShowModel topItem in testFiles)
{ if (topItem.Path == folder.Path)
{ return topItem.Children.Select((item) => {
return item;
}).ToList(); }
if (topItem.Children != null)
{ foreach (SFFileShowModel child in topItem.Children)
{ if (child.Path == folder.Path)
{ return child.Children.Select((item) => {
return item;
}).ToList(); }
 }
 }
 }
// Null is returned when no top-level or second-level Path matches.
return null;
} [MethodImpl(MethodImplOptions.NoInlining)]public static Dictionary<string, byte[]> LoadThumbnails(List<string> filenames){
return null;
} [MethodImpl(MethodImplOptions.NoInlining)]private static void BuildTestFiles(){
List<SFFileShowModel> files = new List<SFFileShowModel>();
// Folders 0 to 4 get ten files each, folders 5 to 7 get ten empty subfolders, and folders 8 and 9
// stay empty.
for(int folderIndex=0;folderIndex < 10;folderIndex++){
SFFileShowModel folder = CreateFile(null, true, folderIndex);
if (folderIndex < 5)
{ for (int fileIndex = 0; fileIndex < 10; fileIndex++)
{ folder.Children.Add(CreateFile(folder, false, fileIndex)); }
 }
else
if (folderIndex < 8)
{ for (int subFolderIndex = 0; subFolderIndex < 10; subFolderIndex++)
{ folder.Children.Add(CreateFile(folder, true, subFolderIndex)); }
 }
 files.Add(folder); }
 // Twenty top-level files follow the ten folders, giving thirty root items.
 for (int fileIndex = 0; fileIndex < 20; fileIndex++)
 { files.Add(CreateFile(null, false, fileIndex)); }
 testFiles = files;
} [MethodImpl(MethodImplOptions.NoInlining)]private static SFFileShowModel CreateFile(SFFileShowModel parent, bool isDirectory, int index){
string mimeType = string.Empty;
if (!isDirectory)
{ if (index < 5)
{ mimeType = jgpViHmGto3IXlcbvi.piddFdN28(0); }
else if (index < 10)
{ mimeType = jgpViHmGto3IXlcbvi.piddFdN28(12); }
 else if (index < 15)
{ mimeType = jgpViHmGto3IXlcbvi.piddFdN28(24); }
 else if (index < 20)
{ mimeType = jgpViHmGto3IXlcbvi.piddFdN28(36); }
 }
string name = isDirectory ? jgpViHmGto3IXlcbvi.piddFdN28(60) + index : jgpViHmGto3IXlcbvi.piddFdN28(48) + index + mimeType;
// A top-level node uses an empty prefix, so its Path is the fixed string plus its name; a child's
// Path extends its parent's Path.
string path = (parent == null ? "" : parent.Path) + jgpViHmGto3IXlcbvi.piddFdN28(76) + name;
SFFileShowModel file = new SFFileShowModel();
file.IsDirectory = isDirectory;
file.Name = name;
file.Path = path;
// Every file gets the same fixed size, and every directory gets zero.
file.Size = isDirectory ? 0 : 156345;
file.CreatedDate = jgpViHmGto3IXlcbvi.piddFdN28(82);
file.ModifiedDate = jgpViHmGto3IXlcbvi.piddFdN28(124);
file.IconPath = MediaHelper.GetIconPath(mimeType, isDirectory);
file.Mime_type = mimeType;
file.Parent = parent;
return file;
} } }

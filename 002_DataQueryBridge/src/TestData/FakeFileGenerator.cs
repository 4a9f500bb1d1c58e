/*
 * Builds an in-memory listing of fake entries for a folder, ten folders followed by twenty files,
 * all under one parent path. GenerateFiles works out that path from the requested model. It then
 * calls CreateFolder and CreateFile with an index that sets each entry's name and, for files, the
 * extension and thumbnail.
 */
using IxdaLia.Core.Model.File;
using IxdaLia.Infrastructure;

using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace TestData
{
    class FakeFileGenerator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<SFFileShowModel> GenerateFiles(SFFileShowModel f)
        {
            List<SFFileShowModel> fileList = new List<SFFileShowModel>();
            string parentPath = string.Empty;

            // A null model stands for the root, so entries go under C:\; a model that is not a
            // directory yields null rather than an empty list.
            if (f == null) parentPath = @"C:\";
            else if (f.IsDirectory == false) return null;
            else parentPath = f.Path + @"\";

            // Folders come first at indices 0 to 9, so a listing always has 30 entries; for path
            // C:\data they run from C:\data\folder0 to C:\data\file19.
            for (int i = 0; i < 10; i++)
            {
                SFFileShowModel folder = CreateFolder(parentPath, i);
                fileList.Add(folder);
            }

            for (int i = 0; i < 20; i++)
            {
                fileList.Add(CreateFile(parentPath, i));
            }

            return fileList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SFFileShowModel CreateFile(string parentPath, int i)
        {
            string extension = string.Empty;

            // The index picks the extension in blocks of five: 0-4 .jpg, 5-9 .mp3, 10-14 .mp4,
            // 15-19 .txt; an index of 20 or more would leave it empty.
            if (i < 5) extension = ".jpg";
            else if (i < 10) extension = ".mp3";
            else if (i < 15) extension = ".mp4";
            else if (i < 20) extension = ".txt";

            // For example, with parentPath "C:\" and i 7, the name is "file7.mp3" and the path is
            // "C:\file7.mp3".
            string name = "file" + i + extension;

            // Mime_type holds the extension itself, the thumbnail is looked up by extension with
            // the folder flag false, and size and dimensions are fixed.
            SFFileShowModel file = new SFFileShowModel()
            {
                // base model
                IsDirectory = false,
                Name = name,
                Path = parentPath + name,
                Size = 156345,

                CreatedDate = "2017/1/2 14:00:15",
                ModifiedDate = "2017/1/3 15:40:55",

                Mime_type = extension,
                Width = 30,
                Height = 30,

                Thumbnail = MediaHelper.GetSettingsImage(extension, false),
            };

            return file;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SFFileShowModel CreateFolder(string parentPath, int i)
        {
            string name = "folder" + i;

            // Folders get size zero and a thumbnail looked up with an empty extension and the
            // folder flag true.
            SFFileShowModel folder = new SFFileShowModel()
            {
                // base model
                IsDirectory = true,
                Name = name,
                Path = parentPath + name,
                Size = 0,

                CreatedDate = "2017/1/2 14:00:15",
                ModifiedDate = "2017/1/3 15:40:55",

                Thumbnail = MediaHelper.GetSettingsImage(string.Empty, true),
            };

            return folder;
        }
    }
}

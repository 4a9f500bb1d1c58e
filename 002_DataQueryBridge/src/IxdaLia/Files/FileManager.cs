/*
 * Implements the file manager by deciding, on each call, between fake listings and the real data
 * source. When the current data source reports test data, folder listings come from the fake
 * generator; otherwise requests go through the static query layer.
 */
using DataQueryBridge;
using IxdaLia.Communicator.Data;
using IxdaLia.Core;
using IxdaLia.Core.Model.File;
using IxdaLia.Infrastructure;
using System.Collections.Generic;
using TestData;

namespace IxdaLia.Files
{
    public class FileManager : IFileManager
    {
        public List<SFFileShowModel> QueryFiles(SFFileShowModel f, bool isSDCard = false)
        {
            if (DataSource.Current.IsTestData) return FakeFileGenerator.GenerateFiles(f);
            return DataQuery.QueryFilesFromSource(f, isSDCard);
        }

        public List<SFFileShowModel> QueryFiles_WithoutRegisterMonitor(SFFileShowModel f, bool isSDCard = false)
        {
            if (DataSource.Current.IsTestData) return FakeFileGenerator.GenerateFiles(f);
            return DataQuery.QueryFilesWithoutMonitor(f, isSDCard);
        }

        public Dictionary<string, byte[]> QueryFileThumbnails(List<string> filenames, bool isSDCard = false)
        {
            // Thumbnails are always fetched from the data source; in test-data mode the only
            // difference is that the SD-card flag is forced to false.
            if (DataSource.Current.IsTestData) return DataQuery.QueryThumbnailsFromSource(filenames, false);
            return DataQuery.QueryThumbnailsFromSource(filenames, isSDCard);
        }
    }
}

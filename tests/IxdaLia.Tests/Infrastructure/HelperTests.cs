using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using IxdaLia.Infrastructure;
using IxdaLia.Infrastructure.EncryptUtils;
using Xunit;

namespace IxdaLia.Tests.Infrastructure
{
    public class SampleSetting
    {
        public string Name { get; set; }

        public int Count { get; set; }
    }

    public class HelperTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "IxdaLiaTests-" + Guid.NewGuid().ToString("N"));

        public HelperTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void AesTextRoundTrip()
        {
            var cipher = AES.AESEncrypt("token 令牌");
            Assert.NotEqual("token 令牌", cipher);
            Assert.Equal("token 令牌", AES.AESDecrypt(cipher));
            // Text that is not this key's cipher decrypts to an empty string.
            Assert.Equal(string.Empty, AES.AESDecrypt(Convert.ToBase64String(new byte[16])));
        }

        [Fact]
        public void AesFileRoundTripNeedsTheHeaderAndTheKey()
        {
            var plain = Path.Combine(_dir, "plain.bin");
            var crypted = Path.Combine(_dir, "crypted.bin");
            var back = Path.Combine(_dir, "back.bin");
            var data = Encoding.UTF8.GetBytes(new string('x', 3000) + "end");
            File.WriteAllBytes(plain, data);

            Assert.True(AES.CryptFile(plain, crypted, out var key));
            Assert.True(AES.DecryptFile(crypted, back, key));
            Assert.Equal(data, File.ReadAllBytes(back));

            // A file without the header is refused, and so is a missing source.
            Assert.False(AES.DecryptFile(plain, back, key));
            Assert.False(AES.CryptFile(Path.Combine(_dir, "none.bin"), crypted, out var noKey));
            Assert.Null(noKey);
        }

        [Fact]
        public void PathPartsSplitOnEitherSeparator()
        {
            Assert.Equal("c.jpg", FilePathHelper.GetFileName(@"C:\a/b\c.jpg"));
            Assert.Equal("/sdcard/DCIM", FilePathHelper.GetDirectoryName("/sdcard/DCIM/c.jpg"));
            Assert.Equal("c.jpg", FilePathHelper.GetDirectoryName("c.jpg"));
            Assert.Equal(".txt", FilePathHelper.GetExtension("a.b.txt"));
            Assert.Equal(string.Empty, FilePathHelper.GetExtension(".gitignore"));
            Assert.Equal("a.b", FilePathHelper.GetFileNameWithoutExtension("/x/a.b.txt"));
            Assert.Equal("a/b", FilePathHelper.CombinePath("a/", "/b"));
            Assert.Equal("/sdcard/a/b", FilePathHelper.Combine("/sdcard/", @"\a\", "b/"));
        }

        [Fact]
        public void NewFileNameTakesTheFirstFreeNumber()
        {
            var taken = new List<string> { "a.txt", "a(2).txt", "a(4).txt", "a(x).txt", "b.txt" };
            Assert.Equal(@"d\a(3).txt", FilePathHelper.GetNewFileNameFromList(@"d\a.txt", taken));
            Assert.Equal(@"d\c.txt", FilePathHelper.GetNewFileNameFromList(@"d\c.txt", taken));
        }

        [Fact]
        public void NewFileNameOnPCSkipsACopyThatExists()
        {
            // Only copy 2 exists: one numbered copy counted must not propose "a(2)" again.
            File.WriteAllText(Path.Combine(_dir, "a.txt"), "a");
            File.WriteAllText(Path.Combine(_dir, "a(2).txt"), "a2");
            Assert.Equal(_dir + @"\a(3).txt", FilePathHelper.GetNewFileNameOnPC(Path.Combine(_dir, "a.txt")));
        }

        [Fact]
        public void PathAndTextComparisonsIgnoreCase()
        {
            Assert.True(FilePathHelper.PathCompare(@"C:\Photos", @"c:\photos"));
            Assert.False(FilePathHelper.PathCompare(null, null));
            Assert.True(FilePathHelper.PathContains(@"C:\Photos\2020", @"c:\photos"));
            Assert.True("Camera/IMG".StartsWithIgnoreCase("camera"));
            Assert.True(((string)null).EqualsIgnoreCase(null));
            Assert.False("a".EqualsIgnoreCase("b"));
        }

        [Fact]
        public void TextValidationAndSizeFormatting()
        {
            Assert.True(FormatValidations.VerifyPhoneFormat(""));
            Assert.True(FormatValidations.VerifyPhoneFormat("0755"));
            Assert.True(FormatValidations.VerifyPhoneFormat("010-12345678"));
            Assert.False(FormatValidations.VerifyPhoneFormat("12345"));
            Assert.False(FormatValidations.IsTextAllowed("a:b"));
            Assert.True(FormatValidations.IsTextAllowed("a b"));
            Assert.Equal("1.5 KB", DataTypeExtension.SizeSuffix(1536));
            Assert.Equal("-2.00 MB", DataTypeExtension.SizeSuffixAndN2(-2 * 1024 * 1024));
        }

        [Fact]
        public void ZipRoundTripsAndFolderArchive()
        {
            Assert.Equal("照片 photos", ZipHelper.UnzipString(ZipHelper.ZipString("照片 photos")));
            Assert.Empty(ZipHelper.Decompress(ZipHelper.Compress(new byte[0])));
            Assert.NotNull(Record.Exception(() => ZipHelper.Decompress(new byte[] { 1, 2, 3 })));

            var source = Path.Combine(_dir, "logs");
            Directory.CreateDirectory(source);
            File.WriteAllText(Path.Combine(source, "a.log"), "line");
            var zip = Path.Combine(_dir, "logs.zip");
            ZipHelper.Zip(source, zip);
            using (var archive = ZipFile.OpenRead(zip))
            {
                // The folder itself is the archive's top entry.
                Assert.Equal("logs/a.log", archive.Entries.Single().FullName.Replace('\\', '/'));
            }
        }

        [Fact]
        public void XmlFileRoundTripReplacesTheFile()
        {
            var file = Path.Combine(_dir, "setting.xml");
            XmlSerializeHelper.SaveObjectToXmlFile(file, new SampleSetting { Name = "first", Count = 1 });
            XmlSerializeHelper.SaveObjectToXmlFile(file, new SampleSetting { Name = "second", Count = 2 });

            var read = XmlSerializeHelper.GetObjectFromXmlFile<SampleSetting>(file);
            Assert.Equal("second", read.Name);
            Assert.Equal(2, read.Count);
            Assert.DoesNotContain("xmlns", File.ReadAllText(file));

            File.WriteAllText(file, "<SampleSetting><Name>");
            Assert.Throws<InvalidOperationException>(() => XmlSerializeHelper.GetObjectFromXmlFile<SampleSetting>(file));
        }

        [Fact]
        public void DateHelpers()
        {
            var local = new DateTime(2024, 5, 15, 10, 30, 0, DateTimeKind.Local);
            Assert.Equal(local, DateTimeHelper.GetDateTimeBySeconds(DateTimeHelper.GetDateTimeSeconds(local)));
            // The absolute forms count from 1970-01-01 UTC.
            Assert.Equal(86400UL, DateTimeHelper.GetAbsoluteSeconds(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc)));
            Assert.Equal(1500L, DateTimeHelper.GetAbsoluteMilliseconds(new DateTime(1970, 1, 1).AddMilliseconds(1500)));
            // Out of range: an empty text, or the epoch itself.
            Assert.Equal(string.Empty, DateTimeHelper.GetDateTimeFromSeconds(double.MaxValue));
            Assert.Equal(new DateTime(1970, 1, 1), DateTimeHelper.GetDateTimeFromMilliSeconds(double.MaxValue));
            // Weeks run Monday to Sunday.
            Assert.Equal("05-13~05-19", DateTimeHelper.GetWeekDate(local));
            Assert.Equal("05-13~05-19", DateTimeHelper.GetWeekDate(new DateTime(2024, 5, 19)));
        }

        [Fact]
        public void InstalledHelperAppReportsItsVersion()
        {
            // A stand-in adb where the helper looks for it answers the package list and the package dump.
            var adb = Utils.GetAppDir() + "Adb";
            Directory.CreateDirectory(adb);
            File.WriteAllText(Path.Combine(adb, "adb.exe"), "#!/bin/sh\ncase \"$*\" in\n*dumpsys*) printf 'Packages:\\n  Package [com.mellevan.handshakeshim] (4a3c1f2):\\n    versionCode=201 minSdk=19 targetSdk=28\\n' ;;\n*) echo package:com.mellevan.handshakeshim ;;\nesac\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(adb, "adb.exe")).WaitForExit();
            try
            {
                var version = 0;
                Assert.True(IxdaLia.Infrastructure.USBLibs.AdbHelper.IsApkInstalled(ref version));
                Assert.Equal(201, version);
            }
            finally
            {
                Directory.Delete(adb, true);
            }
        }
    }
}

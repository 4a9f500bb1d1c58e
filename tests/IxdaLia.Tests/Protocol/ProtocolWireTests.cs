using Google.ProtocolBuffers;
using ixdezo;
using Xunit;

namespace IxdaLia.Tests.Protocol
{
    /// <summary>
    /// The phone protocol's generated messages on the Google.ProtocolBuffers stand-in: real bytes in, real bytes out.
    /// </summary>
    public class ProtocolWireTests
    {
        /// <summary>
        /// Presence is carried on the wire: fields set to false are still written and read back as
        /// present, and fields never set stay absent.
        /// </summary>
        [Fact]
        public void RequestBuiltWithItsBuilderIsWrittenAndReadBackEqual()
        {
            SSPDownloadFileRequest request = SSPDownloadFileRequest.CreateBuilder()
                .SetType(SSPRequestType.GET_DOWNLOAD_FILE_REQUEST)
                .SetFile(SSPFile.CreateBuilder().SetPath("/sdcard/DCIM/a.jpg").SetFileSize(300000UL).SetIsDirectory(false))
                .SetRange(SSPDataRange.CreateBuilder().SetOffset(1024UL).SetLength(4096UL))
                .SetNeedMd5(true)
                .SetIsSync(false)
                .Build();

            byte[] bytes = request.ToByteArray();
            SSPDownloadFileRequest read = SSPDownloadFileRequest.ParseFrom(bytes);

            Assert.Equal(SSPRequestType.GET_DOWNLOAD_FILE_REQUEST, read.Type);
            Assert.Equal("/sdcard/DCIM/a.jpg", read.File.Path);
            Assert.Equal(300000UL, read.File.FileSize);
            // False was set explicitly, so the field is written and HasIsDirectory is true even
            // though its value is false.
            Assert.True(read.File.HasIsDirectory);
            Assert.Equal(1024UL, read.Range.Offset);
            Assert.Equal(4096UL, read.Range.Length);
            Assert.True(read.NeedMd5);
            Assert.True(read.HasIsSync);
            Assert.False(read.HasGzip);
            // Writing the parsed message again must give the same bytes, so the field order and
            // encoding are stable.
            Assert.Equal(bytes, read.ToByteArray());
        }

        [Fact]
        public void BytesWrittenByHandFromTheTagsParseIntoTheRightFields()
        {
            // Each tag byte is the field number times eight plus the wire type, so 0x50 is field
            // 10 as a varint.
            byte[] bytes =
            {
                0x08, 0x02,                   // field 1 Type, varint: GET_DEVICE_INFO_REQUEST
                0x10, 0x96, 0x01,             // field 2 HostTimestamp, varint 150
                0x1A, 0x03, 0x31, 0x2E, 0x30, // field 3 HostIxdeZoProtocolVersion, "1.0"
                0x28, 0x01,                   // field 5 NeedPhotoLibraryCallback, true
                0x50, 0x07,                   // field 10 HostType, 7
            };

            SSPGetDeviceInfoRequest request = SSPGetDeviceInfoRequest.ParseFrom(bytes);

            Assert.Equal(SSPRequestType.GET_DEVICE_INFO_REQUEST, request.Type);
            Assert.Equal(150UL, request.HostTimestamp);
            Assert.Equal("1.0", request.HostIxdeZoProtocolVersion);
            Assert.True(request.NeedPhotoLibraryCallback);
            Assert.False(request.HasNeedDeviceInfoCallback);
            Assert.Equal(7U, request.HostType);
            // The bytes come back unchanged only if the writer emits these fields in the order
            // they are listed here.
            Assert.Equal(bytes, request.ToByteArray());
        }

        [Fact]
        public void UnknownFieldsAndEnumNumbersSurviveARoundTrip()
        {
            byte[] bytes =
            {
                0x08, 0xC8, 0x01,             // field 1 Type, 200: no SSPRequestType has it
                0x10, 0x01,                   // field 2, varint: unknown to SSPRequest
                0x1A, 0x02, 0xAB, 0xCD,       // field 3, length-delimited
                0x25, 0x01, 0x02, 0x03, 0x04, // field 4, fixed32
                0x29, 1, 2, 3, 4, 5, 6, 7, 8, // field 5, fixed64
                0x33, 0x08, 0x05, 0x34,       // field 6, group holding field 1 = 5
            };

            SSPRequest request = SSPRequest.ParseFrom(bytes);

            // An enum number with no named value is not taken as the field, so Type falls back to
            // its default.
            Assert.False(request.HasType);
            Assert.Equal(SSPRequestType.HEART_BEAT_REQUEST, request.Type);
            Assert.Equal(bytes, request.ToByteArray());
            // Setting and then clearing Type must not drop the kept value 200, which is written
            // back among the unknown fields.
            Assert.Equal(bytes, SSPRequest.CreateBuilder(request).SetType(SSPRequestType.QUIT_REQUEST).ClearType().Build().ToByteArray());
        }

        [Theory]
        [InlineData(new byte[] { 0x1A, 0x05, 0x31, 0x2E })]  // string shorter than its length
        [InlineData(new byte[] { 0x10, 0x96 })]              // varint cut off
        [InlineData(new byte[] { 0x00, 0x01 })]              // tag zero
        [InlineData(new byte[] { 0x0F, 0x01 })]              // wire type 7
        [InlineData(new byte[] { 0x33, 0x08, 0x05 })]        // group never closed
        public void TruncatedOrMalformedInputRaisesInvalidProtocolBufferException(byte[] bytes)
        {
            // Every case must throw rather than return a partly filled message.
            Assert.Throws<InvalidProtocolBufferException>(() => SSPGetDeviceInfoRequest.ParseFrom(bytes));
        }
    }
}

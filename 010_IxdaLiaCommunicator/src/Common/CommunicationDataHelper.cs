/*
 * Builds and parses the binary handshake frames exchanged with a remote device, and keeps the list
 * of trusted devices both in memory and in an XML file under the user's application-data folder.
 * Outgoing frames start with a 4-byte big-endian message type, a zero byte and a 4-byte big-endian
 * payload length, then a protobuf or raw payload. Incoming frames carry a 4-byte length, a 2-byte
 * status and an 8-byte body length, with the body starting at offset 14. Trust state lives in two
 * static fields, a device map and a single default-device record; InitTrustedDeivces fills them
 * from the file, and the save, update and remove methods rewrite the file and adjust the map
 * together.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;

using IxdaLia.Core.Data;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.Infrastructure;

using System.Xml.Linq;
using System.IO;
using Google.ProtocolBuffers;
using ixdezo;


namespace IxdaLia.Communicator.Common
{
    /// <summary>
    /// All members are static, so every caller in the process shares one device map and one
    /// default-device record.
    /// </summary>
    public class CommunicationDataHelper
    {
        /// <summary>
        /// Trusted or known devices keyed by device UUID. The default-device entry is never stored
        /// here; it goes to _curDefaultDevice instead.
        /// </summary>
        static ConcurrentDictionary<string, SFDeviceRecord> _sfDevices = new ConcurrentDictionary<string, SFDeviceRecord>();

        /// <summary>
        /// Starts as an empty record, becomes null in RemoveTrustedRecord and is recreated in
        /// UpdateDefaultConnectedDevice. Its DevName holds the real device UUID, while DevUUID
        /// holds Constants.DefaultID.
        /// </summary>
        static SFDeviceRecord _curDefaultDevice = new SFDeviceRecord();

        /// <summary>
        /// Produces the first handshake request frame, carrying host identity, timing and version
        /// fields plus this host's RSA public key encrypted with AES.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] IxdaLiaequest01Create()
        {
            var pbBuilder = SSPIxdaLiaequest01.CreateBuilder();
            pbBuilder.SetType(SSPRequestType.HANDSHAKE_REQUEST_01);
            string systemID = Utils.GetDeviceID();
            pbBuilder.SetHostUuid(systemID);
            pbBuilder.SetHostName(Environment.MachineName);
            // Timestamp is taken in UTC before being converted to absolute seconds.
            pbBuilder.SetHostTimestamp(DateTimeHelper.GetAbsoluteSeconds(DateTime.Now.ToUniversalTime()));
            pbBuilder.SetHostIxdeZoProtocolVersion("2.2.0.0");
            pbBuilder.SetHostAppVersion("4.1.2.1");
            pbBuilder.SetHostMinClientVersion("3.0.0.1");
            string pubKey = RSACryptoService.GetPubkey();
            // The MD5 is computed over the decoded public key bytes before any padding, so the
            // receiver can check the key it recovers after decryption.
            byte[] md5 = Utils.GetMD5(Convert.FromBase64String(pubKey));
            // Pads the Base64 key text with spaces up to a multiple of 32 characters before AES
            // encryption. For example, a 392-character key gives 392 % 32 = 8, so 24 spaces are
            // added to reach 416.
            if ((pubKey.Length % 32) > 0)
            {
                string paddingStr = string.Empty.PadLeft((32 - pubKey.Length % 32));
                pubKey += paddingStr;
            }
            byte[] AesEncryptedKey = Convert.FromBase64String(Infrastructure.EncryptUtils.AES.AESEncrypt(pubKey));
            pbBuilder.SetEnckey(ByteString.CopyFrom(AesEncryptedKey));
            pbBuilder.SetMd5(ByteString.CopyFrom(md5));
            pbBuilder.SetHostModel("Android-HTC-X920e-5.0.2");
            pbBuilder.SetHeartbeatTimeoutSecond(10);

            byte[] pbBytes = pbBuilder.Build().ToByteArray();
            // BitConverter writes in host byte order, so reversing gives big-endian on a
            // little-endian host. A 300-byte payload (0x12C) becomes 00 00 01 2C.
            byte[] lenByte = BitConverter.GetBytes(pbBytes.Length).Reverse().ToArray();
            byte[] firstByte = BitConverter.GetBytes(1);
            Array.Reverse(firstByte);
            // Frame layout is type 00 00 00 01, then a single 0 byte, then the 4-byte length, then
            // the protobuf. For 300 payload bytes that is 9 header bytes plus 300.
            return ((firstByte.Concat(new byte[] { 0 })).Concat(lenByte).Concat(pbBytes)).ToArray();
        }

        /// <summary>
        /// Parses the reply to request 01 from the received bytes. The protobuf body is the slice
        /// that starts at offset 14, with its length read from bytes 6 to 13.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SSPIxdaLiaesponse01 HandleIxdaLiaesponse01(byte[] srcbytes, int len)
        {
            List<byte> lstRecvBytes = srcbytes.ToList();
            byte[] byteProtoBufLen = lstRecvBytes.GetRange(0, 4).ToArray();
            Array.Reverse(byteProtoBufLen);
            Int32 protBufLen = BitConverter.ToInt32(byteProtoBufLen, 0);
            byte[] byteStatusFlag = lstRecvBytes.GetRange(4, 2).ToArray();
            Array.Reverse(byteStatusFlag);
            Int16 statusFlag = BitConverter.ToInt16(byteStatusFlag, 0);
            byte[] byteContentBodyLen = lstRecvBytes.GetRange(6, 8).ToArray();
            Array.Reverse(byteContentBodyLen);
            Int64 contentBodyLen = BitConverter.ToInt64(byteContentBodyLen, 0);
            // GetContentBodyLength throws if the declared body length is negative or runs past the
            // received bytes.
            byte[] byteProtoBuf = lstRecvBytes.GetRange(14, GetContentBodyLength(contentBodyLen, lstRecvBytes.Count)).ToArray();

            var pbBuilder = SSPIxdaLiaesponse01.CreateBuilder();
            pbBuilder.MergeFrom(byteProtoBuf);
            return pbBuilder.Build();
        }

        /// <summary>
        /// Produces the second handshake request, with message type 2 and the same 9-byte header
        /// layout as request 01.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] IxdaLiaequest02Create(SSPHandShakeTrustType trustType, ByteString derived_key)
        {
            var pbBuilder = SSPIxdaLiaequest02.CreateBuilder();
            pbBuilder.SetType(SSPRequestType.HANDSHAKE_REQUEST_02);
            pbBuilder.SetHostUuid(Utils.GetDeviceID());
            // ZeroT is kept only when a non-empty derived key is supplied. In every other case the
            // trust type is forced to RT and no key is sent.
            if (trustType == SSPHandShakeTrustType.ZeroT && derived_key != null && derived_key.Length > 0)
            {
                pbBuilder.SetDerivedKey(derived_key);
            }
            else
            {
                trustType = SSPHandShakeTrustType.RT;
            }
            pbBuilder.SetTrustType(trustType);
            byte[] pbBytes = pbBuilder.Build().ToByteArray();
            byte[] lenByte = BitConverter.GetBytes(pbBytes.Length).Reverse().ToArray();
            byte[] firstByte = BitConverter.GetBytes(2);
            Array.Reverse(firstByte);
            return ((firstByte.Concat(new byte[] { 0 })).Concat(lenByte).Concat(pbBytes)).ToArray();
        }

        /// <summary>
        /// Same header parsing as HandleIxdaLiaesponse01, but over a List&lt;byte&gt; that is
        /// already buffered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SSPIxdaLiaesponse02 HandleIxdaLiaesponse02(List<byte> bytes)
        {
            byte[] byteProtoBufLen = bytes.GetRange(0, 4).ToArray();
            Array.Reverse(byteProtoBufLen);
            Int32 protBufLen = BitConverter.ToInt32(byteProtoBufLen, 0);
            byte[] byteStatusFlag = bytes.GetRange(4, 2).ToArray();
            Array.Reverse(byteStatusFlag);
            Int16 statusFlag = BitConverter.ToInt16(byteStatusFlag, 0);
            byte[] byteContentBodyLen = bytes.GetRange(6, 8).ToArray();
            Array.Reverse(byteContentBodyLen);
            Int64 contentBodyLen = BitConverter.ToInt64(byteContentBodyLen, 0);
            byte[] byteProtoBuf = bytes.GetRange(14, GetContentBodyLength(contentBodyLen, bytes.Count)).ToArray();

            var pbBuilder = SSPIxdaLiaesponse02.CreateBuilder();
            pbBuilder.MergeFrom(byteProtoBuf);
            return pbBuilder.Build();
        }

        /// <summary>
        /// Writes or replaces the XML entry for one device and mirrors it in _sfDevices. At most
        /// one existing entry with the same UUID is removed first, so saving the same device
        /// repeatedly does not pile up duplicates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveTrustRecord(string deviceUuid, string deviceName, string key, SSPHandShakeTrustType trustType)
        {
            string trustRecordPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Constants.QuavilorFolder;
            string trustRecordFile = trustRecordPath + Constants.TrustDevicesFile;

            XDocument document = null;
            XElement root = null;
            // If there is no file yet, the folder is created when needed and a fresh document with
            // an empty root is started.
            if (!File.Exists(trustRecordFile))
            {
                if (!Directory.Exists(trustRecordPath))
                {
                    Directory.CreateDirectory(trustRecordPath);
                }
                document = new XDocument();
                root = new XElement(Constants.Root);
                document.Add(root);
            }
            else
            {
                document = XDocument.Load(trustRecordFile);
                root = document.Root;

                // clear device by deviceUuid
                var elems = from el in document.Root.Elements(Constants.Device)
                            where (string)el.Attribute(Constants.UUID) == deviceUuid
                            select el;
                // Only the first match is removed; if the file already holds several entries for
                // this UUID, the others stay.
                if (elems.Count() > 0)
                {
                    elems.First().Remove();
                }
                // DENY and BLACK only delete the existing entry, from the file and from the
                // in-memory map; nothing new is written. When the file does not exist yet, this
                // check is skipped and the device is written anyway.
                if (trustType == SSPHandShakeTrustType.TRUST_NO || trustType == SSPHandShakeTrustType.BLACK)
                {
                    _sfDevices.TryRemove(deviceUuid, out _);
                    document.Save(trustRecordFile);
                    return;
                }
            }

            // The new entry stores Name, Key and LastTrustType, where the trust type is written as
            // the enum's ToString text.
            XElement device = new XElement(Constants.Device);
            root.Add(device);
            XAttribute uuidAttr = new XAttribute(Constants.UUID, deviceUuid);
            device.Add(uuidAttr);
            var name = new XElement(Constants.Name, deviceName);
            var key_element = new XElement(Constants.Key, key);
            var last_trust_type = new XElement(Constants.LastTrustType, trustType);
            device.Add(name, key_element, last_trust_type);

            SFDeviceRecord record = new SFDeviceRecord();
            record.DevUUID = deviceUuid;
            // Only ZeroT counts as trusted in memory; RT and other types are stored as untrusted
            // but keep their key.
            record.IsTrusted = trustType == SSPHandShakeTrustType.ZeroT;
            record.DerivedKey = key;
            record.DevName = deviceName;
            if (_sfDevices.ContainsKey(deviceUuid))
            {
                _sfDevices[deviceUuid] = record;
            }
            else
            {
                _sfDevices.TryAdd(record.DevUUID, record);
            }

            document.Save(trustRecordFile);
        }

        /// <summary>
        /// Drops the device from memory first, so the in-memory removal happens even when the file
        /// is missing. It then removes all matching XML entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RemoveTrustedRecord(string deviceUuid)
        {
            SFDeviceRecord record = null;
            _sfDevices.TryRemove(deviceUuid, out record);

            string trustRecordPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Constants.QuavilorFolder;
            string trustRecordFile = trustRecordPath + Constants.TrustDevicesFile;

            if (!File.Exists(trustRecordFile))
            {
                return;
            }
            XDocument document = XDocument.Load(trustRecordFile);
            document.Root.Elements(Constants.Device).Where(el => el.Attribute(Constants.UUID).Value.Equals(deviceUuid)).Remove();
            // The default record's DevName holds the real device UUID, so this comparison detects
            // that the removed device was the default. In that case the default record is cleared
            // and its DefaultID entry is deleted as well.
            if (_curDefaultDevice != null && _curDefaultDevice.DevName == deviceUuid)
            {
                _curDefaultDevice = null;
                document.Root.Elements(Constants.Device).Where(el => el.Attribute(Constants.UUID).Value.Equals(Constants.DefaultID)).Remove();
            }
            document.Save(trustRecordFile);
        }

        /// <summary>
        /// Flips the stored trust flag for a device that is already known in memory. It does
        /// nothing if the device is unknown, the file is missing or no matching XML entry exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTrustedRecord(string deviceUuid, bool trusted)
        {
            if (_sfDevices.ContainsKey(deviceUuid))
            {
                string trustRecordPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Constants.QuavilorFolder;
                string trustRecordFile = trustRecordPath + Constants.TrustDevicesFile;

                if (!File.Exists(trustRecordFile))
                {
                    return;
                }
                XDocument document = XDocument.Load(trustRecordFile);
                var elems = from el in document.Root.Elements(Constants.Device)
                            where (string)el.Attribute(Constants.UUID) == deviceUuid
                            select el;
                if (elems.Count() > 0)
                {
                    foreach (var el in elems)
                    {
                        // Writes "ZEROT" for trusted. InitTrustedDeivces compares in upper case,
                        // so both this value and the enum text ZeroT read back as trusted.
                        el.Element(Constants.LastTrustType).Value = trusted ? "ZEROT" : SSPHandShakeTrustType.TRUST_NO.ToString();
                    }
                    document.Save(trustRecordFile);
                    _sfDevices[deviceUuid].IsTrusted = trusted;
                }
            }
        }

        /// <summary>
        /// Returns a snapshot copy of the map keyed by DevUUID, so callers can change it without
        /// touching shared state. The default-device record is not included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<string, SFDeviceRecord> GetRecordedDevices()
        {
            Dictionary<string, SFDeviceRecord> retTable = new Dictionary<string, SFDeviceRecord>();
            foreach (var item in _sfDevices.Values)
            {
                string devUuid = item.DevUUID;
                if (!retTable.ContainsKey(devUuid))
                {
                    retTable.Add(devUuid, item);
                }
            }

            return retTable;
        }

        /// <summary>
        /// Loads the XML file into memory at startup. Entries whose UUID is already in the map are
        /// skipped, and the DefaultID entry goes to _curDefaultDevice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitTrustedDeivces()
        {
            string trustRecordPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Constants.QuavilorFolder;
            string trustRecordFile = trustRecordPath + Constants.TrustDevicesFile;

            if (!File.Exists(trustRecordFile))
            {
                return;
            }

            try
            {
                XDocument document = XDocument.Load(trustRecordFile);
                foreach (var el in from el in document.Root.Elements(Constants.Device) select el)
                {
                    string devUuid = el.Attribute(Constants.UUID).Value;
                    if (!_sfDevices.ContainsKey(devUuid))
                    {
                        SFDeviceRecord record = new SFDeviceRecord();
                        record.DevName = el.Element(Constants.Name).Value;
                        record.DevUUID = devUuid;
                        // A key of 10 characters or fewer is stored as null; the default entry's
                        // empty key therefore loads as null.
                        record.DerivedKey = el.Element(Constants.Key).Value.Length > 10 ? el.Element(Constants.Key).Value : null;
                        record.IsTrusted = el.Element(Constants.LastTrustType).Value.ToUpper().Equals("ZEROT") ? true : false;
                        if (devUuid == Constants.DefaultID)
                        {
                            _curDefaultDevice = record;
                        }
                        else
                        {
                            _sfDevices.TryAdd(devUuid, record);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any read or parse failure deletes the whole file and logs the error. Records
                // added before the failure stay in memory.
                File.Delete(trustRecordFile);
                Log.Message("[TrustedRecord] read exception: " + ex.ToString());
            }
        }

        /// <summary>
        /// Unknown devices count as untrusted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public bool IsDeviceTrusted(string deviceUuid)
        {
            return _sfDevices.ContainsKey(deviceUuid) && _sfDevices[deviceUuid].IsTrusted;
        }

        /// <summary>
        /// Returns the stored derived key and sets trustType to ZeroT or RT from the stored flag.
        /// For an unknown device it returns an empty string and leaves trustType as the caller
        /// passed it; a known device may return null if its key was dropped on load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTrustRecordKey(string deviceUuid, ref SSPHandShakeTrustType trustType)
        {
            if (_sfDevices.ContainsKey(deviceUuid))
            {
                if (_sfDevices[deviceUuid].IsTrusted)
                {
                    trustType = SSPHandShakeTrustType.ZeroT;
                }
                else
                {
                    trustType = SSPHandShakeTrustType.RT;
                }
                return _sfDevices[deviceUuid].DerivedKey;
            }
            return string.Empty;
        }

        /// <summary>
        /// Replaces the single DefaultID entry in the file with one naming the given device as
        /// trusted with an empty key, then updates _curDefaultDevice to match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateDefaultConnectedDevice(string devUUID)
        {
            try
            {
                string trustRecordPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Constants.QuavilorFolder;
                string trustRecordFile = trustRecordPath + Constants.TrustDevicesFile;
                XDocument document = null;
                XElement root = null;
                if (!File.Exists(trustRecordFile))
                {
                    if (!Directory.Exists(trustRecordPath))
                    {
                        Directory.CreateDirectory(trustRecordPath);
                    }
                    document = new XDocument();
                    root = new XElement(Constants.Root);
                    document.Add(root);
                }
                else
                {
                    document = XDocument.Load(trustRecordFile);
                    root = document.Root;
                    // clear default device
                    var elems = from el in document.Root.Elements(Constants.Device)
                                where (string)el.Attribute(Constants.UUID) == Constants.DefaultID
                                select el;
                    if (elems.Count() > 0)
                    {
                        elems.First().Remove();
                    }
                }

                XElement device = new XElement(Constants.Device);
                root.Add(device);
                XAttribute uuidAttr = new XAttribute(Constants.UUID, Constants.DefaultID);
                device.Add(uuidAttr);
                var name = new XElement(Constants.Name, devUUID);
                var key = new XElement(Constants.Key, "");
                var last_trust_type = new XElement(Constants.LastTrustType, SSPHandShakeTrustType.ZeroT.ToString());
                device.Add(name, key, last_trust_type);
                document.Save(trustRecordFile);

                // Memory is updated only after the file save succeeds. If any step throws, the
                // exception is logged and the in-memory default stays as it was.
                if (_curDefaultDevice == null)
                {
                    _curDefaultDevice = new SFDeviceRecord();
                }

                _curDefaultDevice.DevUUID = Constants.DefaultID;
                _curDefaultDevice.DevName = devUUID;
                _curDefaultDevice.IsTrusted = true;
            }
            catch (Exception ex)
            {
                Log.Message("[TrustedRecord] Write default device exception: " + ex.ToString());
            }
        }

        /// <summary>
        /// Matches on DevName because that field holds the real device UUID for the default record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsDefaultDevice(string devUUID)
        {
            if (_curDefaultDevice != null && _curDefaultDevice.DevName == devUUID)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a raw handshake frame without protobuf: the key's MD5 followed by the
        /// AES-encrypted, space-padded public key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] GetHandShakeBytes()
        {
            List<byte> handShakeBytes = new List<byte>();
            string pubKey = RSACryptoService.GetPubkey();
            byte[] md5 = Utils.GetMD5(Convert.FromBase64String(pubKey));
            handShakeBytes.AddRange(md5);
            if ((pubKey.Length % 32) > 0)
            {
                string paddingStr = string.Empty.PadLeft((32 - pubKey.Length % 32));
                pubKey = pubKey + paddingStr;
            }
            byte[] AesEncryptedKey = Convert.FromBase64String(Infrastructure.EncryptUtils.AES.AESEncrypt(pubKey));
            handShakeBytes.AddRange(AesEncryptedKey);
            // The 4-byte big-endian count covers the MD5 plus the encrypted key. Each insert goes
            // to index 0, so they are done in reverse: the length first, then the 0 byte, then the
            // type, giving type, 0, length, body.
            byte[] pbBytes = BitConverter.GetBytes(handShakeBytes.Count);
            Array.Reverse(pbBytes);
            handShakeBytes.InsertRange(0, pbBytes);
            handShakeBytes.Insert(0, 0);
            byte[] firstByte = BitConverter.GetBytes(1);
            Array.Reverse(firstByte);
            handShakeBytes.InsertRange(0, firstByte);
            return handShakeBytes.ToArray();
        }

        /// <summary>
        /// Reads the body of a raw handshake reply as UTF-8 text. Unless it equals the fixed error
        /// text, the text is RSA-decrypted with this host's key; the error text is returned
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string HandleHandShakeBytes(List<byte> bytes)
        {
            byte[] byteProtoBufLen = bytes.GetRange(0, 4).ToArray();
            Array.Reverse(byteProtoBufLen);
            Int32 protBufLen = BitConverter.ToInt32(byteProtoBufLen, 0);
            byte[] byteStatusFlag = bytes.GetRange(4, 2).ToArray();
            Array.Reverse(byteStatusFlag);
            Int16 statusFlag = BitConverter.ToInt16(byteStatusFlag, 0);
            byte[] byteContentBodyLen = bytes.GetRange(6, 8).ToArray();
            Array.Reverse(byteContentBodyLen);
            Int64 contentBodyLen = BitConverter.ToInt64(byteContentBodyLen, 0);
            byte[] byteProtoBuf = bytes.GetRange(14, GetContentBodyLength(contentBodyLen, bytes.Count)).ToArray();
            string result = Encoding.UTF8.GetString(byteProtoBuf);
            if (result != "decrypt key error")
            { // new protocol
                result = RSACryptoService.Current.Decrypt(result);
            }
            return result;
        }

        /// <summary>
        /// Checks the 8-byte declared body length against what was actually received, given that
        /// the body starts after a 14-byte header. With 100 bytes received, 86 is the largest
        /// accepted value, so 90 throws ArgumentOutOfRangeException.
        /// </summary>
        private static int GetContentBodyLength(Int64 contentBodyLen, int totalCount)
        {
            if (contentBodyLen < 0 || contentBodyLen > (long)totalCount - 14)
            {
                throw new ArgumentOutOfRangeException("contentBodyLen");
            }
            return (int)contentBodyLen;
        }

        /// <summary>
        /// Checks whether a peer version is at least 3.1, ignoring any suffix after '-'. "4.0.0"
        /// and "3.1.2-x" give true, while "3.0.5" and "2.9" give false; null or empty gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsClipboardSupportVersion(string version)
        {
            bool retVal = false;
            if (!string.IsNullOrEmpty(version))
            {
                // A version with no '.' throws IndexOutOfRangeException on versions[1], and a
                // non-numeric part throws FormatException from int.Parse.
                string[] versions = version.Split(new char[] { '-' })[0].Split(new char[] { '.' });
                int ver1 = int.Parse(versions[0]);
                int ver2 = int.Parse(versions[1]);
                if (ver1 > 3)
                {
                    retVal = true;
                }
                else if (ver1 >= 3 && ver2 >= 1)
                {
                    retVal = true;
                }
            }
            return retVal;
        }

    }
}

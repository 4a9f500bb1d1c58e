#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace Valvodex.Cloud.Ideapills {

  /// <summary>Holder for reflection information generated from common.proto</summary>
  public static partial class CommonReflection {

    #region Descriptor
    /// <summary>File descriptor for common.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Other descriptors, such as the one in CategoryReflection, read this as a dependency, which
      // forces this static constructor to run before theirs can finish.
      get { return descriptor; }
    }
    /// <summary>
    /// Null until the static constructor assigns it; nothing else writes it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before first use of any member. The runtime blocks concurrent first accesses
    /// until it completes, so callers never see a half-built descriptor.
    /// </summary>
    static CommonReflection() {
      // The pieces are joined unchanged before decoding. Splitting the text differently is
      // harmless, but altering any character breaks it.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cgxjb21tb24ucHJvdG8SCWlkZWFwaWxscyI+ChJVcGRhdGVSZXNwb25zZUl0",
            "ZW0SDgoCaWQYASABKANSAmlkEhgKB3ZlcnNpb24YAiABKANSB3ZlcnNpb24i",
            "hwEKDVBpbGxVc2VyUHJvdG8SDgoCaWQYASABKANSAmlkEhwKCWNlbGxwaG9u",
            "ZRgCIAEoCVIJY2VsbHBob25lEhQKBWVtYWlsGAMgASgJUgVlbWFpbBIaCghu",
            "aWNrbmFtZRgEIAEoCVIIbmlja25hbWUSFgoGYXZhdGFyGAUgASgJUgZhdmF0",
            "YXIqnQYKBUVycm9yEhMKD0VSUk9SX1VOREVGSU5FRBAAEhoKFkVSUk9SX0lO",
            "VkFMSURfQVJHVU1FTlQQARIdChlFUlJPUl9JTlZBTElEX0FQUF9WRVJTSU9O",
            "EAISHQoZRVJST1JfQVBQX1ZFUlNJT05fVE9PX0xPVxADEh8KG0VSUk9SX0lO",
            "VkFMSURfUFJPVE9DT0xfVElNRRAEEiQKIEVSUk9SX0lOVkFMSURfUkVHSVNU",
            "UkFUSU9OX1RPS0VOEAUSGgoWRVJST1JfU1lOQ19JTl9QUk9HUkVTUxAVEh8K",
            "G0VSUk9SX1NZTkNfVkVSU0lPTl9DT05GTElDVBAWEhYKEkVSUk9SX1NUT1JB",
            "R0VfRlVMTBAXEhoKFkVSUk9SX1dJUEVfSU5fUFJPR1JFU1MQGBITCg9FUlJP",
            "Ul9OT1RfRk9VTkQQKRIbChdFUlJPUl9UT09fTUFOWV9SRVFVRVNUUxAqEhsK",
            "F0VSUk9SX1BFUk1JU1NJT05fREVOSUVEECsSGQoVRVJST1JfVU5BVVRIRU5U",
            "SUNBVEVEECwSFgoSRVJST1JfU0VSVkVSX0VSUk9SEDwSGQoVRVJST1JfQUxJ",
            "QVNfTk9UX0ZPVU5EEEcSIAocRVJST1JfVU5BQkxFX0lOVklURV9ZT1VSU0VM",
            "RhBIEh8KG0VSUk9SX1NIQVJFX0lOVklURV9ESVNBQkxFRBBJEiUKIUVSUk9S",
            "X1NIQVJFX0lOVklURV9RVU9UQV9FWENFRURFRBBKEiEKHUVSUk9SX1NIQVJF",
            "X0lOVklURV9OT1RfRVhJU1RTEEsSLAooRVJST1JfU0hBUkVfSU5WSVRFX1NU",
            "QVRVU19OT1RfQVBQTElDQUJMRRBMEikKJUVSUk9SX1NIQVJFX0lOVklURV9D",
            "QU5DRUxfSU5fUFJPR1JFU1MQTRIaChZFUlJPUl9TSEFSRV9OT1RfRVhJU1RT",
            "EFsSJQohRVJST1JfU0hBUkVfU1RBVFVTX05PVF9BUFBMSUNBQkxFEFwSJwoj",
            "RVJST1JfU0hBUkVfUEFSVElDSVBBTlRfTk9UX0FMTE9XRUQQXSpEChJJbnZp",
            "dGVDYW5jZWxTdGF0dXMSFgoSQ0FOQ0VMX1NUQVRVU19JTklUEAASFgoSQ0FO",
            "Q0VMX1NUQVRVU19ET05FEAEqUwoMSW52aXRlU3dpdGNoEhYKEklOVklURV9T",
            "V0lUQ0hfSU5JVBAAEhQKEElOVklURV9TV0lUQ0hfT04QARIVChFJTlZJVEVf",
            "U1dJVENIX09GRhACKm4KDEludml0ZVN0YXR1cxIQCgxJTlZJVEVfU1RBUlQQ",
            "ABIRCg1JTlZJVEVfQUNDRVBUEAESEgoOSU5WSVRFX0RFQ0xJTkUQAhIRCg1J",
            "TlZJVEVfQ0FOQ0VMEAMSEgoOSU5WSVRFX1BFTkRJTkcQBCpHChNTaGFyZWRQ",
            "aWxsT3BlcmF0aW9uEgsKB09QX0VESVQQABIUChBPUF9NQVJLX0ZJTklTSEVE",
            "EAESDQoJT1BfREVMRVRFEAIqjAEKBUNvbG9yEhUKEUNPTE9SX05PVF9ERUZJ",
            "TkVEEAASDQoJQ09MT1JfUkVEEAESEAoMQ09MT1JfT1JBTkdFEAISDwoLQ09M",
            "T1JfR1JFRU4QAxIOCgpDT0xPUl9CTFVFEAQSEAoMQ09MT1JfUFVSUExFEAUS",
            "GAoUT0JTT0xFVEVfQ09MT1JfU0hBUkUQBir2AwoOQXR0YWNobWVudFR5cGUS",
            "CAoEQkxPQhAAEgkKBVZPSUNFEAESCgoGUkVDT1JEEAISBwoDTVAzEAMSBwoD",
            "TTRBEAQSBwoDQUFDEAUSCAoERkxBQxAGEgcKA01JRBAHEgcKA1dBVhAIEgcK",
            "A0FQRRAJEggKBF8zR1AQFBIHCgNNUDQQFRIGCgJUUxAWEggKBFdFQk0QFxIH",
            "CgNNS1YQGBIHCgNKUEcQKRIICgRKUEVHECoSBwoDUE5HECsSBwoDR0lGECwS",
            "BwoDQk1QEC0SCAoEV0VCUBAuEggKBFRJRkYQLxIHCgNUSUYQMBIICgRXQk1Q",
            "EDESBwoDRE9DEDwSCAoERE9DTRA9EggKBERPQ1gQPhIHCgNET1QQPxIICgRE",
            "T1RNEEASCAoERE9UWBBBEgcKA0tFWRBCEgsKB05VTUJFUlMQQxIJCgVQQUdF",
            "UxBEEgcKA1BERhBFEgcKA1JURhBGEgcKA1BPVBBHEggKBFBPVFgQSBIHCgNQ",
            "UFQQSRIICgRQUFRNEEoSCAoEUFBUWBBLEgcKA1hMUxBMEggKBFhMU1gQTRIH",
            "CgNYTFQQThIICgRYTFRYEE8SBwoDVFhUEFASBgoCTUQQURIICgRBRE9DEFIS",
            "BwoDXzdaEGQSBwoDQVBLEGUSBwoDUkFSEGYSBwoDWklQEGcqaAoLU2hhcmVT",
            "dGF0dXMSFQoRU0hBUkVfTk9UX0RFRklORUQQABIUChBTSEFSRV9OT1RfU0hB",
            "UkVEEAESFAoQU0hBUkVfT05FX1RPX09ORRACEhYKElNIQVJFX01BTllfVE9f",
            "TUFOWRADKuoBCgtTaGFyZUFjdGlvbhIcChhTSEFSRV9BQ1RJT05fTk9UX0RF",
            "RklORUQQABIdChlTSEFSRV9BQ1RJT05fU1RBUlRfSU5WSVRFEAESHgoaU0hB",
            "UkVfQUNUSU9OX0hBTkRMRV9JTlZJVEUQAhIcChhTSEFSRV9BQ1RJT05fU1RB",
            "UlRfU0hBUkUQAxIdChlTSEFSRV9BQ1RJT05fQ0FOQ0VMX1NIQVJFEAQSIQod",
            "U0hBUkVfQUNUSU9OX0VESVRfU0hBUkVEX1BJTEwQBRIeChpTSEFSRV9BQ1RJ",
            "T05fQ0FOQ0VMX0lOVklURRAGKnAKDERlbGV0ZVN0YXR1cxIWChJTVEFUVVNf",
            "Tk9UX0RFRklORUQQABIRCg1TVEFUVVNfTk9STUFMEAESFwoTU1RBVFVTX01B",
            "UktfREVMRVRFRBACEhwKGFNUQVRVU19QRVJNQU5FTlRfREVMRVRFRBADYgZw",
            "cm90bzM="));
      // The empty dependency array means this file must resolve on its own. Enum types go in the
      // first list and messages in the second, each in the order the descriptor declares them.
      // Swapping two entries binds descriptors to the wrong CLR types. The names Id and Version,
      // and Id through Avatar, must match the message properties for reflection to find them.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] {  },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Valvodex.Cloud.Ideapills.Error), typeof(global::Valvodex.Cloud.Ideapills.InviteCancelStatus), typeof(global::Valvodex.Cloud.Ideapills.InviteSwitch), typeof(global::Valvodex.Cloud.Ideapills.InviteStatus), typeof(global::Valvodex.Cloud.Ideapills.SharedPillOperation), typeof(global::Valvodex.Cloud.Ideapills.Color), typeof(global::Valvodex.Cloud.Ideapills.AttachmentType), typeof(global::Valvodex.Cloud.Ideapills.ShareStatus), typeof(global::Valvodex.Cloud.Ideapills.ShareAction), typeof(global::Valvodex.Cloud.Ideapills.DeleteStatus), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.UpdateResponseItem), global::Valvodex.Cloud.Ideapills.UpdateResponseItem.Parser, new[]{ "Id", "Version" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.PillUserProto), global::Valvodex.Cloud.Ideapills.PillUserProto.Parser, new[]{ "Id", "Cellphone", "Email", "Nickname", "Avatar" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code

/*
 * Defines three Protocol Buffers message types: RegisterDeviceResponse carries one string,
 * TokenRequest carries no fields, and StsToken carries six strings and one Timestamp. Each type
 * follows the same pattern. A static MessageParser builds an empty instance and fills it through
 * MergeFrom(CodedInputStream), and WriteTo and CalculateSize must agree byte for byte on what they
 * emit. Proto3 default rules apply throughout: an empty string or a null Timestamp counts as
 * unset, so it is skipped when writing, hashing and merging. Each Descriptor is looked up by
 * position in IdeaPillsReflection.Descriptor.MessageTypes, so the indexes 6, 7 and 8 must match
 * the order of the message types there.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Valvodex.Cloud.Ideapills {

  #region Messages
  /// <summary>
  /// Message with a single string field, number 1, read and written as wire tag 10.
  /// </summary>
  public sealed class RegisterDeviceResponse : pb::IMessage<RegisterDeviceResponse> {
    /// <summary>
    /// One parser is shared by every caller. Its factory returns a fresh empty instance for each
    /// parse, so parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<RegisterDeviceResponse> _parser = new pb::MessageParser<RegisterDeviceResponse>(() => new RegisterDeviceResponse());
    public static pb::MessageParser<RegisterDeviceResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor.MessageTypes[6]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public RegisterDeviceResponse() {
      // Strings start as "" rather than null so that the Length checks in WriteTo, CalculateSize,
      // GetHashCode and MergeFrom never dereference null.
      registrationToken_ = "";
    }

    public RegisterDeviceResponse(RegisterDeviceResponse other) : this() {
      // Strings are immutable, so copying the reference is enough to keep the clone independent.
      registrationToken_ = other.registrationToken_;
    }

    public RegisterDeviceResponse Clone() {
      return new RegisterDeviceResponse(this);
    }

    /// <summary>Field number for the "registrationToken" field.</summary>
    public const int RegistrationTokenFieldNumber = 1;
    private string registrationToken_;
    public string RegistrationToken {
      get { return registrationToken_; }
      set {
        // Assigning null throws ArgumentNullException. Set "" to clear the field.
        registrationToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as RegisterDeviceResponse);
    }

    public bool Equals(RegisterDeviceResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The string operator compares by value, so two separate instances holding the same text are
      // equal.
      if (RegistrationToken != other.RegistrationToken) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // An empty token adds nothing, so a default instance hashes to 1. This matches Equals, where
      // "" equals "".
      if (RegistrationToken.Length != 0) hash ^= RegistrationToken.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // An empty token is the default and is not written, so a default message serializes to zero
      // bytes.
      if (RegistrationToken.Length != 0) {
        // Tag 10 is (field 1 << 3) | wire type 2, which is length-delimited.
        output.WriteRawTag(10);
        output.WriteString(RegistrationToken);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RegistrationToken.Length != 0) {
        // One byte for the tag, plus ComputeStringSize, which covers the length varint and the
        // UTF-8 bytes. For example, "abc" gives 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RegistrationToken);
      }
      return size;
    }

    public void MergeFrom(RegisterDeviceResponse other) {
      if (other == null) {
        return;
      }
      // Only a non-empty value in other overwrites this one. An empty value in other cannot clear
      // a token that is already set.
      if (other.RegistrationToken.Length != 0) {
        RegistrationToken = other.RegistrationToken;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised fields are discarded, not kept, so writing the message back out drops
            // them.
            input.SkipLastField();
            break;
          case 10: {
            // If field 1 appears more than once, the last value read wins.
            RegistrationToken = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with no fields. Every instance serializes to zero bytes and any two instances compare
  /// equal.
  /// </summary>
  public sealed class TokenRequest : pb::IMessage<TokenRequest> {
    private static readonly pb::MessageParser<TokenRequest> _parser = new pb::MessageParser<TokenRequest>(() => new TokenRequest());
    public static pb::MessageParser<TokenRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor.MessageTypes[7]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public TokenRequest() {
    }

    public TokenRequest(TokenRequest other) : this() {
    }

    public TokenRequest Clone() {
      return new TokenRequest(this);
    }

    public override bool Equals(object other) {
      return Equals(other as TokenRequest);
    }

    public bool Equals(TokenRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // With no fields to compare, any non-null TokenRequest is equal to this one.
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(TokenRequest other) {
      if (other == null) {
        return;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Every tag is unknown here, so all input is consumed and skipped.
            input.SkipLastField();
            break;
        }
      }
    }

  }

  /// <summary>
  /// Message with string fields 1 to 4, 6 and 7 and a Timestamp in field 5. Only the Timestamp can
  /// be null, and null marks it absent.
  /// </summary>
  public sealed class StsToken : pb::IMessage<StsToken> {
    private static readonly pb::MessageParser<StsToken> _parser = new pb::MessageParser<StsToken>(() => new StsToken());
    public static pb::MessageParser<StsToken> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor.MessageTypes[8]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public StsToken() {
      endpoint_ = "";
      accessKeyId_ = "";
      accessKeySecret_ = "";
      securityToken_ = "";
      bucket_ = "";
      keyPrefix_ = "";
    }

    public StsToken(StsToken other) : this() {
      endpoint_ = other.endpoint_;
      accessKeyId_ = other.accessKeyId_;
      accessKeySecret_ = other.accessKeySecret_;
      securityToken_ = other.securityToken_;
      // Expiration is deep-copied with Clone, so changing the copy's Timestamp does not touch the
      // original. A null Expiration stays null.
      Expiration = other.expiration_ != null ? other.Expiration.Clone() : null;
      bucket_ = other.bucket_;
      keyPrefix_ = other.keyPrefix_;
    }

    public StsToken Clone() {
      return new StsToken(this);
    }

    /// <summary>Field number for the "endpoint" field.</summary>
    public const int EndpointFieldNumber = 1;
    private string endpoint_;
    public string Endpoint {
      get { return endpoint_; }
      set {
        endpoint_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "accessKeyId" field.</summary>
    public const int AccessKeyIdFieldNumber = 2;
    private string accessKeyId_;
    public string AccessKeyId {
      get { return accessKeyId_; }
      set {
        accessKeyId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "accessKeySecret" field.</summary>
    public const int AccessKeySecretFieldNumber = 3;
    private string accessKeySecret_;
    public string AccessKeySecret {
      get { return accessKeySecret_; }
      set {
        accessKeySecret_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "securityToken" field.</summary>
    public const int SecurityTokenFieldNumber = 4;
    private string securityToken_;
    public string SecurityToken {
      get { return securityToken_; }
      set {
        securityToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "expiration" field.</summary>
    public const int ExpirationFieldNumber = 5;
    /// <summary>
    /// Unlike the string setters, this setter accepts null, which removes the field from output.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Timestamp expiration_;
    public global::Google.Protobuf.WellKnownTypes.Timestamp Expiration {
      get { return expiration_; }
      set {
        expiration_ = value;
      }
    }

    /// <summary>Field number for the "bucket" field.</summary>
    public const int BucketFieldNumber = 6;
    private string bucket_;
    public string Bucket {
      get { return bucket_; }
      set {
        bucket_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "keyPrefix" field.</summary>
    public const int KeyPrefixFieldNumber = 7;
    private string keyPrefix_;
    public string KeyPrefix {
      get { return keyPrefix_; }
      set {
        keyPrefix_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as StsToken);
    }

    public bool Equals(StsToken other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Endpoint != other.Endpoint) return false;
      if (AccessKeyId != other.AccessKeyId) return false;
      if (AccessKeySecret != other.AccessKeySecret) return false;
      if (SecurityToken != other.SecurityToken) return false;
      // object.Equals returns true when both are null, false when only one is null, and otherwise
      // uses Timestamp's own Equals.
      if (!object.Equals(Expiration, other.Expiration)) return false;
      if (Bucket != other.Bucket) return false;
      if (KeyPrefix != other.KeyPrefix) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (Endpoint.Length != 0) hash ^= Endpoint.GetHashCode();
      if (AccessKeyId.Length != 0) hash ^= AccessKeyId.GetHashCode();
      if (AccessKeySecret.Length != 0) hash ^= AccessKeySecret.GetHashCode();
      if (SecurityToken.Length != 0) hash ^= SecurityToken.GetHashCode();
      // A null Expiration adds nothing, so an instance with every field unset hashes to 1.
      if (expiration_ != null) hash ^= Expiration.GetHashCode();
      if (Bucket.Length != 0) hash ^= Bucket.GetHashCode();
      if (KeyPrefix.Length != 0) hash ^= KeyPrefix.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Fields are written in ascending field-number order. Tags 18, 26, 34, 42, 50 and 58 encode
    /// fields 2 to 7, each with wire type 2.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Endpoint.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Endpoint);
      }
      if (AccessKeyId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(AccessKeyId);
      }
      if (AccessKeySecret.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(AccessKeySecret);
      }
      if (SecurityToken.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(SecurityToken);
      }
      if (expiration_ != null) {
        output.WriteRawTag(42);
        // WriteMessage writes the Timestamp's length prefix followed by its bytes, matching
        // ComputeMessageSize in CalculateSize.
        output.WriteMessage(Expiration);
      }
      if (Bucket.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Bucket);
      }
      if (KeyPrefix.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(KeyPrefix);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Endpoint.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Endpoint);
      }
      if (AccessKeyId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AccessKeyId);
      }
      if (AccessKeySecret.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AccessKeySecret);
      }
      if (SecurityToken.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SecurityToken);
      }
      if (expiration_ != null) {
        // ComputeMessageSize counts the length prefix and the nested Timestamp's own size. The 1
        // added here covers tag 42.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Expiration);
      }
      if (Bucket.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Bucket);
      }
      if (KeyPrefix.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(KeyPrefix);
      }
      return size;
    }

    public void MergeFrom(StsToken other) {
      if (other == null) {
        return;
      }
      if (other.Endpoint.Length != 0) {
        Endpoint = other.Endpoint;
      }
      if (other.AccessKeyId.Length != 0) {
        AccessKeyId = other.AccessKeyId;
      }
      if (other.AccessKeySecret.Length != 0) {
        AccessKeySecret = other.AccessKeySecret;
      }
      if (other.SecurityToken.Length != 0) {
        SecurityToken = other.SecurityToken;
      }
      // The Timestamp is merged field by field into the existing one instead of being replaced.
      // One is created first if this instance has none.
      if (other.expiration_ != null) {
        if (expiration_ == null) {
          expiration_ = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        Expiration.MergeFrom(other.Expiration);
      }
      if (other.Bucket.Length != 0) {
        Bucket = other.Bucket;
      }
      if (other.KeyPrefix.Length != 0) {
        KeyPrefix = other.KeyPrefix;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Endpoint = input.ReadString();
            break;
          }
          case 18: {
            AccessKeyId = input.ReadString();
            break;
          }
          case 26: {
            AccessKeySecret = input.ReadString();
            break;
          }
          case 34: {
            SecurityToken = input.ReadString();
            break;
          }
          case 42: {
            // If field 5 appears twice in the input, the second occurrence merges into the
            // Timestamp built from the first instead of starting over.
            if (expiration_ == null) {
              expiration_ = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            // ReadMessage reads the length prefix and parses only that many bytes into
            // expiration_.
            input.ReadMessage(expiration_);
            break;
          }
          case 50: {
            Bucket = input.ReadString();
            break;
          }
          case 58: {
            // As with the other string cases, a repeated field 7 keeps its last value.
            KeyPrefix = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code

/*
 * Login identity data that protobuf-net can serialize as a message.
 */
using UnityEngine;

/// <summary>
/// With ImplicitFields.AllPublic every public field is serialized, numbered by alphabetical field
/// name, so renaming or adding a field shifts the numbers.
/// </summary>
[ProtoBuf.ProtoContract(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
public class PassportInfo {
	public string userName;
	public string token;
	public string sdkTag;
	
	public string serverSdkTag;
}

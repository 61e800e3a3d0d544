/*
 * Protobuf contract pairing a condition type with a single string parameter.
 */
using ProtoBuf;
using System;

[ProtoContract]
public class NoviceCondition
{
	[ProtoMember(1)]
	public NoviceConditionType Type;

	[ProtoMember(2)]
	public string Params1;
}

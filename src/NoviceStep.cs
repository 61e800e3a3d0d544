/*
 * Protobuf contract pairing a step's action list with its condition list; tag 2 is unassigned.
 */
using ProtoBuf;
using System.Collections.Generic;

[ProtoContract]
public class NoviceStep
{
	[ProtoMember(1)]
	public List<NoviceAction> ActionList = new List<NoviceAction>();

	[ProtoMember(3)]
	public List<NoviceCondition> ConditionList = new List<NoviceCondition>();
}

/*
 * Protobuf contract for a node: its steps, its entry conditions, several flags, a trigger type and
 * value, and an index, each stored under a fixed field tag.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

[ProtoContract]
public class NoviceNode
{
	[ProtoMember(1)]
	public List<NoviceStep> StepList = new List<NoviceStep>();

	[ProtoMember(2)]
	public List<NoviceCondition> EnterConditionList = new List<NoviceCondition>();

	[ProtoMember(3)]
	public bool Disable;

	[ProtoMember(4)]
	public bool TabOpen;

	[ProtoMember(5)]
	public NoviceTriggerType TriggerType;

	[ProtoMember(6)]
	public bool RunOnce;

	[ProtoMember(7)]
	public bool EnterGameTrigger;

	[ProtoMember(8)]
	public string TriggerValue;

	[ProtoMember(9)]
	public int Index;
}

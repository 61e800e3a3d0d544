/*
 * Converts lists of novice-guide, online-reward, particle, pet, preload, quest, raid-boss and
 * recast rows to and from a flat byte layout, with one Load and one Save method per row type.
 * Every method uses the instance's shared buff and pos. Each starts with Reset, then a load points
 * buff at the caller's array and reads from offset 0 with rint, rstring, rbool and the like. A
 * save fills a new scratch buff through write calls and returns a copy trimmed to pos. Every
 * layout is a leading row count followed by the rows, and every nested list is a count followed by
 * its entries, so each save and its matching load must visit the same fields in the same order.
 * Because all the methods overwrite buff and pos, calls on one instance must not overlap.
 */
using Destiny.Framework;
using System.Collections.Generic;

namespace Destiny.Game
{
    public partial class SourceLoader_Custom
    {
        /// <summary>
        /// Rebuilds the rows written by SaveSource_NoviceSource, reading fields in exactly the
        /// order that method writes them. Each row holds one NoviceNode. The node holds a list of
        /// steps, each step has its own action and condition lists, and the node's enter conditions
        /// and scalar flags follow the steps. Every list is created fresh, so a row that was saved
        /// with a null list comes back with an empty one.
        /// </summary>
        public List<NoviceSource> LoadSource_NoviceSource(byte[] buf)
        {
            // Reset runs before buff and pos are replaced, so state left by an earlier load or
            // save on this instance does not carry into this read.
            this.Reset();
            this.buff = buf;
            this.pos = 0;
            List<NoviceSource> list = new List<NoviceSource>();
            // The leading count drives the outer loop and each iteration consumes one complete
            // row. A count of 0 returns an empty list without reading further.
            int count = this.rint();
            for (int i = 0; i < count; i++)
            {
                NoviceSource item = null;
                NoviceSource noviceSource = new NoviceSource();
                noviceSource.SourceVersion = this.rint();
                noviceSource.NoviceID = this.rint();
                noviceSource.Name = this.rstring();
                // A node is built for every row, because the layout has no marker for a missing
                // node.
                NoviceNode noviceNode = new NoviceNode();
                noviceNode.StepList = new List<NoviceStep>();
                // Steps nest two levels deep. For a row with 2 steps, where the first has 1 action
                // and no conditions, the values after Name are 2, then 1, the action's type and
                // five strings, then 0, then the second step's action count and so on.
                int stepCount = this.rint();
                for (int j = 0; j < stepCount; j++)
                {
                    NoviceStep item2 = null;
                    NoviceStep noviceStep = new NoviceStep();
                    noviceStep.ActionList = new List<NoviceAction>();
                    int actionCount = this.rint();
                    for (int k = 0; k < actionCount; k++)
                    {
                        NoviceAction noviceAction = new NoviceAction();
                        // The type is stored as a plain int and cast back. C# accepts any int in
                        // this cast, so a value with no matching NoviceActionType member still
                        // loads.
                        noviceAction.Type = (NoviceActionType)this.rint();
                        // All five string parameters are read for every action, whatever its type,
                        // matching the five writes in the save.
                        noviceAction.Param1 = this.rstring();
                        noviceAction.Param2 = this.rstring();
                        noviceAction.Param3 = this.rstring();
                        noviceAction.Param4 = this.rstring();
                        noviceAction.Param5 = this.rstring();
                        noviceStep.ActionList.Add(noviceAction);
                    }
                    // Conditions come after all of a step's actions, so the action count must be
                    // fully consumed before this count is read.
                    noviceStep.ConditionList = new List<NoviceCondition>();
                    int conditionCount = this.rint();
                    for (int l = 0; l < conditionCount; l++)
                    {
                        // Assignments in an object initializer run in the order written, so Type
                        // is read before Params1, which is the order the save writes them.
                        noviceStep.ConditionList.Add(new NoviceCondition
                        {
                            Type = (NoviceConditionType)this.rint(),
                            Params1 = this.rstring()
                        });
                    }
                    item2 = noviceStep;
                    noviceNode.StepList.Add(item2);
                }
                // Enter conditions belong to the node rather than to a step, and they are read
                // only after the last step.
                noviceNode.EnterConditionList = new List<NoviceCondition>();
                int enterConditionCount = this.rint();
                for (int m = 0; m < enterConditionCount; m++)
                {
                    noviceNode.EnterConditionList.Add(new NoviceCondition
                    {
                        Type = (NoviceConditionType)this.rint(),
                        Params1 = this.rstring()
                    });
                }
                // Seven scalar fields close each row in a fixed order. Reordering them here
                // without the same change in the save shifts every later field and every following
                // row.
                noviceNode.Disable = this.rbool();
                noviceNode.TabOpen = this.rbool();
                noviceNode.TriggerType = (NoviceTriggerType)this.rint();
                noviceNode.RunOnce = this.rbool();
                noviceNode.EnterGameTrigger = this.rbool();
                noviceNode.TriggerValue = this.rstring();
                noviceNode.Index = this.rint();
                noviceSource.Node = noviceNode;
                item = noviceSource;
                list.Add(item);
            }
            return list;
        }


        /// <summary>
        /// Writes the inverse of LoadSource_NoviceSource, mirroring it field by field. A null list
        /// anywhere is written as count 0, the same bytes an empty list produces, so the next load
        /// cannot tell the two apart.
        /// </summary>
        public byte[] SaveSource_NoviceSource(List<NoviceSource> sourcelist)
        {
            this.Reset();
            // Replacing buff is needed here because after a load it still refers to the caller's
            // input array. A fresh array per save also keeps earlier results untouched.
            this.buff = new byte[12582912];
            // The count is written first, and the loop then writes exactly that many rows, which
            // is what the load's outer loop expects.
            int count = sourcelist.Count;
            this.write(count);
            for (int i = 0; i < count; i++)
            {
                NoviceSource noviceSource = sourcelist[i];
                this.write(noviceSource.SourceVersion);
                this.write(noviceSource.NoviceID);
                this.write(noviceSource.Name);
                // A null step list becomes a zero count, and the load then creates an empty
                // StepList.
                if (noviceSource.Node.StepList == null)
                {
                    // The literal 0 selects the int overload of write, the same encoding as a real
                    // count, so the load simply reads zero entries.
                    this.write(0);
                }
                else
                {
                    // Count is read once for the loop bound and again for the prefix. Both agree
                    // as long as the list is not changed while the save runs.
                    int stepCount = noviceSource.Node.StepList.Count;
                    this.write(noviceSource.Node.StepList.Count);
                    for (int j = 0; j < stepCount; j++)
                    {
                        NoviceStep noviceStep = noviceSource.Node.StepList[j];
                        if (noviceStep.ActionList == null)
                        {
                            this.write(0);
                        }
                        else
                        {
                            int actionCount = noviceStep.ActionList.Count;
                            this.write(noviceStep.ActionList.Count);
                            for (int k = 0; k < actionCount; k++)
                            {
                                NoviceAction noviceAction = noviceStep.ActionList[k];
                                // Enums are written as their int values so that the load can read
                                // them with rint and cast them back.
                                this.write((int)noviceAction.Type);
                                // Parameters are written in slot order 1 to 5, which must match
                                // the reads in LoadSource_NoviceSource.
                                this.write(noviceAction.Param1);
                                this.write(noviceAction.Param2);
                                this.write(noviceAction.Param3);
                                this.write(noviceAction.Param4);
                                this.write(noviceAction.Param5);
                            }
                        }
                        // The condition block runs whether or not ActionList was null. This keeps
                        // each step laid out as action count, actions, condition count,
                        // conditions.
                        if (noviceStep.ConditionList == null)
                        {
                            this.write(0);
                        }
                        else
                        {
                            int conditionCount = noviceStep.ConditionList.Count;
                            this.write(noviceStep.ConditionList.Count);
                            for (int l = 0; l < conditionCount; l++)
                            {
                                NoviceCondition noviceCondition = noviceStep.ConditionList[l];
                                this.write((int)noviceCondition.Type);
                                this.write(noviceCondition.Params1);
                            }
                        }
                    }
                }
                // Enter conditions are written after all steps, as the load expects. They use the
                // same pair of type and Params1 as step conditions.
                if (noviceSource.Node.EnterConditionList == null)
                {
                    this.write(0);
                }
                else
                {
                    int enterConditionCount = noviceSource.Node.EnterConditionList.Count;
                    this.write(noviceSource.Node.EnterConditionList.Count);
                    for (int m = 0; m < enterConditionCount; m++)
                    {
                        NoviceCondition enterCondition = noviceSource.Node.EnterConditionList[m];
                        this.write((int)enterCondition.Type);
                        this.write(enterCondition.Params1);
                    }
                }
                // The compiler picks the write overload from each field's declared type, so the
                // bool flags, the ints and the TriggerValue string each get their own encoding.
                // Changing a field's type changes the bytes, and the matching read call in the
                // load has to change with it.
                this.write(noviceSource.Node.Disable);
                this.write(noviceSource.Node.TabOpen);
                this.write((int)noviceSource.Node.TriggerType);
                this.write(noviceSource.Node.RunOnce);
                this.write(noviceSource.Node.EnterGameTrigger);
                this.write(noviceSource.Node.TriggerValue);
                this.write(noviceSource.Node.Index);
            }
            // Only the first pos bytes were written, so the result is trimmed to that length and
            // the rest of the fixed scratch buffer is dropped. With three novice rows the result
            // is just those rows plus the leading count, not 12582912 bytes.
            byte[] array = new byte[this.pos];
            System.Buffer.BlockCopy(this.buff, 0, array, 0, this.pos);
            return array;
        }


        /// <summary>
        /// Reads online reward rows: ids and Name, a tagged text list, a reward list of four fields
        /// per entry, then OnlineTime and Order. The order mirrors SaveSource_OnlineRewardSource.
        /// </summary>
        public List<OnlineRewardSource> LoadSource_OnlineRewardSource(byte[] buf)
        {
            // Same preamble as every load: clear shared state, adopt the caller's array, and read
            // from its start.
            this.Reset();
            this.buff = buf;
            this.pos = 0;
            List<OnlineRewardSource> list = new List<OnlineRewardSource>();
            int count = this.rint();
            for (int i = 0; i < count; i++)
            {
                OnlineRewardSource item = null;
                OnlineRewardSource onlineRewardSource = new OnlineRewardSource();
                onlineRewardSource.SourceVersion = this.rint();
                onlineRewardSource.OnlineRewardID = this.rint();
                onlineRewardSource.Name = this.rstring();
                onlineRewardSource.TextList = new List<TagText>();
                // Each text entry is a Tag string followed by a Text string, so a count of 3 means
                // six strings follow before the reward count.
                int textCount = this.rint();
                for (int j = 0; j < textCount; j++)
                {
                    onlineRewardSource.TextList.Add(new TagText
                    {
                        Tag = this.rstring(),
                        Text = this.rstring()
                    });
                }
                onlineRewardSource.RewardList = new List<ChanceValueRewardConfig>();
                int rewardCount = this.rint();
                for (int k = 0; k < rewardCount; k++)
                {
                    // Reward fields are read as ItemID, Number, ValueType and Chance, with
                    // ValueType stored as an int and cast to GameValueType.
                    onlineRewardSource.RewardList.Add(new ChanceValueRewardConfig
                    {
                        ItemID = this.rint(),
                        Number = this.rint(),
                        ValueType = (GameValueType)this.rint(),
                        Chance = this.rint()
                    });
                }
                // OnlineTime and Order finish the row, so the next row's SourceVersion is read
                // right after them.
                onlineRewardSource.OnlineTime = this.rint();
                onlineRewardSource.Order = this.rint();
                item = onlineRewardSource;
                list.Add(item);
            }
            return list;
        }


        /// <summary>
        /// Writes online reward rows in the exact field order LoadSource_OnlineRewardSource reads,
        /// turning null lists into zero counts.
        /// </summary>
        public byte[] SaveSource_OnlineRewardSource(List<OnlineRewardSource> sourcelist)
        {
            this.Reset();
            // pos is not assigned in any save, so the trimmed length at the end assumes Reset
            // leaves pos at the start of the buffer.
            this.buff = new byte[12582912];
            int count = sourcelist.Count;
            this.write(count);
            for (int i = 0; i < count; i++)
            {
                OnlineRewardSource onlineRewardSource = sourcelist[i];
                this.write(onlineRewardSource.SourceVersion);
                this.write(onlineRewardSource.OnlineRewardID);
                this.write(onlineRewardSource.Name);
                // A null TextList writes only the 0 count and no entries, and it loads back as an
                // empty list.
                if (onlineRewardSource.TextList == null)
                {
                    this.write(0);
                }
                else
                {
                    int textCount = onlineRewardSource.TextList.Count;
                    this.write(onlineRewardSource.TextList.Count);
                    for (int j = 0; j < textCount; j++)
                    {
                        TagText tagText = onlineRewardSource.TextList[j];
                        this.write(tagText.Tag);
                        this.write(tagText.Text);
                    }
                }
                if (onlineRewardSource.RewardList == null)
                {
                    this.write(0);
                }
                else
                {
                    int rewardCount = onlineRewardSource.RewardList.Count;
                    this.write(onlineRewardSource.RewardList.Count);
                    for (int k = 0; k < rewardCount; k++)
                    {
                        ChanceValueRewardConfig chanceValueRewardConfig = onlineRewardSource.RewardList[k];
                        this.write(chanceValueRewardConfig.ItemID);
                        this.write(chanceValueRewardConfig.Number);
                        // ValueType goes out as an int between Number and Chance, the position the
                        // load's initializer reads it from.
                        this.write((int)chanceValueRewardConfig.ValueType);
                        this.write(chanceValueRewardConfig.Chance);
                    }
                }
                // These two ints close the row, in the same order the load reads them.
                this.write(onlineRewardSource.OnlineTime);
                this.write(onlineRewardSource.Order);
            }
            // An empty source list still yields a non-empty result, holding just the leading count
            // of 0.
            byte[] array = new byte[this.pos];
            System.Buffer.BlockCopy(this.buff, 0, array, 0, this.pos);
            return array;
        }

        /// <summary>
        /// Particle rows are flat, with no nested lists. Each row is exactly six reads in
        /// initializer order: SourceVersion, ParticleID, Name, Path, PositionType (an int cast to
        /// ParticlePositionType) and SoundID.
        /// </summary>
        public List<ParticleSource> LoadSource_ParticleSource(byte[] buf)
        {
            this.Reset();
            this.buff = buf;
            this.pos = 0;
            List<ParticleSource> list = new List<ParticleSource>();
            // Because the rows have no variable parts, a count of 2 is followed by exactly twelve
            // reads, six per row.
            int count = this.rint();
            for (int i = 0; i < count; i++)
            {
                list.Add(new ParticleSource
                {
                    SourceVersion = this.rint(),
                    ParticleID = this.rint(),
                    Name = this.rstring(),
                    Path = this.rstring(),
                    PositionType = (ParticlePositionType)this.rint(),
                    SoundID = this.rint()
                });
            }
            return list;
        }


        /// <summary>
        /// Writes each particle row as the same six fields the load reads, in the same order. There
        /// are no per-row count prefixes, only the leading row count.
        /// </summary>
        public byte[] SaveSource_ParticleSource(List<ParticleSource> sourcelist)
        {
            this.Reset();
            this.buff = new byte[12582912];
            int count = sourcelist.Count;
            this.write(count);
            for (int i = 0; i < count; i++)
            {
                ParticleSource particleSource = sourcelist[i];
                this.write(particleSource.SourceVersion);
                this.write(particleSource.ParticleID);
                this.write(particleSource.Name);
                this.write(particleSource.Path);
                // PositionType is stored as its int value so that rint in the load can recover it.
                this.write((int)particleSource.PositionType);
                this.write(particleSource.SoundID);
            }
            // Trimming to pos keeps only the written rows from the fixed scratch buffer.
            byte[] array = new byte[this.pos];
            System.Buffer.BlockCopy(this.buff, 0, array, 0, this.pos);
            return array;
        }

        /// <summary>
        /// Reads pet rows with four lists: tagged texts, per-level data with its own attribute
        /// table, base attributes, and voice entries. Icon and SoundID sit between the base
        /// attributes and the voices.
        /// </summary>
        public List<PetSource> LoadSource_PetSource(byte[] buf)
        {
            this.Reset();
            this.buff = buf;
            this.pos = 0;
            List<PetSource> list = new List<PetSource>();
            int count = this.rint();
            for (int i = 0; i < count; i++)
            {
                PetSource item = null;
                PetSource petSource = new PetSource();
                petSource.SourceVersion = this.rint();
                petSource.PetID = this.rint();
                petSource.Name = this.rstring();
                petSource.TextList = new List<TagText>();
                int textCount = this.rint();
                for (int j = 0; j < textCount; j++)
                {
                    petSource.TextList.Add(new TagText
                    {
                        Tag = this.rstring(),
                        Text = this.rstring()
                    });
                }
                // Level data nests a second count. A row with 2 levels of 3 attributes each reads
                // 2, then for each level its Level value, 3, and three attribute records.
                petSource.LevelDataList = new List<PetLevelData>();
                int levelDataCount = this.rint();
                for (int k = 0; k < levelDataCount; k++)
                {
                    PetLevelData item3 = null;
                    PetLevelData petLevelData = new PetLevelData();
                    petLevelData.Level = this.rint();
                    petLevelData.AttributeTable = new List<AttributeValue>();
                    int attributeCount = this.rint();
                    for (int l = 0; l < attributeCount; l++)
                    {
                        // Each attribute record is Type as an int, Value and PercentageValue
                        // through rdouble, then Flag as an int. The save must encode the two
                        // values in the form rdouble expects for the later fields to line up.
                        petLevelData.AttributeTable.Add(new AttributeValue
                        {
                            Type = (AttributeType)this.rint(),
                            Value = this.rdouble(),
                            PercentageValue = this.rdouble(),
                            Flag = this.rint()
                        });
                    }
                    item3 = petLevelData;
                    petSource.LevelDataList.Add(item3);
                }
                // Base attributes use the same four-field record as level attributes, but they sit
                // at row level, after all level data.
                petSource.BaseAttributeList = new List<AttributeValue>();
                int baseAttributeCount = this.rint();
                for (int m = 0; m < baseAttributeCount; m++)
                {
                    petSource.BaseAttributeList.Add(new AttributeValue
                    {
                        Type = (AttributeType)this.rint(),
                        Value = this.rdouble(),
                        PercentageValue = this.rdouble(),
                        Flag = this.rint()
                    });
                }
                // The row-level SoundID is read as an int, whereas MobVoice.SoundID in the list
                // below is read as a string.
                petSource.Icon = this.rstring();
                petSource.SoundID = this.rint();
                petSource.MobVoiceList = new List<MobVoice>();
                int mobVoiceCount = this.rint();
                for (int n = 0; n < mobVoiceCount; n++)
                {
                    // Voice records are Type cast to VoiceTriggerType, then SoundID and Param as
                    // strings.
                    petSource.MobVoiceList.Add(new MobVoice
                    {
                        Type = (VoiceTriggerType)this.rint(),
                        SoundID = this.rstring(),
                        Param = this.rstring()
                    });
                }
                item = petSource;
                list.Add(item);
            }
            return list;
        }


        /// <summary>
        /// Writes pet rows in the order LoadSource_PetSource reads them. Each of the four lists,
        /// and each nested AttributeTable, writes count 0 when null.
        /// </summary>
        public byte[] SaveSource_PetSource(List<PetSource> sourcelist)
        {
            this.Reset();
            this.buff = new byte[12582912];
            int count = sourcelist.Count;
            this.write(count);
            for (int i = 0; i < count; i++)
            {
                PetSource petSource = sourcelist[i];
                this.write(petSource.SourceVersion);
                this.write(petSource.PetID);
                this.write(petSource.Name);
                if (petSource.TextList == null)
                {
                    this.write(0);
                }
                else
                {
                    int textCount = petSource.TextList.Count;
                    this.write(petSource.TextList.Count);
                    for (int j = 0; j < textCount; j++)
                    {
                        TagText tagText = petSource.TextList[j];
                        this.write(tagText.Tag);
                        this.write(tagText.Text);
                    }
                }
                if (petSource.LevelDataList == null)
                {
                    this.write(0);
                }
                else
                {
                    int levelDataCount = petSource.LevelDataList.Count;
                    this.write(petSource.LevelDataList.Count);
                    for (int k = 0; k < levelDataCount; k++)
                    {
                        PetLevelData petLevelData = petSource.LevelDataList[k];
                        // Level is written before the attribute count, matching the read order
                        // inside the load's level loop.
                        this.write(petLevelData.Level);
                        // A null AttributeTable writes count 0 for that level only, and the other
                        // levels are unaffected.
                        if (petLevelData.AttributeTable == null)
                        {
                            this.write(0);
                        }
                        else
                        {
                            int attributeCount = petLevelData.AttributeTable.Count;
                            this.write(petLevelData.AttributeTable.Count);
                            for (int l = 0; l < attributeCount; l++)
                            {
                                AttributeValue attributeValue = petLevelData.AttributeTable[l];
                                this.write((int)attributeValue.Type);
                                // Value and PercentageValue use whatever write overload their
                                // declared types select. The load reads both with rdouble, so
                                // these field types and those read calls have to stay in step.
                                this.write(attributeValue.Value);
                                this.write(attributeValue.PercentageValue);
                                this.write(attributeValue.Flag);
                            }
                        }
                    }
                }
                if (petSource.BaseAttributeList == null)
                {
                    this.write(0);
                }
                else
                {
                    int baseAttributeCount = petSource.BaseAttributeList.Count;
                    this.write(petSource.BaseAttributeList.Count);
                    for (int m = 0; m < baseAttributeCount; m++)
                    {
                        // Base attributes repeat the four-field record written for level
                        // attributes, in the same field order.
                        AttributeValue baseAttribute = petSource.BaseAttributeList[m];
                        this.write((int)baseAttribute.Type);
                        this.write(baseAttribute.Value);
                        this.write(baseAttribute.PercentageValue);
                        this.write(baseAttribute.Flag);
                    }
                }
                // Icon and the int SoundID are written between the base attribute block and the
                // voice list, where the load expects them.
                this.write(petSource.Icon);
                this.write(petSource.SoundID);
                if (petSource.MobVoiceList == null)
                {
                    this.write(0);
                }
                else
                {
                    int mobVoiceCount = petSource.MobVoiceList.Count;
                    this.write(petSource.MobVoiceList.Count);
                    for (int n = 0; n < mobVoiceCount; n++)
                    {
                        MobVoice mobVoice = petSource.MobVoiceList[n];
                        this.write((int)mobVoice.Type);
                        // The load reads this SoundID with rstring, unlike the row-level SoundID
                        // written a few lines above.
                        this.write(mobVoice.SoundID);
                        this.write(mobVoice.Param);
                    }
                }
            }
            byte[] array = new byte[this.pos];
            System.Buffer.BlockCopy(this.buff, 0, array, 0, this.pos);
            return array;
        }


        /// <summary>
        /// Reads preload rows: ids and Name, then Type as an int cast to PreLoadType, a list of
        /// Path and Desc string pairs, and a trailing IsFirst flag.
        /// </summary>
        public List<PreLoadSource> LoadSource_PreLoadSource(byte[] buf)
        {
            this.Reset();
            this.buff = buf;
            this.pos = 0;
            List<PreLoadSource> list = new List<PreLoadSource>();
            int count = this.rint();
            for (int i = 0; i < count; i++)
            {
                PreLoadSource item = null;
                PreLoadSource preLoadSource = new PreLoadSource();
                preLoadSource.SourceVersion = this.rint();
                preLoadSource.PreLoadID = this.rint();
                preLoadSource.Name = this.rstring();
                // Type is read before the path list, so the save also writes it before ListPath.
                preLoadSource.Type = (PreLoadType)this.rint();
                preLoadSource.ListPath = new List<PreLoadPath>();
                int pathCount = this.rint();
                for (int j = 0; j < pathCount; j++)
                {
                    preLoadSource.ListPath.Add(new PreLoadPath
                    {
                        Path = this.rstring(),
                        Desc = this.rstring()
                    });
                }
                // IsFirst is the last field of the row. Reading it with rbool keeps pace with the
                // bool write in the save.
                preLoadSource.IsFirst = this.rbool();
                item = preLoadSource;
                list.Add(item);
            }
            return list;
        }


        /// <summary>
        /// Writes preload rows in the order LoadSource_PreLoadSource reads them, with a zero count
        /// for a null ListPath.
        /// </summary>
        public byte[] SaveSource_PreLoadSource(List<PreLoadSource> sourcelist)
        {
            this.Reset();
            this.buff = new byte[12582912];
            int count = sourcelist.Count;
            this.write(count);
            for (int i = 0; i < count; i++)
            {
                PreLoadSource preLoadSource = sourcelist[i];
                this.write(preLoadSource.SourceVersion);
                this.write(preLoadSource.PreLoadID);
                this.write(preLoadSource.Name);
                this.write((int)preLoadSource.Type);
                // A null ListPath writes 0 and loads back as an empty list.
                if (preLoadSource.ListPath == null)
                {
                    this.write(0);
                }
                else
                {
                    int pathCount = preLoadSource.ListPath.Count;
                    this.write(preLoadSource.ListPath.Count);
                    for (int j = 0; j < pathCount; j++)
                    {
                        PreLoadPath preLoadPath = preLoadSource.ListPath[j];
                        this.write(preLoadPath.Path);
                        this.write(preLoadPath.Desc);
                    }
                }
                // IsFirst closes the row, so the next row's SourceVersion follows directly.
                this.write(preLoadSource.IsFirst);
            }
            byte[] array = new byte[this.pos];
            System.Buffer.BlockCopy(this.buff, 0, array, 0, this.pos);
            return array;
        }

        /// <summary>
        /// Reads quest rows, the longest layout here. After the ids and Name come texts, Type,
        /// objectives, item rewards, value rewards and follow-up quest ids. Then come a
        /// redirection, order and level fields, prerequisite quest ids, completion settings, two
        /// drama lists, two chain fields, and objective drama configs, each with its own nested
        /// drama list. Every list is rebuilt even when its count is 0.
        /// </summary>
        public List<QuestSource> LoadSource_QuestSource(byte[] buf)
        {
            this.Reset();
            this.buff = buf;
            this.pos = 0;
            List<QuestSource> list = new List<QuestSource>();
            int count = this.rint();
            for (int i = 0; i < count; i++)
            {
                QuestSource item = null;
                QuestSource questSource = new QuestSource();
                questSource.SourceVersion = this.rint();
                questSource.QuestID = this.rint();
                questSource.Name = this.rstring();
                questSource.TextList = new List<TagText>();
                int textCount = this.rint();
                for (int j = 0; j < textCount; j++)
                {
                    questSource.TextList.Add(new TagText
                    {
                        Tag = this.rstring(),
                        Text = this.rstring()
                    });
                }
                // Type sits between the text list and the objective list, so it is read only after
                // all texts are consumed.
                questSource.Type = (QuestType)this.rint();
                questSource.ObjectiveList = new List<Objective>();
                int objectiveCount = this.rint();
                for (int k = 0; k < objectiveCount; k++)
                {
                    // Objective fields are read in the order Group, TriggerType, TriggerValue,
                    // Code, MaxStatus, Param. Code and Param are strings and the rest are ints.
                    questSource.ObjectiveList.Add(new Objective
                    {
                        Group = this.rint(),
                        TriggerType = (ObjectiveTriggerType)this.rint(),
                        TriggerValue = this.rint(),
                        Code = this.rstring(),
                        MaxStatus = this.rint(),
                        Param = this.rstring()
                    });
                }
                questSource.RewardItemList = new List<ItemReward>();
                int rewardItemCount = this.rint();
                for (int l = 0; l < rewardItemCount; l++)
                {
                    // Item rewards carry a Group int after ValueType, making four ints per entry.
                    // The same record shape is reused for CompleteRequirement further down.
                    questSource.RewardItemList.Add(new ItemReward
                    {
                        ItemID = this.rint(),
                        Number = this.rint(),
                        ValueType = (GameValueType)this.rint(),
                        Group = this.rint()
                    });
                }
                questSource.RewardValueList = new List<GameValue>();
                int rewardValueCount = this.rint();
                for (int m = 0; m < rewardValueCount; m++)
                {
                    // Value rewards are just a type and an int Value, two reads per entry.
                    questSource.RewardValueList.Add(new GameValue
                    {
                        Type = (GameValueType)this.rint(),
                        Value = this.rint()
                    });
                }
                // Next quest ids are bare ints with no per-entry fields, so a count of 2 is
                // followed by exactly two ints.
                questSource.NextQuestList = new List<int>();
                int nextQuestCount = this.rint();
                for (int n = 0; n < nextQuestCount; n++)
                {
                    questSource.NextQuestList.Add(this.rint());
                }
                // Redirection has no count or presence marker. Its Type and string ID are always
                // read, so every loaded quest gets a Redirection object.
                Redirection redirection = new Redirection();
                redirection.Type = (RedirectionType)this.rint();
                redirection.ID = this.rstring();
                questSource.Redirection = redirection;
                // Order and RequireLevel sit between the redirection and the prerequisite list.
                questSource.Order = this.rint();
                questSource.RequireLevel = this.rint();
                questSource.RequireQuestList = new List<int>();
                int requireQuestCount = this.rint();
                for (int requireQuestIndex = 0; requireQuestIndex < requireQuestCount; requireQuestIndex++)
                {
                    // Prerequisite ids use the same bare-int layout as next quest ids.
                    questSource.RequireQuestList.Add(this.rint());
                }
                // CompleteRequireLevel and AutoComplete come before the completion requirement
                // list, in that order.
                questSource.CompleteRequireLevel = this.rint();
                questSource.AutoComplete = this.rbool();
                questSource.CompleteRequirement = new List<ItemReward>();
                int completeRequirementCount = this.rint();
                for (int completeRequirementIndex = 0; completeRequirementIndex < completeRequirementCount; completeRequirementIndex++)
                {
                    questSource.CompleteRequirement.Add(new ItemReward
                    {
                        ItemID = this.rint(),
                        Number = this.rint(),
                        ValueType = (GameValueType)this.rint(),
                        Group = this.rint()
                    });
                }
                // Accept and complete dramas share one five-field record: PlayOrder, DramaType,
                // then three string params.
                questSource.AcceptDramaList = new List<AreaNPCDrama>();
                int acceptDramaCount = this.rint();
                for (int acceptDramaIndex = 0; acceptDramaIndex < acceptDramaCount; acceptDramaIndex++)
                {
                    questSource.AcceptDramaList.Add(new AreaNPCDrama
                    {
                        PlayOrder = this.rint(),
                        DramaType = (AreaDramaType)this.rint(),
                        Param1 = this.rstring(),
                        Param2 = this.rstring(),
                        Param3 = this.rstring()
                    });
                }
                questSource.CompleteDramaList = new List<AreaNPCDrama>();
                int completeDramaCount = this.rint();
                for (int completeDramaIndex = 0; completeDramaIndex < completeDramaCount; completeDramaIndex++)
                {
                    questSource.CompleteDramaList.Add(new AreaNPCDrama
                    {
                        PlayOrder = this.rint(),
                        DramaType = (AreaDramaType)this.rint(),
                        Param1 = this.rstring(),
                        Param2 = this.rstring(),
                        Param3 = this.rstring()
                    });
                }
                // RootQuestID and QuestChainOrder separate the complete dramas from the objective
                // drama configs.
                questSource.RootQuestID = this.rint();
                questSource.QuestChainOrder = this.rint();
                questSource.ObjectiveDramaConfigList = new List<ObjectiveDramaConfig>();
                int objectiveDramaConfigCount = this.rint();
                // Each config reads its Order, then a drama count and that many five-field drama
                // records. A quest with 1 config of 2 dramas reads 1, the Order, 2, and two
                // records.
                for (int objectiveDramaConfigIndex = 0; objectiveDramaConfigIndex < objectiveDramaConfigCount; objectiveDramaConfigIndex++)
                {
                    ObjectiveDramaConfig item9 = null;
                    ObjectiveDramaConfig objectiveDramaConfig = new ObjectiveDramaConfig();
                    objectiveDramaConfig.Order = this.rint();
                    objectiveDramaConfig.DramaList = new List<AreaNPCDrama>();
                    int dramaCount = this.rint();
                    for (int dramaIndex = 0; dramaIndex < dramaCount; dramaIndex++)
                    {
                        objectiveDramaConfig.DramaList.Add(new AreaNPCDrama
                        {
                            PlayOrder = this.rint(),
                            DramaType = (AreaDramaType)this.rint(),
                            Param1 = this.rstring(),
                            Param2 = this.rstring(),
                            Param3 = this.rstring()
                        });
                    }
                    item9 = objectiveDramaConfig;
                    questSource.ObjectiveDramaConfigList.Add(item9);
                }
                item = questSource;
                list.Add(item);
            }
            return list;
        }


        /// <summary>
        /// Writes quest rows in the exact sequence LoadSource_QuestSource reads them. Every list
        /// field, including the DramaList nested in each objective drama config, writes 0 when
        /// null.
        /// </summary>
        public byte[] SaveSource_QuestSource(List<QuestSource> sourcelist)
        {
            this.Reset();
            this.buff = new byte[12582912];
            int count = sourcelist.Count;
            this.write(count);
            for (int i = 0; i < count; i++)
            {
                QuestSource questSource = sourcelist[i];
                this.write(questSource.SourceVersion);
                this.write(questSource.QuestID);
                this.write(questSource.Name);
                if (questSource.TextList == null)
                {
                    this.write(0);
                }
                else
                {
                    int textCount = questSource.TextList.Count;
                    this.write(questSource.TextList.Count);
                    for (int j = 0; j < textCount; j++)
                    {
                        TagText tagText = questSource.TextList[j];
                        this.write(tagText.Tag);
                        this.write(tagText.Text);
                    }
                }
                // Type is written between the text block and the objective block, matching the
                // load.
                this.write((int)questSource.Type);
                if (questSource.ObjectiveList == null)
                {
                    this.write(0);
                }
                else
                {
                    int objectiveCount = questSource.ObjectiveList.Count;
                    this.write(questSource.ObjectiveList.Count);
                    for (int k = 0; k < objectiveCount; k++)
                    {
                        Objective objective = questSource.ObjectiveList[k];
                        // Objective fields go out in the load's initializer order, with
                        // TriggerType converted to int.
                        this.write(objective.Group);
                        this.write((int)objective.TriggerType);
                        this.write(objective.TriggerValue);
                        this.write(objective.Code);
                        this.write(objective.MaxStatus);
                        this.write(objective.Param);
                    }
                }
                if (questSource.RewardItemList == null)
                {
                    this.write(0);
                }
                else
                {
                    int rewardItemCount = questSource.RewardItemList.Count;
                    this.write(questSource.RewardItemList.Count);
                    for (int l = 0; l < rewardItemCount; l++)
                    {
                        ItemReward itemReward = questSource.RewardItemList[l];
                        this.write(itemReward.ItemID);
                        this.write(itemReward.Number);
                        this.write((int)itemReward.ValueType);
                        this.write(itemReward.Group);
                    }
                }
                if (questSource.RewardValueList == null)
                {
                    this.write(0);
                }
                else
                {
                    int rewardValueCount = questSource.RewardValueList.Count;
                    this.write(questSource.RewardValueList.Count);
                    for (int m = 0; m < rewardValueCount; m++)
                    {
                        GameValue gameValue = questSource.RewardValueList[m];
                        this.write((int)gameValue.Type);
                        // Each value reward is its type as an int followed by Value.
                        this.write(gameValue.Value);
                    }
                }
                if (questSource.NextQuestList == null)
                {
                    this.write(0);
                }
                else
                {
                    int nextQuestCount = questSource.NextQuestList.Count;
                    this.write(questSource.NextQuestList.Count);
                    for (int n = 0; n < nextQuestCount; n++)
                    {
                        // Each next-quest id is written as a bare int with no field tag.
                        this.write(questSource.NextQuestList[n]);
                    }
                }
                // Redirection is written as its Type int and ID string with no count, matching the
                // load, which always reads both.
                this.write((int)questSource.Redirection.Type);
                this.write(questSource.Redirection.ID);
                this.write(questSource.Order);
                this.write(questSource.RequireLevel);
                if (questSource.RequireQuestList == null)
                {
                    this.write(0);
                }
                else
                {
                    int requireQuestCount = questSource.RequireQuestList.Count;
                    this.write(questSource.RequireQuestList.Count);
                    for (int requireQuestIndex = 0; requireQuestIndex < requireQuestCount; requireQuestIndex++)
                    {
                        this.write(questSource.RequireQuestList[requireQuestIndex]);
                    }
                }
                // CompleteRequireLevel and AutoComplete are written as int and bool, matching rint
                // and rbool in the load.
                this.write(questSource.CompleteRequireLevel);
                this.write(questSource.AutoComplete);
                if (questSource.CompleteRequirement == null)
                {
                    this.write(0);
                }
                else
                {
                    int completeRequirementCount = questSource.CompleteRequirement.Count;
                    this.write(questSource.CompleteRequirement.Count);
                    for (int completeRequirementIndex = 0; completeRequirementIndex < completeRequirementCount; completeRequirementIndex++)
                    {
                        ItemReward completeRequirement = questSource.CompleteRequirement[completeRequirementIndex];
                        this.write(completeRequirement.ItemID);
                        this.write(completeRequirement.Number);
                        this.write((int)completeRequirement.ValueType);
                        this.write(completeRequirement.Group);
                    }
                }
                // Accept dramas are written before complete dramas. Both lists have the same
                // shape, so swapping the two blocks would still parse but would swap the lists on
                // load.
                if (questSource.AcceptDramaList == null)
                {
                    this.write(0);
                }
                else
                {
                    int acceptDramaCount = questSource.AcceptDramaList.Count;
                    this.write(questSource.AcceptDramaList.Count);
                    for (int acceptDramaIndex = 0; acceptDramaIndex < acceptDramaCount; acceptDramaIndex++)
                    {
                        AreaNPCDrama areaNPCDrama = questSource.AcceptDramaList[acceptDramaIndex];
                        this.write(areaNPCDrama.PlayOrder);
                        this.write((int)areaNPCDrama.DramaType);
                        this.write(areaNPCDrama.Param1);
                        this.write(areaNPCDrama.Param2);
                        this.write(areaNPCDrama.Param3);
                    }
                }
                if (questSource.CompleteDramaList == null)
                {
                    this.write(0);
                }
                else
                {
                    int completeDramaCount = questSource.CompleteDramaList.Count;
                    this.write(questSource.CompleteDramaList.Count);
                    for (int completeDramaIndex = 0; completeDramaIndex < completeDramaCount; completeDramaIndex++)
                    {
                        AreaNPCDrama completeDrama = questSource.CompleteDramaList[completeDramaIndex];
                        this.write(completeDrama.PlayOrder);
                        this.write((int)completeDrama.DramaType);
                        this.write(completeDrama.Param1);
                        this.write(completeDrama.Param2);
                        this.write(completeDrama.Param3);
                    }
                }
                // These two ints sit between the drama lists and the objective drama configs, as
                // the load reads them.
                this.write(questSource.RootQuestID);
                this.write(questSource.QuestChainOrder);
                if (questSource.ObjectiveDramaConfigList == null)
                {
                    this.write(0);
                }
                else
                {
                    int objectiveDramaConfigCount = questSource.ObjectiveDramaConfigList.Count;
                    this.write(questSource.ObjectiveDramaConfigList.Count);
                    for (int objectiveDramaConfigIndex = 0; objectiveDramaConfigIndex < objectiveDramaConfigCount; objectiveDramaConfigIndex++)
                    {
                        ObjectiveDramaConfig objectiveDramaConfig = questSource.ObjectiveDramaConfigList[objectiveDramaConfigIndex];
                        // The config's Order precedes its drama count, the order the load reads
                        // them.
                        this.write(objectiveDramaConfig.Order);
                        if (objectiveDramaConfig.DramaList == null)
                        {
                            this.write(0);
                        }
                        else
                        {
                            int dramaCount = objectiveDramaConfig.DramaList.Count;
                            this.write(objectiveDramaConfig.DramaList.Count);
                            for (int dramaIndex = 0; dramaIndex < dramaCount; dramaIndex++)
                            {
                                AreaNPCDrama objectiveDrama = objectiveDramaConfig.DramaList[dramaIndex];
                                this.write(objectiveDrama.PlayOrder);
                                this.write((int)objectiveDrama.DramaType);
                                this.write(objectiveDrama.Param1);
                                this.write(objectiveDrama.Param2);
                                this.write(objectiveDrama.Param3);
                            }
                        }
                    }
                }
            }
            // The result holds only the bytes up to pos, so its length grows with the number and
            // size of quests.
            byte[] array = new byte[this.pos];
            System.Buffer.BlockCopy(this.buff, 0, array, 0, this.pos);
            return array;
        }


        /// <summary>
        /// Reads raid boss rows. The scalars mix int, long and float, and the row holds three lists
        /// of three-field material items and one list of four-field item rewards.
        /// </summary>
        public List<RaidBossSource> LoadSource_RaidBossSource(byte[] buf)
        {
            this.Reset();
            this.buff = buf;
            this.pos = 0;
            List<RaidBossSource> list = new List<RaidBossSource>();
            int count = this.rint();
            for (int i = 0; i < count; i++)
            {
                RaidBossSource item = null;
                RaidBossSource raidBossSource = new RaidBossSource();
                raidBossSource.SourceVersion = this.rint();
                raidBossSource.RaidBossID = this.rint();
                raidBossSource.Name = this.rstring();
                raidBossSource.TextList = new List<TagText>();
                int textCount = this.rint();
                for (int j = 0; j < textCount; j++)
                {
                    raidBossSource.TextList.Add(new TagText
                    {
                        Tag = this.rstring(),
                        Text = this.rstring()
                    });
                }
                raidBossSource.BattleID = this.rint();
                raidBossSource.RequireList = new List<MaterialItem>();
                int requireCount = this.rint();
                for (int k = 0; k < requireCount; k++)
                {
                    // MaterialItem records have three fields, ItemID, Number and ValueType. That
                    // is one fewer than ItemReward, which adds Group.
                    raidBossSource.RequireList.Add(new MaterialItem
                    {
                        ItemID = this.rint(),
                        Number = this.rint(),
                        ValueType = (GameValueType)this.rint()
                    });
                }
                // Type comes after the require list and before the rank rewards.
                raidBossSource.Type = (RaidBossType)this.rint();
                raidBossSource.RankRewardList = new List<ItemReward>();
                int rankRewardCount = this.rint();
                for (int l = 0; l < rankRewardCount; l++)
                {
                    raidBossSource.RankRewardList.Add(new ItemReward
                    {
                        ItemID = this.rint(),
                        Number = this.rint(),
                        ValueType = (GameValueType)this.rint(),
                        Group = this.rint()
                    });
                }
                // HP is read with rlong and ModelScale, further down, with rfloat, so these two
                // fields use different encodings from the ints around them.
                raidBossSource.HP = this.rlong();
                raidBossSource.MobID = this.rint();
                raidBossSource.BossHPAmount = this.rint();
                raidBossSource.RequireLevelMin = this.rint();
                raidBossSource.RequireLevelMax = this.rint();
                raidBossSource.Level = this.rint();
                raidBossSource.ScoreRatio = this.rint();
                raidBossSource.ModelScale = this.rfloat();
                raidBossSource.StarLevel = this.rint();
                // Kill rewards follow StarLevel and precede Chance and Attack.
                raidBossSource.KillRewardList = new List<MaterialItem>();
                int killRewardCount = this.rint();
                for (int m = 0; m < killRewardCount; m++)
                {
                    raidBossSource.KillRewardList.Add(new MaterialItem
                    {
                        ItemID = this.rint(),
                        Number = this.rint(),
                        ValueType = (GameValueType)this.rint()
                    });
                }
                raidBossSource.Chance = this.rint();
                raidBossSource.Attack = this.rint();
                raidBossSource.BattleRewardItemList = new List<MaterialItem>();
                int battleRewardItemCount = this.rint();
                // Battle rewards use the same three-field material record as the require and kill
                // lists.
                for (int n = 0; n < battleRewardItemCount; n++)
                {
                    raidBossSource.BattleRewardItemList.Add(new MaterialItem
                    {
                        ItemID = this.rint(),
                        Number = this.rint(),
                        ValueType = (GameValueType)this.rint()
                    });
                }
                // RequireActivePoint ends the row, after the battle reward list.
                raidBossSource.RequireActivePoint = this.rint();
                item = raidBossSource;
                list.Add(item);
            }
            return list;
        }


        /// <summary>
        /// Writes raid boss rows in the order LoadSource_RaidBossSource reads them, with a zero
        /// count for each null list.
        /// </summary>
        public byte[] SaveSource_RaidBossSource(List<RaidBossSource> sourcelist)
        {
            this.Reset();
            this.buff = new byte[12582912];
            int count = sourcelist.Count;
            this.write(count);
            for (int i = 0; i < count; i++)
            {
                RaidBossSource raidBossSource = sourcelist[i];
                this.write(raidBossSource.SourceVersion);
                this.write(raidBossSource.RaidBossID);
                this.write(raidBossSource.Name);
                if (raidBossSource.TextList == null)
                {
                    this.write(0);
                }
                else
                {
                    int textCount = raidBossSource.TextList.Count;
                    this.write(raidBossSource.TextList.Count);
                    for (int j = 0; j < textCount; j++)
                    {
                        TagText tagText = raidBossSource.TextList[j];
                        this.write(tagText.Tag);
                        this.write(tagText.Text);
                    }
                }
                this.write(raidBossSource.BattleID);
                if (raidBossSource.RequireList == null)
                {
                    this.write(0);
                }
                else
                {
                    int requireCount = raidBossSource.RequireList.Count;
                    this.write(raidBossSource.RequireList.Count);
                    for (int k = 0; k < requireCount; k++)
                    {
                        MaterialItem materialItem = raidBossSource.RequireList[k];
                        this.write(materialItem.ItemID);
                        this.write(materialItem.Number);
                        this.write((int)materialItem.ValueType);
                    }
                }
                // Type is written after the require list and before the rank rewards.
                this.write((int)raidBossSource.Type);
                if (raidBossSource.RankRewardList == null)
                {
                    this.write(0);
                }
                else
                {
                    int rankRewardCount = raidBossSource.RankRewardList.Count;
                    this.write(raidBossSource.RankRewardList.Count);
                    for (int l = 0; l < rankRewardCount; l++)
                    {
                        ItemReward itemReward = raidBossSource.RankRewardList[l];
                        this.write(itemReward.ItemID);
                        this.write(itemReward.Number);
                        this.write((int)itemReward.ValueType);
                        this.write(itemReward.Group);
                    }
                }
                // The compiler picks the write overload from HP's declared type. That choice must
                // produce the form the load's rlong reads, and the same holds for ModelScale and
                // rfloat below.
                this.write(raidBossSource.HP);
                this.write(raidBossSource.MobID);
                this.write(raidBossSource.BossHPAmount);
                this.write(raidBossSource.RequireLevelMin);
                this.write(raidBossSource.RequireLevelMax);
                this.write(raidBossSource.Level);
                this.write(raidBossSource.ScoreRatio);
                this.write(raidBossSource.ModelScale);
                this.write(raidBossSource.StarLevel);
                // A null kill reward list writes 0, and the load then leaves KillRewardList empty.
                if (raidBossSource.KillRewardList == null)
                {
                    this.write(0);
                }
                else
                {
                    int killRewardCount = raidBossSource.KillRewardList.Count;
                    this.write(raidBossSource.KillRewardList.Count);
                    for (int m = 0; m < killRewardCount; m++)
                    {
                        MaterialItem killReward = raidBossSource.KillRewardList[m];
                        this.write(killReward.ItemID);
                        this.write(killReward.Number);
                        this.write((int)killReward.ValueType);
                    }
                }
                // Chance and Attack come between the kill rewards and the battle rewards.
                this.write(raidBossSource.Chance);
                this.write(raidBossSource.Attack);
                if (raidBossSource.BattleRewardItemList == null)
                {
                    this.write(0);
                }
                else
                {
                    int battleRewardItemCount = raidBossSource.BattleRewardItemList.Count;
                    this.write(raidBossSource.BattleRewardItemList.Count);
                    for (int n = 0; n < battleRewardItemCount; n++)
                    {
                        MaterialItem battleRewardItem = raidBossSource.BattleRewardItemList[n];
                        this.write(battleRewardItem.ItemID);
                        this.write(battleRewardItem.Number);
                        this.write((int)battleRewardItem.ValueType);
                    }
                }
                // RequireActivePoint is the final field of each row.
                this.write(raidBossSource.RequireActivePoint);
            }
            byte[] array = new byte[this.pos];
            System.Buffer.BlockCopy(this.buff, 0, array, 0, this.pos);
            return array;
        }


        /// <summary>
        /// Reads recast rows: ids and Name, TargetItemID, then a list of three-field material
        /// items.
        /// </summary>
        public List<RecastSource> LoadSource_RecastSource(byte[] buf)
        {
            this.Reset();
            this.buff = buf;
            this.pos = 0;
            List<RecastSource> list = new List<RecastSource>();
            int count = this.rint();
            for (int i = 0; i < count; i++)
            {
                RecastSource item = null;
                RecastSource recastSource = new RecastSource();
                recastSource.SourceVersion = this.rint();
                recastSource.RecastID = this.rint();
                recastSource.Name = this.rstring();
                // TargetItemID precedes the material list, so the save writes it before the list
                // count.
                recastSource.TargetItemID = this.rint();
                recastSource.MaterialItemList = new List<MaterialItem>();
                int materialItemCount = this.rint();
                for (int j = 0; j < materialItemCount; j++)
                {
                    // Each material entry is three reads, with ValueType cast from int to
                    // GameValueType.
                    recastSource.MaterialItemList.Add(new MaterialItem
                    {
                        ItemID = this.rint(),
                        Number = this.rint(),
                        ValueType = (GameValueType)this.rint()
                    });
                }
                item = recastSource;
                list.Add(item);
            }
            return list;
        }


        /// <summary>
        /// Writes recast rows in the order LoadSource_RecastSource reads them. A null
        /// MaterialItemList becomes a zero count.
        /// </summary>
        public byte[] SaveSource_RecastSource(List<RecastSource> sourcelist)
        {
            this.Reset();
            this.buff = new byte[12582912];
            int count = sourcelist.Count;
            this.write(count);
            for (int i = 0; i < count; i++)
            {
                RecastSource recastSource = sourcelist[i];
                this.write(recastSource.SourceVersion);
                this.write(recastSource.RecastID);
                this.write(recastSource.Name);
                this.write(recastSource.TargetItemID);
                if (recastSource.MaterialItemList == null)
                {
                    this.write(0);
                }
                else
                {
                    int materialItemCount = recastSource.MaterialItemList.Count;
                    this.write(recastSource.MaterialItemList.Count);
                    for (int j = 0; j < materialItemCount; j++)
                    {
                        MaterialItem materialItem = recastSource.MaterialItemList[j];
                        this.write(materialItem.ItemID);
                        this.write(materialItem.Number);
                        // ValueType is stored as an int, the last of the three fields in each
                        // material entry.
                        this.write((int)materialItem.ValueType);
                    }
                }
            }
            // The copy keeps only the written prefix of the scratch buffer, as in the other saves.
            byte[] array = new byte[this.pos];
            System.Buffer.BlockCopy(this.buff, 0, array, 0, this.pos);
            return array;
        }
    }
}

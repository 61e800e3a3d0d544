/*
 * Converts lists of game configuration records, such as loading tips, mail templates, mob
 * attributes and models, mobs, MoJing pools, MoJing entries, MoJing suits and notices, to and from
 * one flat binary stream. Each SaveSource_ method clears the shared state with Reset, writes a
 * record count and then every field in a fixed order into the buff scratch array, and returns a
 * copy trimmed to the first pos bytes. Each LoadSource_ method points buff at the caller's array,
 * sets pos to zero and reads the same fields back in the same order. All methods share the buff
 * and pos fields, so calls on one instance must not overlap.
 */
using System;
using System.Collections.Generic;
using Destiny.Framework;
namespace Destiny.Game
{
    public partial class SourceLoader_Custom
    {
        /// <summary>
        /// Serializes loading-tip records as a record count followed by each record's fields in
        /// declaration order, with the TextList stored as its own count plus Tag/Text pairs. For
        /// one tip with two text entries the stream holds 1, SourceVersion, LoadingTipID, Name, 2,
        /// Tag, Text, Tag, Text, UnlockCampaign, UnlockQuest, ImgName, the four Show/Hero/Fashion
        /// integers, then CheckEnable. Any reader of this data has to consume exactly that
        /// sequence. A null sourcelist throws on Count before anything is written.
        /// </summary>
        public byte[] SaveSource_LoadingTipSource(List<LoadingTipSource> sourcelist)
        {
            // Reset runs before buff is replaced so that whatever it clears from an earlier call
            // does not leak into this output.
            Reset();
            // A fresh fixed scratch array of 12,582,912 bytes (12 × 1024 × 1024) is allocated on
            // every call, and the whole serialized list has to fit inside it; only the used prefix
            // is returned at the end.
            buff = new byte[12582912];
            int _listLength = sourcelist.Count;
            // The record count comes first so a loader knows how many records to read; an empty
            // list produces a stream that holds just this zero.
            write(_listLength);
            for (int i = 0; i < _listLength; i++)
            {
                LoadingTipSource _source = sourcelist[i] ;
                // Enum-like and integer fields are cast to Int32 explicitly so that the write
                // overload for a 32-bit integer is chosen, and the loader reads them back with
                // rint in this same position.
                write((Int32) _source.SourceVersion);
                write((Int32) _source.LoadingTipID);
                write((String) _source.Name);
                // A missing TextList is stored as a count of zero, which a loader cannot tell
                // apart from an empty list, so null comes back as empty after a round trip.
                if (_source.TextList == null)
                    write((Int32)0);
                else
                {
                    int _listTextListLength = _source.TextList.Count;
                    // The count is written before the entries so that a reader can size its loop;
                    // it matches _listTextListLength because nothing changes the list in between.
                    write( _source.TextList.Count);
                    for (int j = 0; j < _listTextListLength; j++)
                    {
                        // Each entry must be non-null, because reading Tag from a null TagText
                        // throws a NullReferenceException partway through the output.
                        TagText _inside = _source.TextList[j] ;
                        write((String) _inside.Tag);
                        write((String) _inside.Text);
                    }
                }
                // These scalar fields follow the text list, so their position in the stream
                // depends on how many Tag/Text pairs came before them.
                write((Int32) _source.UnlockCampaign);
                write((Int32) _source.UnlockQuest);
                write((String) _source.ImgName);
                write((Int32) _source.ShowFirstTimeBattleID);
                write((Int32) _source.ShowFirstTimeZoneID);
                write((Int32) _source.ShowFirstTimeFuncionOpen);
                write((Int32) _source.HeroID);
                write((Int32) _source.FashionID);
                // CheckEnable is the last field of each record; the next record's SourceVersion
                // follows directly with no separator or length marker between records.
                write((Boolean) _source.CheckEnable);
            }
            // pos has advanced past every value written, so it serves as the exact length of the
            // payload.
            byte[] buff_out = new byte[pos];
            // Copying into a right-sized array keeps the large scratch buffer out of the caller's
            // hands and drops the unused tail.
            Buffer.BlockCopy(buff, 0, buff_out, 0, pos);
            return buff_out;
        }
        /// <summary>
        /// Rebuilds mail-template records from a stream in the layout written by
        /// SaveSource_MailTemplateSource: a count, then per record SourceVersion, MailTemplateID,
        /// Name, Type and a counted list of Tag/Text pairs. Reading proceeds strictly in order from
        /// the start of buf, so a stream written with a different field order or from a different
        /// record type yields misaligned values rather than an error at the point of difference.
        /// </summary>
        public List<MailTemplateSource> LoadSource_MailTemplateSource(byte[] buf)
        {
            // Reset is called first and then buff and pos are set explicitly, so reading always
            // starts at offset zero of the supplied array whatever Reset leaves behind.
            Reset();
            // buff now refers to the caller's array rather than a copy, so that array must stay
            // unchanged until this method returns.
            buff=buf;
            pos=0;
            List<MailTemplateSource> sourcelist = new List<MailTemplateSource>();
            // The leading count bounds the outer loop; a count of zero, or any negative value,
            // skips the loop and returns an empty list.
            int _listLength = rint();
            for (int _writeClassIndex = 0; _writeClassIndex < _listLength; _writeClassIndex++)
            {
                MailTemplateSource _source = null;
                // A new object is built for every record, so the returned records share no
                // instances with each other.
                MailTemplateSource _temp_MailTemplateSource=new MailTemplateSource();
                _temp_MailTemplateSource.SourceVersion = (System.Int32)(rint());
                _temp_MailTemplateSource.MailTemplateID = (System.Int32)(rint());
                _temp_MailTemplateSource.Name = (System.String)(rstring());
                // The integer is cast straight to MailTemplateType; C# enum casts do not check
                // that the value names a defined member, so unknown numbers pass through
                // unchanged.
                _temp_MailTemplateSource.Type = (MailTemplateType)(rint());
                // The list is always created, even when its stored count is zero, so loaded
                // records never have a null TextList.
                _temp_MailTemplateSource.TextList=new List<TagText>();
                // This count sits right after Type in the stream, exactly where the saver wrote
                // TextList.Count or the zero written for a null list.
                int _listTextListLength = rint();
                for (int _writeClassIndex1 = 0; _writeClassIndex1 < _listTextListLength; _writeClassIndex1++)
                {
                    TagText _temp_TagText=new TagText();
                    _temp_TagText.Tag = (System.String)(rstring());
                    _temp_TagText.Text = (System.String)(rstring());
                    _temp_MailTemplateSource.TextList.Add(_temp_TagText);
                }
                // The record is added only after all of its fields and nested entries are read, so
                // the stream position is at the next record's SourceVersion when the loop repeats.
                _source=_temp_MailTemplateSource;
                sourcelist.Add(_source);
            }
            return sourcelist;
        }
        /// <summary>
        /// Writes mail templates in the order SourceVersion, MailTemplateID, Name, Type, then the
        /// counted TextList, the layout LoadSource_MailTemplateSource expects. For two templates,
        /// the first with one text entry and the second with a null TextList, the stream holds 2,
        /// then v, id, name, type, 1, tag, text, then v, id, name, type, 0. Changing the order here
        /// without changing the loader shifts every later value.
        /// </summary>
        public byte[] SaveSource_MailTemplateSource(List<MailTemplateSource> sourcelist)
        {
            Reset();
            buff = new byte[12582912];
            int _listLength = sourcelist.Count;
            write(_listLength);
            for (int i = 0; i < _listLength; i++)
            {
                MailTemplateSource _source = sourcelist[i] ;
                write((Int32) _source.SourceVersion);
                write((Int32) _source.MailTemplateID);
                write((String) _source.Name);
                // Type is stored as its underlying Int32 value, and the loader casts it back to
                // MailTemplateType.
                write((Int32) _source.Type);
                // A null TextList is written as a count of zero so that the loader still finds an
                // integer at this position.
                if (_source.TextList == null)
                    write((Int32)0);
                else
                {
                    int _listTextListLength = _source.TextList.Count;
                    write( _source.TextList.Count);
                    for (int j = 0; j < _listTextListLength; j++)
                    {
                        TagText _inside = _source.TextList[j] ;
                        write((String) _inside.Tag);
                        write((String) _inside.Text);
                    }
                }
            }
            // The returned array holds only the pos bytes written; the rest of the 12,582,912-byte
            // buffer is discarded.
            byte[] buff_out = new byte[pos];
            Buffer.BlockCopy(buff, 0, buff_out, 0, pos);
            return buff_out;
        }
        /// <summary>
        /// Reads mob-attribute records whose body is SourceVersion, MobAttributeID, Name, two
        /// counted tables of AttributeValue entries, then Type and TargetType. Every table entry is
        /// four values: an AttributeType integer, a double Value, a double PercentageValue and an
        /// integer Flag. The two tables share that entry shape but are read into separate lists, so
        /// their order in the stream decides which one each entry lands in.
        /// </summary>
        public List<MobAttributeSource> LoadSource_MobAttributeSource(byte[] buf)
        {
            Reset();
            buff=buf;
            pos=0;
            List<MobAttributeSource> sourcelist = new List<MobAttributeSource>();
            int _listLength = rint();
            for (int _writeClassIndex = 0; _writeClassIndex < _listLength; _writeClassIndex++)
            {
                MobAttributeSource _source = null;
                // One MobAttributeSource is created per stored record, and each loop iteration
                // fills a fresh instance.
                MobAttributeSource _temp_MobAttributeSource=new MobAttributeSource();
                _temp_MobAttributeSource.SourceVersion = (System.Int32)(rint());
                _temp_MobAttributeSource.MobAttributeID = (System.Int32)(rint());
                _temp_MobAttributeSource.Name = (System.String)(rstring());
                // Created before its count is read, so a stored count of zero still leaves an
                // empty, non-null AttributeTable.
                _temp_MobAttributeSource.AttributeTable=new List<AttributeValue>();
                int _listAttributeTableLength = rint();
                for (int _writeClassIndex1 = 0; _writeClassIndex1 < _listAttributeTableLength; _writeClassIndex1++)
                {
                    // A new AttributeValue per entry keeps the entries independent; reusing one
                    // instance would make every list slot refer to the same object.
                    AttributeValue _temp_AttributeValue=new AttributeValue();
                    _temp_AttributeValue.Type = (AttributeType)(rint());
                    // Value and PercentageValue are both read with rdouble, matching the Double
                    // casts used by the saver for these two positions.
                    _temp_AttributeValue.Value = (System.Double)(rdouble());
                    _temp_AttributeValue.PercentageValue = (System.Double)(rdouble());
                    _temp_AttributeValue.Flag = (System.Int32)(rint());
                    _temp_MobAttributeSource.AttributeTable.Add(_temp_AttributeValue);
                }
                // GrowthAttributeTable starts right after the last AttributeTable entry, so its
                // count is read only once every AttributeTable entry has been consumed.
                _temp_MobAttributeSource.GrowthAttributeTable=new List<AttributeValue>();
                int _listGrowthAttributeTableLength = rint();
                for (int _writeClassIndex2 = 0; _writeClassIndex2 < _listGrowthAttributeTableLength; _writeClassIndex2++)
                {
                    AttributeValue _temp_AttributeValue=new AttributeValue();
                    _temp_AttributeValue.Type = (AttributeType)(rint());
                    _temp_AttributeValue.Value = (System.Double)(rdouble());
                    _temp_AttributeValue.PercentageValue = (System.Double)(rdouble());
                    _temp_AttributeValue.Flag = (System.Int32)(rint());
                    _temp_MobAttributeSource.GrowthAttributeTable.Add(_temp_AttributeValue);
                }
                // Type and TargetType come after both tables; the loader reaches them only once
                // both counts have been honoured exactly.
                _temp_MobAttributeSource.Type = (MobAttributeType)(rint());
                _temp_MobAttributeSource.TargetType = (MobAttributeTargetType)(rint());
                _source=_temp_MobAttributeSource;
                sourcelist.Add(_source);
            }
            return sourcelist;
        }
        /// <summary>
        /// Writes mob attributes in the layout LoadSource_MobAttributeSource reads. A record with
        /// two base attributes and no growth table produces v, id, name, 2, then type, value,
        /// percent, flag twice, then 0, Type and TargetType. Each AttributeValue is written as
        /// Int32, Double, Double, Int32, and the loader reads them with rint, rdouble, rdouble,
        /// rint in that same order.
        /// </summary>
        public byte[] SaveSource_MobAttributeSource(List<MobAttributeSource> sourcelist)
        {
            Reset();
            buff = new byte[12582912];
            int _listLength = sourcelist.Count;
            write(_listLength);
            for (int i = 0; i < _listLength; i++)
            {
                MobAttributeSource _source = sourcelist[i] ;
                write((Int32) _source.SourceVersion);
                write((Int32) _source.MobAttributeID);
                write((String) _source.Name);
                // A null AttributeTable is stored as count zero, so after loading it becomes an
                // empty list rather than null.
                if (_source.AttributeTable == null)
                    write((Int32)0);
                else
                {
                    int _listAttributeTableLength = _source.AttributeTable.Count;
                    write( _source.AttributeTable.Count);
                    for (int j = 0; j < _listAttributeTableLength; j++)
                    {
                        AttributeValue _inside = _source.AttributeTable[j] ;
                        // The AttributeType is stored through its Int32 value; the loader casts it
                        // back with no range check.
                        write((Int32) _inside.Type);
                        write((Double) _inside.Value);
                        write((Double) _inside.PercentageValue);
                        write((Int32) _inside.Flag);
                    }
                }
                // The growth table is written second, after the base table's entries, and a null
                // value also becomes a zero count here.
                if (_source.GrowthAttributeTable == null)
                    write((Int32)0);
                else
                {
                    int _listGrowthAttributeTableLength = _source.GrowthAttributeTable.Count;
                    write( _source.GrowthAttributeTable.Count);
                    for (int j1 = 0; j1 < _listGrowthAttributeTableLength; j1++)
                    {
                        AttributeValue _inside1 = _source.GrowthAttributeTable[j1] ;
                        write((Int32) _inside1.Type);
                        write((Double) _inside1.Value);
                        write((Double) _inside1.PercentageValue);
                        write((Int32) _inside1.Flag);
                    }
                }
                // These two trailing integers close the record, and the next record follows
                // immediately.
                write((Int32) _source.Type);
                write((Int32) _source.TargetType);
            }
            // pos gives the total number of bytes written for all records, and only that many
            // bytes are copied out.
            byte[] buff_out = new byte[pos];
            Buffer.BlockCopy(buff, 0, buff_out, 0, pos);
            return buff_out;
        }
        /// <summary>
        /// Rebuilds mob-model records in which three counted lists are interleaved with scalar
        /// fields: the stream holds SourceVersion, MobModelID, Name, Model, the AnimateEffect list,
        /// the AnimateEvent list, three particle and attack integers, the AnimateRepeat list, then
        /// StopAnimAfterWin, LongTakenAttackParticleID and PositionOffset. Because a scalar such as
        /// BulletParticleID is found only after the preceding lists have been fully consumed, every
        /// list count has to be honoured exactly or all later fields are read from the wrong
        /// position.
        /// </summary>
        public List<MobModelSource> LoadSource_MobModelSource(byte[] buf)
        {
            Reset();
            buff=buf;
            pos=0;
            List<MobModelSource> sourcelist = new List<MobModelSource>();
            int _listLength = rint();
            for (int _writeClassIndex = 0; _writeClassIndex < _listLength; _writeClassIndex++)
            {
                MobModelSource _source = null;
                MobModelSource _temp_MobModelSource=new MobModelSource();
                _temp_MobModelSource.SourceVersion = (System.Int32)(rint());
                _temp_MobModelSource.MobModelID = (System.Int32)(rint());
                _temp_MobModelSource.Name = (System.String)(rstring());
                _temp_MobModelSource.Model = (System.String)(rstring());
                // The effect list is always created here, so a saved null or empty list loads as
                // an empty list.
                _temp_MobModelSource.AnimateEffectList=new List<AnimateEffect>();
                int _listAnimateEffectListLength = rint();
                for (int _writeClassIndex1 = 0; _writeClassIndex1 < _listAnimateEffectListLength; _writeClassIndex1++)
                {
                    AnimateEffect _temp_AnimateEffect=new AnimateEffect();
                    // AnimatorName holds an AnimateType read as an integer and cast without
                    // validation.
                    _temp_AnimateEffect.AnimatorName = (AnimateType)(rint());
                    // Each AnimateEffect mixes strings and integers in the order AnimatorName,
                    // EffectPath, BeginFrame, DelayAction, Transform, Length, EndAnimate, which
                    // must match the saver's order field by field.
                    _temp_AnimateEffect.EffectPath = (System.String)(rstring());
                    _temp_AnimateEffect.BeginFrame = (System.Int32)(rint());
                    _temp_AnimateEffect.DelayAction = (System.Int32)(rint());
                    _temp_AnimateEffect.Transform = (System.String)(rstring());
                    _temp_AnimateEffect.Length = (System.Int32)(rint());
                    _temp_AnimateEffect.EndAnimate = (System.String)(rstring());
                    _temp_MobModelSource.AnimateEffectList.Add(_temp_AnimateEffect);
                }
                // The AnimateEvent list begins right after the last effect entry, and each event
                // is two integers.
                _temp_MobModelSource.AnimateEventList=new List<AnimateEvent>();
                int _listAnimateEventListLength = rint();
                for (int _writeClassIndex2 = 0; _writeClassIndex2 < _listAnimateEventListLength; _writeClassIndex2++)
                {
                    AnimateEvent _temp_AnimateEvent=new AnimateEvent();
                    _temp_AnimateEvent.AnimatorName = (AnimateType)(rint());
                    _temp_AnimateEvent.Frame = (System.Int32)(rint());
                    _temp_MobModelSource.AnimateEventList.Add(_temp_AnimateEvent);
                }
                // These three integers sit between the event list and the repeat list in the
                // stream.
                _temp_MobModelSource.BulletParticleID = (System.Int32)(rint());
                _temp_MobModelSource.NormalAttackNum = (System.Int32)(rint());
                _temp_MobModelSource.TakenAttackParticleID = (System.Int32)(rint());
                // Each AnimateRepeat entry holds four integers followed by one single-precision
                // Speed value.
                _temp_MobModelSource.AnimateRepeatList=new List<AnimateRepeat>();
                int _listAnimateRepeatListLength = rint();
                for (int _writeClassIndex3 = 0; _writeClassIndex3 < _listAnimateRepeatListLength; _writeClassIndex3++)
                {
                    AnimateRepeat _temp_AnimateRepeat=new AnimateRepeat();
                    _temp_AnimateRepeat.Type = (AnimateType)(rint());
                    _temp_AnimateRepeat.StartFrame = (System.Int32)(rint());
                    _temp_AnimateRepeat.EndFrame = (System.Int32)(rint());
                    _temp_AnimateRepeat.RepeatTimes = (System.Int32)(rint());
                    // Speed is read with rfloat because the saver writes it as a Single, not as a
                    // Double like the attribute values elsewhere in this class.
                    _temp_AnimateRepeat.Speed = (System.Single)(rfloat());
                    _temp_MobModelSource.AnimateRepeatList.Add(_temp_AnimateRepeat);
                }
                // StopAnimAfterWin is read with rbool, matching the Boolean write in the saver;
                // the trailing PositionOffset is again a Single.
                _temp_MobModelSource.StopAnimAfterWin = (System.Boolean)(rbool());
                _temp_MobModelSource.LongTakenAttackParticleID = (System.Int32)(rint());
                _temp_MobModelSource.PositionOffset = (System.Single)(rfloat());
                _source=_temp_MobModelSource;
                sourcelist.Add(_source);
            }
            return sourcelist;
        }
        /// <summary>
        /// Writes mob models in the order LoadSource_MobModelSource reads them. A model with one
        /// effect, no events and one repeat produces v, id, name, model, 1, the seven effect
        /// fields, 0, the three particle and attack integers, 1, type, start, end, times, speed,
        /// then the win flag, the long particle id and the offset. Each nested list writes a count
        /// even when it is null, so the loader always finds an integer where it expects one.
        /// </summary>
        public byte[] SaveSource_MobModelSource(List<MobModelSource> sourcelist)
        {
            Reset();
            buff = new byte[12582912];
            int _listLength = sourcelist.Count;
            write(_listLength);
            for (int i = 0; i < _listLength; i++)
            {
                MobModelSource _source = sourcelist[i] ;
                write((Int32) _source.SourceVersion);
                write((Int32) _source.MobModelID);
                write((String) _source.Name);
                write((String) _source.Model);
                // A null effect list writes count zero and no entries, keeping the following
                // fields in their expected positions.
                if (_source.AnimateEffectList == null)
                    write((Int32)0);
                else
                {
                    int _listAnimateEffectListLength = _source.AnimateEffectList.Count;
                    write( _source.AnimateEffectList.Count);
                    for (int j = 0; j < _listAnimateEffectListLength; j++)
                    {
                        AnimateEffect _inside = _source.AnimateEffectList[j] ;
                        // AnimatorName is written as its Int32 value; EffectPath, Transform and
                        // EndAnimate go through the String overload, interleaved with the integer
                        // fields.
                        write((Int32) _inside.AnimatorName);
                        write((String) _inside.EffectPath);
                        write((Int32) _inside.BeginFrame);
                        write((Int32) _inside.DelayAction);
                        write((String) _inside.Transform);
                        write((Int32) _inside.Length);
                        write((String) _inside.EndAnimate);
                    }
                }
                // The event list comes after all effect entries and, like the others, becomes a
                // zero count when null.
                if (_source.AnimateEventList == null)
                    write((Int32)0);
                else
                {
                    int _listAnimateEventListLength = _source.AnimateEventList.Count;
                    write( _source.AnimateEventList.Count);
                    for (int j1 = 0; j1 < _listAnimateEventListLength; j1++)
                    {
                        AnimateEvent _inside1 = _source.AnimateEventList[j1] ;
                        write((Int32) _inside1.AnimatorName);
                        write((Int32) _inside1.Frame);
                    }
                }
                // These three integers are written between the event and repeat lists, and the
                // loader reads them in that same gap.
                write((Int32) _source.BulletParticleID);
                write((Int32) _source.NormalAttackNum);
                write((Int32) _source.TakenAttackParticleID);
                // The repeat list is the third and last nested list of a model record.
                if (_source.AnimateRepeatList == null)
                    write((Int32)0);
                else
                {
                    int _listAnimateRepeatListLength = _source.AnimateRepeatList.Count;
                    write( _source.AnimateRepeatList.Count);
                    for (int j2 = 0; j2 < _listAnimateRepeatListLength; j2++)
                    {
                        AnimateRepeat _inside2 = _source.AnimateRepeatList[j2] ;
                        write((Int32) _inside2.Type);
                        write((Int32) _inside2.StartFrame);
                        write((Int32) _inside2.EndFrame);
                        write((Int32) _inside2.RepeatTimes);
                        // Speed is cast to Single so the four-byte float overload is chosen, which
                        // the loader matches with rfloat.
                        write((Single) _inside2.Speed);
                    }
                }
                // The last three fields of the record are a Boolean, an Int32 and a Single, in
                // that order.
                write((Boolean) _source.StopAnimAfterWin);
                write((Int32) _source.LongTakenAttackParticleID);
                write((Single) _source.PositionOffset);
            }
            // The output is trimmed to the bytes actually used across all models.
            byte[] buff_out = new byte[pos];
            Buffer.BlockCopy(buff, 0, buff_out, 0, pos);
            return buff_out;
        }
        /// <summary>
        /// Reads mob records that carry four counted lists: TextList, AbilityList, MobSoundList and
        /// MobVoiceList, with MobModelID placed between the ability list and the sound list and
        /// BasicRoleID and CampID at the end. Each nested entry is rebuilt into a new object, and
        /// each list is created even when its count is zero, so loaded mobs never have null lists.
        /// </summary>
        public List<MobSource> LoadSource_MobSource(byte[] buf)
        {
            Reset();
            buff=buf;
            pos=0;
            List<MobSource> sourcelist = new List<MobSource>();
            int _listLength = rint();
            for (int _writeClassIndex = 0; _writeClassIndex < _listLength; _writeClassIndex++)
            {
                MobSource _source = null;
                MobSource _temp_MobSource=new MobSource();
                _temp_MobSource.SourceVersion = (System.Int32)(rint());
                _temp_MobSource.MobID = (System.Int32)(rint());
                _temp_MobSource.Name = (System.String)(rstring());
                _temp_MobSource.Icon = (System.String)(rstring());
                // Tag/Text pairs are read with two rstring calls per entry, the same layout used
                // for text lists throughout this class.
                _temp_MobSource.TextList=new List<TagText>();
                int _listTextListLength = rint();
                for (int _writeClassIndex1 = 0; _writeClassIndex1 < _listTextListLength; _writeClassIndex1++)
                {
                    TagText _temp_TagText=new TagText();
                    _temp_TagText.Tag = (System.String)(rstring());
                    _temp_TagText.Text = (System.String)(rstring());
                    _temp_MobSource.TextList.Add(_temp_TagText);
                }
                // Each MobAbility is four values: AbilityID, an AnimateType, CD, then a Boolean
                // NeedEnergy.
                _temp_MobSource.AbilityList=new List<MobAbility>();
                int _listAbilityListLength = rint();
                for (int _writeClassIndex2 = 0; _writeClassIndex2 < _listAbilityListLength; _writeClassIndex2++)
                {
                    MobAbility _temp_MobAbility=new MobAbility();
                    _temp_MobAbility.AbilityID = (System.Int32)(rint());
                    _temp_MobAbility.Type = (AnimateType)(rint());
                    _temp_MobAbility.CD = (System.Int32)(rint());
                    // NeedEnergy is read with rbool, matching the Boolean write in the saver for
                    // this position.
                    _temp_MobAbility.NeedEnergy = (System.Boolean)(rbool());
                    _temp_MobSource.AbilityList.Add(_temp_MobAbility);
                }
                // MobModelID lies between the ability list and the sound list, so it is read only
                // after every ability entry has been consumed.
                _temp_MobSource.MobModelID = (System.Int32)(rint());
                // Each MobSound is a SoundTriggerType integer, a ToMobID integer and two strings.
                _temp_MobSource.MobSoundList=new List<MobSound>();
                int _listMobSoundListLength = rint();
                for (int _writeClassIndex3 = 0; _writeClassIndex3 < _listMobSoundListLength; _writeClassIndex3++)
                {
                    MobSound _temp_MobSound=new MobSound();
                    _temp_MobSound.Type = (SoundTriggerType)(rint());
                    _temp_MobSound.ToMobID = (System.Int32)(rint());
                    _temp_MobSound.SoundID = (System.String)(rstring());
                    _temp_MobSound.Param = (System.String)(rstring());
                    _temp_MobSource.MobSoundList.Add(_temp_MobSound);
                }
                // MobVoice entries hold one fewer field than MobSound, with no ToMobID, so the two
                // lists cannot share a reading loop.
                _temp_MobSource.MobVoiceList=new List<MobVoice>();
                int _listMobVoiceListLength = rint();
                for (int _writeClassIndex4 = 0; _writeClassIndex4 < _listMobVoiceListLength; _writeClassIndex4++)
                {
                    MobVoice _temp_MobVoice=new MobVoice();
                    _temp_MobVoice.Type = (VoiceTriggerType)(rint());
                    _temp_MobVoice.SoundID = (System.String)(rstring());
                    _temp_MobVoice.Param = (System.String)(rstring());
                    _temp_MobSource.MobVoiceList.Add(_temp_MobVoice);
                }
                // BasicRoleID and CampID close the record after the voice list.
                _temp_MobSource.BasicRoleID = (System.Int32)(rint());
                _temp_MobSource.CampID = (System.Int32)(rint());
                _source=_temp_MobSource;
                sourcelist.Add(_source);
            }
            return sourcelist;
        }
        /// <summary>
        /// Writes mobs in the layout LoadSource_MobSource reads. A mob with one text entry, no
        /// abilities, one sound and no voices produces v, id, name, icon, 1, tag, text, 0, modelId,
        /// 1, type, toMob, sound, param, 0, basicRole, camp. Every list writes its count even when
        /// null, so later fields keep their positions.
        /// </summary>
        public byte[] SaveSource_MobSource(List<MobSource> sourcelist)
        {
            Reset();
            buff = new byte[12582912];
            int _listLength = sourcelist.Count;
            write(_listLength);
            for (int i = 0; i < _listLength; i++)
            {
                MobSource _source = sourcelist[i] ;
                write((Int32) _source.SourceVersion);
                write((Int32) _source.MobID);
                write((String) _source.Name);
                write((String) _source.Icon);
                // A null TextList becomes a zero count, and it loads back as an empty list.
                if (_source.TextList == null)
                    write((Int32)0);
                else
                {
                    int _listTextListLength = _source.TextList.Count;
                    write( _source.TextList.Count);
                    for (int j = 0; j < _listTextListLength; j++)
                    {
                        TagText _inside = _source.TextList[j] ;
                        write((String) _inside.Tag);
                        write((String) _inside.Text);
                    }
                }
                // Each ability writes three Int32 values and a Boolean, with Type cast from its
                // enum to Int32.
                if (_source.AbilityList == null)
                    write((Int32)0);
                else
                {
                    int _listAbilityListLength = _source.AbilityList.Count;
                    write( _source.AbilityList.Count);
                    for (int j1 = 0; j1 < _listAbilityListLength; j1++)
                    {
                        MobAbility _inside1 = _source.AbilityList[j1] ;
                        write((Int32) _inside1.AbilityID);
                        write((Int32) _inside1.Type);
                        write((Int32) _inside1.CD);
                        write((Boolean) _inside1.NeedEnergy);
                    }
                }
                // MobModelID is written between the ability and sound lists, the position where
                // the loader expects it.
                write((Int32) _source.MobModelID);
                // Sound entries write Type and ToMobID as integers before the two strings; a null
                // element in the list throws a NullReferenceException partway through the output.
                if (_source.MobSoundList == null)
                    write((Int32)0);
                else
                {
                    int _listMobSoundListLength = _source.MobSoundList.Count;
                    write( _source.MobSoundList.Count);
                    for (int j2 = 0; j2 < _listMobSoundListLength; j2++)
                    {
                        MobSound _inside2 = _source.MobSoundList[j2] ;
                        write((Int32) _inside2.Type);
                        write((Int32) _inside2.ToMobID);
                        write((String) _inside2.SoundID);
                        write((String) _inside2.Param);
                    }
                }
                // Voice entries have no ToMobID, so each one is a single integer followed by two
                // strings.
                if (_source.MobVoiceList == null)
                    write((Int32)0);
                else
                {
                    int _listMobVoiceListLength = _source.MobVoiceList.Count;
                    write( _source.MobVoiceList.Count);
                    for (int j3 = 0; j3 < _listMobVoiceListLength; j3++)
                    {
                        MobVoice _inside3 = _source.MobVoiceList[j3] ;
                        write((Int32) _inside3.Type);
                        write((String) _inside3.SoundID);
                        write((String) _inside3.Param);
                    }
                }
                // The last two integers end the mob record, and the next record follows directly.
                write((Int32) _source.BasicRoleID);
                write((Int32) _source.CampID);
            }
            // Only the bytes written are returned, trimmed from the fixed scratch buffer.
            byte[] buff_out = new byte[pos];
            Buffer.BlockCopy(buff, 0, buff_out, 0, pos);
            return buff_out;
        }
        /// <summary>
        /// Reads MoJing attribute pools, each holding SourceVersion, MoJingAttributePoolID and Name
        /// followed by ten counted lists in the fixed order AttributeList1 to AttributeList5, then
        /// GrowthAttributeList1 to GrowthAttributeList5. Every entry in every list has the same
        /// shape, an AttributeType integer, two doubles and a Chance integer, so nothing in the
        /// data tells the lists apart; only their order in the stream does. Swapping two list
        /// blocks in the saver without doing the same here would silently move entries into the
        /// wrong list.
        /// </summary>
        public List<MoJingAttributePoolSource> LoadSource_MoJingAttributePoolSource(byte[] buf)
        {
            Reset();
            buff=buf;
            pos=0;
            List<MoJingAttributePoolSource> sourcelist = new List<MoJingAttributePoolSource>();
            int _listLength = rint();
            for (int _writeClassIndex = 0; _writeClassIndex < _listLength; _writeClassIndex++)
            {
                MoJingAttributePoolSource _source = null;
                MoJingAttributePoolSource _temp_MoJingAttributePoolSource=new MoJingAttributePoolSource();
                _temp_MoJingAttributePoolSource.SourceVersion = (System.Int32)(rint());
                _temp_MoJingAttributePoolSource.MoJingAttributePoolID = (System.Int32)(rint());
                _temp_MoJingAttributePoolSource.Name = (System.String)(rstring());
                // The first list is created before its count is read, so a zero count still leaves
                // an empty, non-null list.
                _temp_MoJingAttributePoolSource.AttributeList1=new List<MoJingAttributeConfig>();
                int _listAttributeList1Length = rint();
                for (int _writeClassIndex1 = 0; _writeClassIndex1 < _listAttributeList1Length; _writeClassIndex1++)
                {
                    MoJingAttributeConfig _temp_MoJingAttributeConfig=new MoJingAttributeConfig();
                    _temp_MoJingAttributeConfig.AttributeType = (AttributeType)(rint());
                    // AttributeValue and PercentageValue are read as doubles, followed by the
                    // integer Chance, matching the saver's Double, Double, Int32 order.
                    _temp_MoJingAttributeConfig.AttributeValue = (System.Double)(rdouble());
                    _temp_MoJingAttributeConfig.PercentageValue = (System.Double)(rdouble());
                    _temp_MoJingAttributeConfig.Chance = (System.Int32)(rint());
                    _temp_MoJingAttributePoolSource.AttributeList1.Add(_temp_MoJingAttributeConfig);
                }
                // AttributeList2's count follows directly after the last AttributeList1 entry.
                _temp_MoJingAttributePoolSource.AttributeList2=new List<MoJingAttributeConfig>();
                int _listAttributeList2Length = rint();
                for (int _writeClassIndex2 = 0; _writeClassIndex2 < _listAttributeList2Length; _writeClassIndex2++)
                {
                    MoJingAttributeConfig _temp_MoJingAttributeConfig=new MoJingAttributeConfig();
                    _temp_MoJingAttributeConfig.AttributeType = (AttributeType)(rint());
                    _temp_MoJingAttributeConfig.AttributeValue = (System.Double)(rdouble());
                    _temp_MoJingAttributeConfig.PercentageValue = (System.Double)(rdouble());
                    _temp_MoJingAttributeConfig.Chance = (System.Int32)(rint());
                    _temp_MoJingAttributePoolSource.AttributeList2.Add(_temp_MoJingAttributeConfig);
                }
                // The third list begins after all entries of the second.
                _temp_MoJingAttributePoolSource.AttributeList3=new List<MoJingAttributeConfig>();
                int _listAttributeList3Length = rint();
                for (int _writeClassIndex3 = 0; _writeClassIndex3 < _listAttributeList3Length; _writeClassIndex3++)
                {
                    MoJingAttributeConfig _temp_MoJingAttributeConfig=new MoJingAttributeConfig();
                    _temp_MoJingAttributeConfig.AttributeType = (AttributeType)(rint());
                    _temp_MoJingAttributeConfig.AttributeValue = (System.Double)(rdouble());
                    _temp_MoJingAttributeConfig.PercentageValue = (System.Double)(rdouble());
                    _temp_MoJingAttributeConfig.Chance = (System.Int32)(rint());
                    _temp_MoJingAttributePoolSource.AttributeList3.Add(_temp_MoJingAttributeConfig);
                }
                // The fourth list follows the third in the same layout.
                _temp_MoJingAttributePoolSource.AttributeList4=new List<MoJingAttributeConfig>();
                int _listAttributeList4Length = rint();
                for (int _writeClassIndex4 = 0; _writeClassIndex4 < _listAttributeList4Length; _writeClassIndex4++)
                {
                    MoJingAttributeConfig _temp_MoJingAttributeConfig=new MoJingAttributeConfig();
                    _temp_MoJingAttributeConfig.AttributeType = (AttributeType)(rint());
                    _temp_MoJingAttributeConfig.AttributeValue = (System.Double)(rdouble());
                    _temp_MoJingAttributeConfig.PercentageValue = (System.Double)(rdouble());
                    _temp_MoJingAttributeConfig.Chance = (System.Int32)(rint());
                    _temp_MoJingAttributePoolSource.AttributeList4.Add(_temp_MoJingAttributeConfig);
                }
                // AttributeList5 is the last of the non-growth lists; the growth lists follow
                // immediately.
                _temp_MoJingAttributePoolSource.AttributeList5=new List<MoJingAttributeConfig>();
                int _listAttributeList5Length = rint();
                for (int _writeClassIndex5 = 0; _writeClassIndex5 < _listAttributeList5Length; _writeClassIndex5++)
                {
                    MoJingAttributeConfig _temp_MoJingAttributeConfig=new MoJingAttributeConfig();
                    _temp_MoJingAttributeConfig.AttributeType = (AttributeType)(rint());
                    _temp_MoJingAttributeConfig.AttributeValue = (System.Double)(rdouble());
                    _temp_MoJingAttributeConfig.PercentageValue = (System.Double)(rdouble());
                    _temp_MoJingAttributeConfig.Chance = (System.Int32)(rint());
                    _temp_MoJingAttributePoolSource.AttributeList5.Add(_temp_MoJingAttributeConfig);
                }
                // The growth lists start here, after all five attribute lists, and reuse the same
                // entry layout.
                _temp_MoJingAttributePoolSource.GrowthAttributeList1=new List<MoJingAttributeConfig>();
                int _listGrowthAttributeList1Length = rint();
                for (int _writeClassIndex6 = 0; _writeClassIndex6 < _listGrowthAttributeList1Length; _writeClassIndex6++)
                {
                    MoJingAttributeConfig _temp_MoJingAttributeConfig=new MoJingAttributeConfig();
                    _temp_MoJingAttributeConfig.AttributeType = (AttributeType)(rint());
                    _temp_MoJingAttributeConfig.AttributeValue = (System.Double)(rdouble());
                    _temp_MoJingAttributeConfig.PercentageValue = (System.Double)(rdouble());
                    _temp_MoJingAttributeConfig.Chance = (System.Int32)(rint());
                    _temp_MoJingAttributePoolSource.GrowthAttributeList1.Add(_temp_MoJingAttributeConfig);
                }
                // GrowthAttributeList2 follows GrowthAttributeList1 in the stream.
                _temp_MoJingAttributePoolSource.GrowthAttributeList2=new List<MoJingAttributeConfig>();
                int _listGrowthAttributeList2Length = rint();
                for (int _writeClassIndex7 = 0; _writeClassIndex7 < _listGrowthAttributeList2Length; _writeClassIndex7++)
                {
                    MoJingAttributeConfig _temp_MoJingAttributeConfig=new MoJingAttributeConfig();
                    _temp_MoJingAttributeConfig.AttributeType = (AttributeType)(rint());
                    _temp_MoJingAttributeConfig.AttributeValue = (System.Double)(rdouble());
                    _temp_MoJingAttributeConfig.PercentageValue = (System.Double)(rdouble());
                    _temp_MoJingAttributeConfig.Chance = (System.Int32)(rint());
                    _temp_MoJingAttributePoolSource.GrowthAttributeList2.Add(_temp_MoJingAttributeConfig);
                }
                // The third growth list follows the second.
                _temp_MoJingAttributePoolSource.GrowthAttributeList3=new List<MoJingAttributeConfig>();
                int _listGrowthAttributeList3Length = rint();
                for (int _writeClassIndex8 = 0; _writeClassIndex8 < _listGrowthAttributeList3Length; _writeClassIndex8++)
                {
                    MoJingAttributeConfig _temp_MoJingAttributeConfig=new MoJingAttributeConfig();
                    _temp_MoJingAttributeConfig.AttributeType = (AttributeType)(rint());
                    _temp_MoJingAttributeConfig.AttributeValue = (System.Double)(rdouble());
                    _temp_MoJingAttributeConfig.PercentageValue = (System.Double)(rdouble());
                    _temp_MoJingAttributeConfig.Chance = (System.Int32)(rint());
                    _temp_MoJingAttributePoolSource.GrowthAttributeList3.Add(_temp_MoJingAttributeConfig);
                }
                // The fourth growth list follows the third.
                _temp_MoJingAttributePoolSource.GrowthAttributeList4=new List<MoJingAttributeConfig>();
                int _listGrowthAttributeList4Length = rint();
                for (int _writeClassIndex9 = 0; _writeClassIndex9 < _listGrowthAttributeList4Length; _writeClassIndex9++)
                {
                    MoJingAttributeConfig _temp_MoJingAttributeConfig=new MoJingAttributeConfig();
                    _temp_MoJingAttributeConfig.AttributeType = (AttributeType)(rint());
                    _temp_MoJingAttributeConfig.AttributeValue = (System.Double)(rdouble());
                    _temp_MoJingAttributeConfig.PercentageValue = (System.Double)(rdouble());
                    _temp_MoJingAttributeConfig.Chance = (System.Int32)(rint());
                    _temp_MoJingAttributePoolSource.GrowthAttributeList4.Add(_temp_MoJingAttributeConfig);
                }
                // GrowthAttributeList5 is the last field of a pool record; the next record's
                // SourceVersion comes right after its entries.
                _temp_MoJingAttributePoolSource.GrowthAttributeList5=new List<MoJingAttributeConfig>();
                int _listGrowthAttributeList5Length = rint();
                for (int _writeClassIndex10 = 0; _writeClassIndex10 < _listGrowthAttributeList5Length; _writeClassIndex10++)
                {
                    MoJingAttributeConfig _temp_MoJingAttributeConfig=new MoJingAttributeConfig();
                    _temp_MoJingAttributeConfig.AttributeType = (AttributeType)(rint());
                    _temp_MoJingAttributeConfig.AttributeValue = (System.Double)(rdouble());
                    _temp_MoJingAttributeConfig.PercentageValue = (System.Double)(rdouble());
                    _temp_MoJingAttributeConfig.Chance = (System.Int32)(rint());
                    _temp_MoJingAttributePoolSource.GrowthAttributeList5.Add(_temp_MoJingAttributeConfig);
                }
                // The finished pool is added only after all ten lists are read.
                _source=_temp_MoJingAttributePoolSource;
                sourcelist.Add(_source);
            }
            return sourcelist;
        }
        /// <summary>
        /// Writes MoJing attribute pools as a record count, then for each pool SourceVersion,
        /// MoJingAttributePoolID and Name followed by ten counted lists in the order the loader
        /// expects. A pool whose AttributeList1 holds one entry and whose other nine lists are null
        /// produces v, id, name, 1, type, value, percent, chance, then nine zeros. Each entry is
        /// always written as Int32, Double, Double, Int32.
        /// </summary>
        public byte[] SaveSource_MoJingAttributePoolSource(List<MoJingAttributePoolSource> sourcelist)
        {
            Reset();
            buff = new byte[12582912];
            int _listLength = sourcelist.Count;
            write(_listLength);
            for (int i = 0; i < _listLength; i++)
            {
                MoJingAttributePoolSource _source = sourcelist[i] ;
                write((Int32) _source.SourceVersion);
                write((Int32) _source.MoJingAttributePoolID);
                write((String) _source.Name);
                // A null list is written as count zero; on load it becomes an empty list, so null
                // and empty are not distinguished.
                if (_source.AttributeList1 == null)
                    write((Int32)0);
                else
                {
                    int _listAttributeList1Length = _source.AttributeList1.Count;
                    write( _source.AttributeList1.Count);
                    for (int j = 0; j < _listAttributeList1Length; j++)
                    {
                        MoJingAttributeConfig _inside = _source.AttributeList1[j] ;
                        // AttributeType is stored through its Int32 value; the loader casts it
                        // back without checking that it is defined.
                        write((Int32) _inside.AttributeType);
                        write((Double) _inside.AttributeValue);
                        write((Double) _inside.PercentageValue);
                        write((Int32) _inside.Chance);
                    }
                }
                // AttributeList2 is written after every entry of AttributeList1, matching the read
                // order.
                if (_source.AttributeList2 == null)
                    write((Int32)0);
                else
                {
                    int _listAttributeList2Length = _source.AttributeList2.Count;
                    write( _source.AttributeList2.Count);
                    for (int j1 = 0; j1 < _listAttributeList2Length; j1++)
                    {
                        MoJingAttributeConfig _inside1 = _source.AttributeList2[j1] ;
                        write((Int32) _inside1.AttributeType);
                        write((Double) _inside1.AttributeValue);
                        write((Double) _inside1.PercentageValue);
                        write((Int32) _inside1.Chance);
                    }
                }
                // AttributeList3 follows AttributeList2 and uses the same entry layout.
                if (_source.AttributeList3 == null)
                    write((Int32)0);
                else
                {
                    int _listAttributeList3Length = _source.AttributeList3.Count;
                    write( _source.AttributeList3.Count);
                    for (int j2 = 0; j2 < _listAttributeList3Length; j2++)
                    {
                        MoJingAttributeConfig _inside2 = _source.AttributeList3[j2] ;
                        write((Int32) _inside2.AttributeType);
                        write((Double) _inside2.AttributeValue);
                        write((Double) _inside2.PercentageValue);
                        write((Int32) _inside2.Chance);
                    }
                }
                // AttributeList4 follows AttributeList3.
                if (_source.AttributeList4 == null)
                    write((Int32)0);
                else
                {
                    int _listAttributeList4Length = _source.AttributeList4.Count;
                    write( _source.AttributeList4.Count);
                    for (int j3 = 0; j3 < _listAttributeList4Length; j3++)
                    {
                        MoJingAttributeConfig _inside3 = _source.AttributeList4[j3] ;
                        write((Int32) _inside3.AttributeType);
                        write((Double) _inside3.AttributeValue);
                        write((Double) _inside3.PercentageValue);
                        write((Int32) _inside3.Chance);
                    }
                }
                // AttributeList5 is the last of the plain attribute lists.
                if (_source.AttributeList5 == null)
                    write((Int32)0);
                else
                {
                    int _listAttributeList5Length = _source.AttributeList5.Count;
                    write( _source.AttributeList5.Count);
                    for (int j4 = 0; j4 < _listAttributeList5Length; j4++)
                    {
                        MoJingAttributeConfig _inside4 = _source.AttributeList5[j4] ;
                        write((Int32) _inside4.AttributeType);
                        write((Double) _inside4.AttributeValue);
                        write((Double) _inside4.PercentageValue);
                        write((Int32) _inside4.Chance);
                    }
                }
                // The growth lists are written after all five attribute lists, in the same order
                // the loader reads them.
                if (_source.GrowthAttributeList1 == null)
                    write((Int32)0);
                else
                {
                    int _listGrowthAttributeList1Length = _source.GrowthAttributeList1.Count;
                    write( _source.GrowthAttributeList1.Count);
                    for (int j5 = 0; j5 < _listGrowthAttributeList1Length; j5++)
                    {
                        MoJingAttributeConfig _inside5 = _source.GrowthAttributeList1[j5] ;
                        write((Int32) _inside5.AttributeType);
                        write((Double) _inside5.AttributeValue);
                        write((Double) _inside5.PercentageValue);
                        write((Int32) _inside5.Chance);
                    }
                }
                // GrowthAttributeList2 follows GrowthAttributeList1.
                if (_source.GrowthAttributeList2 == null)
                    write((Int32)0);
                else
                {
                    int _listGrowthAttributeList2Length = _source.GrowthAttributeList2.Count;
                    write( _source.GrowthAttributeList2.Count);
                    for (int j6 = 0; j6 < _listGrowthAttributeList2Length; j6++)
                    {
                        MoJingAttributeConfig _inside6 = _source.GrowthAttributeList2[j6] ;
                        write((Int32) _inside6.AttributeType);
                        write((Double) _inside6.AttributeValue);
                        write((Double) _inside6.PercentageValue);
                        write((Int32) _inside6.Chance);
                    }
                }
                // GrowthAttributeList3 follows GrowthAttributeList2.
                if (_source.GrowthAttributeList3 == null)
                    write((Int32)0);
                else
                {
                    int _listGrowthAttributeList3Length = _source.GrowthAttributeList3.Count;
                    write( _source.GrowthAttributeList3.Count);
                    for (int j7 = 0; j7 < _listGrowthAttributeList3Length; j7++)
                    {
                        MoJingAttributeConfig _inside7 = _source.GrowthAttributeList3[j7] ;
                        write((Int32) _inside7.AttributeType);
                        write((Double) _inside7.AttributeValue);
                        write((Double) _inside7.PercentageValue);
                        write((Int32) _inside7.Chance);
                    }
                }
                // GrowthAttributeList4 follows GrowthAttributeList3.
                if (_source.GrowthAttributeList4 == null)
                    write((Int32)0);
                else
                {
                    int _listGrowthAttributeList4Length = _source.GrowthAttributeList4.Count;
                    write( _source.GrowthAttributeList4.Count);
                    for (int j8 = 0; j8 < _listGrowthAttributeList4Length; j8++)
                    {
                        MoJingAttributeConfig _inside8 = _source.GrowthAttributeList4[j8] ;
                        write((Int32) _inside8.AttributeType);
                        write((Double) _inside8.AttributeValue);
                        write((Double) _inside8.PercentageValue);
                        write((Int32) _inside8.Chance);
                    }
                }
                // GrowthAttributeList5 closes the pool record; no terminator follows it.
                if (_source.GrowthAttributeList5 == null)
                    write((Int32)0);
                else
                {
                    int _listGrowthAttributeList5Length = _source.GrowthAttributeList5.Count;
                    write( _source.GrowthAttributeList5.Count);
                    for (int j9 = 0; j9 < _listGrowthAttributeList5Length; j9++)
                    {
                        MoJingAttributeConfig _inside9 = _source.GrowthAttributeList5[j9] ;
                        write((Int32) _inside9.AttributeType);
                        write((Double) _inside9.AttributeValue);
                        write((Double) _inside9.PercentageValue);
                        write((Int32) _inside9.Chance);
                    }
                }
            }
            // The output is trimmed to the bytes used by all pools.
            byte[] buff_out = new byte[pos];
            Buffer.BlockCopy(buff, 0, buff_out, 0, pos);
            return buff_out;
        }
        /// <summary>
        /// Reads MoJing records: SourceVersion, MoJingID, Name, Icon, a MoJingType integer, a
        /// counted Tag/Text list, then FixMoJingAttributePoolID and MoJingSuitID. The two trailing
        /// integers are read as plain values and are not resolved against any pool or suit here.
        /// </summary>
        public List<MoJingSource> LoadSource_MoJingSource(byte[] buf)
        {
            Reset();
            buff=buf;
            pos=0;
            List<MoJingSource> sourcelist = new List<MoJingSource>();
            int _listLength = rint();
            for (int _writeClassIndex = 0; _writeClassIndex < _listLength; _writeClassIndex++)
            {
                MoJingSource _source = null;
                MoJingSource _temp_MoJingSource=new MoJingSource();
                _temp_MoJingSource.SourceVersion = (System.Int32)(rint());
                _temp_MoJingSource.MoJingID = (System.Int32)(rint());
                _temp_MoJingSource.Name = (System.String)(rstring());
                _temp_MoJingSource.Icon = (System.String)(rstring());
                // Type is read as an integer and cast to MoJingType with no check that the value
                // is defined.
                _temp_MoJingSource.Type = (MoJingType)(rint());
                // The text list is always created, so a zero stored count gives an empty list
                // rather than null.
                _temp_MoJingSource.TextList=new List<TagText>();
                int _listTextListLength = rint();
                for (int _writeClassIndex1 = 0; _writeClassIndex1 < _listTextListLength; _writeClassIndex1++)
                {
                    TagText _temp_TagText=new TagText();
                    _temp_TagText.Tag = (System.String)(rstring());
                    _temp_TagText.Text = (System.String)(rstring());
                    _temp_MoJingSource.TextList.Add(_temp_TagText);
                }
                // These two integers follow the text list, so their position depends on how many
                // Tag/Text pairs precede them.
                _temp_MoJingSource.FixMoJingAttributePoolID = (System.Int32)(rint());
                _temp_MoJingSource.MoJingSuitID = (System.Int32)(rint());
                _source=_temp_MoJingSource;
                sourcelist.Add(_source);
            }
            return sourcelist;
        }
        /// <summary>
        /// Writes MoJing records in the order LoadSource_MoJingSource reads them. A record with no
        /// text entries produces v, id, name, icon, type, 0, poolId, suitId, and a null TextList
        /// produces exactly the same values as an empty one.
        /// </summary>
        public byte[] SaveSource_MoJingSource(List<MoJingSource> sourcelist)
        {
            Reset();
            buff = new byte[12582912];
            int _listLength = sourcelist.Count;
            write(_listLength);
            for (int i = 0; i < _listLength; i++)
            {
                MoJingSource _source = sourcelist[i] ;
                write((Int32) _source.SourceVersion);
                write((Int32) _source.MoJingID);
                write((String) _source.Name);
                write((String) _source.Icon);
                // Type is written as its Int32 value between Icon and the text list.
                write((Int32) _source.Type);
                // A null TextList writes count zero so the two trailing integers stay where the
                // loader looks for them.
                if (_source.TextList == null)
                    write((Int32)0);
                else
                {
                    int _listTextListLength = _source.TextList.Count;
                    write( _source.TextList.Count);
                    for (int j = 0; j < _listTextListLength; j++)
                    {
                        TagText _inside = _source.TextList[j] ;
                        write((String) _inside.Tag);
                        write((String) _inside.Text);
                    }
                }
                // The pool and suit ids are written as raw integers after the text list, with no
                // lookup.
                write((Int32) _source.FixMoJingAttributePoolID);
                write((Int32) _source.MoJingSuitID);
            }
            // Only the written prefix of the scratch buffer is returned.
            byte[] buff_out = new byte[pos];
            Buffer.BlockCopy(buff, 0, buff_out, 0, pos);
            return buff_out;
        }
        /// <summary>
        /// Reads MoJing suit records in which the counted ConfigList comes before Icon and the
        /// counted TextList comes last. Each config entry is five values: an AttributeType integer,
        /// two doubles, a Rank integer and an AbilityID integer. Icon can be reached only after
        /// every config entry has been consumed, so the config count has to match the entries that
        /// follow it.
        /// </summary>
        public List<MoJingSuitSource> LoadSource_MoJingSuitSource(byte[] buf)
        {
            Reset();
            buff=buf;
            pos=0;
            List<MoJingSuitSource> sourcelist = new List<MoJingSuitSource>();
            int _listLength = rint();
            for (int _writeClassIndex = 0; _writeClassIndex < _listLength; _writeClassIndex++)
            {
                MoJingSuitSource _source = null;
                MoJingSuitSource _temp_MoJingSuitSource=new MoJingSuitSource();
                _temp_MoJingSuitSource.SourceVersion = (System.Int32)(rint());
                _temp_MoJingSuitSource.MoJingSuitID = (System.Int32)(rint());
                _temp_MoJingSuitSource.Name = (System.String)(rstring());
                _temp_MoJingSuitSource.ConfigList=new List<MoJingSuitConfig>();
                int _listConfigListLength = rint();
                for (int _writeClassIndex1 = 0; _writeClassIndex1 < _listConfigListLength; _writeClassIndex1++)
                {
                    // A new MoJingSuitConfig per entry keeps list elements from sharing state.
                    MoJingSuitConfig _temp_MoJingSuitConfig=new MoJingSuitConfig();
                    _temp_MoJingSuitConfig.Type = (AttributeType)(rint());
                    // Value and PercentageValue are doubles, followed by two integers, the same
                    // order the saver writes them in.
                    _temp_MoJingSuitConfig.Value = (System.Double)(rdouble());
                    _temp_MoJingSuitConfig.PercentageValue = (System.Double)(rdouble());
                    _temp_MoJingSuitConfig.Rank = (System.Int32)(rint());
                    _temp_MoJingSuitConfig.AbilityID = (System.Int32)(rint());
                    _temp_MoJingSuitSource.ConfigList.Add(_temp_MoJingSuitConfig);
                }
                // Icon sits between the config list and the text list in the stream, unlike other
                // record types here, which store Icon before their lists.
                _temp_MoJingSuitSource.Icon = (System.String)(rstring());
                // The text list is the last field of a suit record and is always created, even
                // when empty.
                _temp_MoJingSuitSource.TextList=new List<TagText>();
                int _listTextListLength = rint();
                for (int _writeClassIndex2 = 0; _writeClassIndex2 < _listTextListLength; _writeClassIndex2++)
                {
                    TagText _temp_TagText=new TagText();
                    _temp_TagText.Tag = (System.String)(rstring());
                    _temp_TagText.Text = (System.String)(rstring());
                    _temp_MoJingSuitSource.TextList.Add(_temp_TagText);
                }
                _source=_temp_MoJingSuitSource;
                sourcelist.Add(_source);
            }
            return sourcelist;
        }
        /// <summary>
        /// Writes MoJing suits in the layout LoadSource_MoJingSuitSource reads. A suit with one
        /// config and one text entry produces v, id, name, 1, type, value, percent, rank, ability,
        /// icon, 1, tag, text. Every config entry writes exactly five values, so the loader's
        /// per-entry reads stay aligned.
        /// </summary>
        public byte[] SaveSource_MoJingSuitSource(List<MoJingSuitSource> sourcelist)
        {
            Reset();
            buff = new byte[12582912];
            int _listLength = sourcelist.Count;
            write(_listLength);
            for (int i = 0; i < _listLength; i++)
            {
                MoJingSuitSource _source = sourcelist[i] ;
                write((Int32) _source.SourceVersion);
                write((Int32) _source.MoJingSuitID);
                write((String) _source.Name);
                // A null ConfigList writes count zero, which loads back as an empty list.
                if (_source.ConfigList == null)
                    write((Int32)0);
                else
                {
                    int _listConfigListLength = _source.ConfigList.Count;
                    write( _source.ConfigList.Count);
                    for (int j = 0; j < _listConfigListLength; j++)
                    {
                        MoJingSuitConfig _inside = _source.ConfigList[j] ;
                        // The AttributeType is stored as Int32, then the two Double values, then
                        // Rank and AbilityID as Int32.
                        write((Int32) _inside.Type);
                        write((Double) _inside.Value);
                        write((Double) _inside.PercentageValue);
                        write((Int32) _inside.Rank);
                        write((Int32) _inside.AbilityID);
                    }
                }
                // Icon is written only after the config entries, the position the loader reads it
                // from.
                write((String) _source.Icon);
                // The text list ends the suit record; a null value again becomes a zero count.
                if (_source.TextList == null)
                    write((Int32)0);
                else
                {
                    int _listTextListLength = _source.TextList.Count;
                    write( _source.TextList.Count);
                    for (int j1 = 0; j1 < _listTextListLength; j1++)
                    {
                        TagText _inside1 = _source.TextList[j1] ;
                        write((String) _inside1.Tag);
                        write((String) _inside1.Text);
                    }
                }
            }
            // The result holds just the bytes written for all suits.
            byte[] buff_out = new byte[pos];
            Buffer.BlockCopy(buff, 0, buff_out, 0, pos);
            return buff_out;
        }
        /// <summary>
        /// Reads notice records: SourceVersion, NoticeID, Name, a counted Tag/Text list, ImgPath,
        /// StartTimeStr and EndTimeStr, a counted Redirection list, a NoticeType integer, and a
        /// counted NoticeHideEvent list. The two time strings are stored and returned as text;
        /// nothing here parses or checks them.
        /// </summary>
        public List<NoticeSource> LoadSource_NoticeSource(byte[] buf)
        {
            Reset();
            buff=buf;
            pos=0;
            List<NoticeSource> sourcelist = new List<NoticeSource>();
            int _listLength = rint();
            for (int _writeClassIndex = 0; _writeClassIndex < _listLength; _writeClassIndex++)
            {
                NoticeSource _source = null;
                NoticeSource _temp_NoticeSource=new NoticeSource();
                _temp_NoticeSource.SourceVersion = (System.Int32)(rint());
                _temp_NoticeSource.NoticeID = (System.Int32)(rint());
                _temp_NoticeSource.Name = (System.String)(rstring());
                // The text list is always created, so loaded notices never hold a null TextList.
                _temp_NoticeSource.TextList=new List<TagText>();
                int _listTextListLength = rint();
                for (int _writeClassIndex1 = 0; _writeClassIndex1 < _listTextListLength; _writeClassIndex1++)
                {
                    TagText _temp_TagText=new TagText();
                    _temp_TagText.Tag = (System.String)(rstring());
                    _temp_TagText.Text = (System.String)(rstring());
                    _temp_NoticeSource.TextList.Add(_temp_TagText);
                }
                // These three strings follow the text list, so their position depends on how many
                // Tag/Text pairs came before them.
                _temp_NoticeSource.ImgPath = (System.String)(rstring());
                // StartTimeStr and EndTimeStr are kept exactly as read, with no parsing into a
                // date or time value.
                _temp_NoticeSource.StartTimeStr = (System.String)(rstring());
                _temp_NoticeSource.EndTimeStr = (System.String)(rstring());
                // Each Redirection is a RedirectionType integer followed by a string ID.
                _temp_NoticeSource.RedirectionList=new List<Redirection>();
                int _listRedirectionListLength = rint();
                for (int _writeClassIndex2 = 0; _writeClassIndex2 < _listRedirectionListLength; _writeClassIndex2++)
                {
                    Redirection _temp_Redirection=new Redirection();
                    // The type integer is cast to RedirectionType without checking that it is
                    // defined.
                    _temp_Redirection.Type = (RedirectionType)(rint());
                    _temp_Redirection.ID = (System.String)(rstring());
                    _temp_NoticeSource.RedirectionList.Add(_temp_Redirection);
                }
                // Type comes after the redirection list and before the hide-event list, so both
                // list counts around it must be honoured exactly.
                _temp_NoticeSource.Type = (NoticeType)(rint());
                // Hide events are the final field of a notice; each is a NoticeHideType integer
                // and an integer Value.
                _temp_NoticeSource.HideEventList=new List<NoticeHideEvent>();
                int _listHideEventListLength = rint();
                for (int _writeClassIndex3 = 0; _writeClassIndex3 < _listHideEventListLength; _writeClassIndex3++)
                {
                    NoticeHideEvent _temp_NoticeHideEvent=new NoticeHideEvent();
                    _temp_NoticeHideEvent.Type = (NoticeHideType)(rint());
                    _temp_NoticeHideEvent.Value = (System.Int32)(rint());
                    _temp_NoticeSource.HideEventList.Add(_temp_NoticeHideEvent);
                }
                _source=_temp_NoticeSource;
                sourcelist.Add(_source);
            }
            return sourcelist;
        }
        /// <summary>
        /// Writes notices in the order LoadSource_NoticeSource reads them. A notice with one text
        /// entry, no redirections and one hide event produces v, id, name, 1, tag, text, img,
        /// start, end, 0, type, 1, hideType, hideValue. The time strings are written exactly as
        /// held in StartTimeStr and EndTimeStr.
        /// </summary>
        public byte[] SaveSource_NoticeSource(List<NoticeSource> sourcelist)
        {
            Reset();
            buff = new byte[12582912];
            int _listLength = sourcelist.Count;
            write(_listLength);
            for (int i = 0; i < _listLength; i++)
            {
                NoticeSource _source = sourcelist[i] ;
                write((Int32) _source.SourceVersion);
                write((Int32) _source.NoticeID);
                write((String) _source.Name);
                if (_source.TextList == null)
                    write((Int32)0);
                else
                {
                    int _listTextListLength = _source.TextList.Count;
                    write( _source.TextList.Count);
                    for (int j = 0; j < _listTextListLength; j++)
                    {
                        TagText _inside = _source.TextList[j] ;
                        write((String) _inside.Tag);
                        write((String) _inside.Text);
                    }
                }
                // ImgPath and the two time strings go out as three consecutive strings right after
                // the text entries.
                write((String) _source.ImgPath);
                write((String) _source.StartTimeStr);
                write((String) _source.EndTimeStr);
                // A null RedirectionList writes count zero so that Type still follows where the
                // loader expects it.
                if (_source.RedirectionList == null)
                    write((Int32)0);
                else
                {
                    int _listRedirectionListLength = _source.RedirectionList.Count;
                    write( _source.RedirectionList.Count);
                    for (int j1 = 0; j1 < _listRedirectionListLength; j1++)
                    {
                        Redirection _inside1 = _source.RedirectionList[j1] ;
                        // Each redirection is its Type as Int32 followed by its string ID.
                        write((Int32) _inside1.Type);
                        write((String) _inside1.ID);
                    }
                }
                // The notice Type is written between the redirection and hide-event lists,
                // matching the read order.
                write((Int32) _source.Type);
                // The hide-event list is last in the record; a null value becomes count zero and
                // loads back as an empty list.
                if (_source.HideEventList == null)
                    write((Int32)0);
                else
                {
                    int _listHideEventListLength = _source.HideEventList.Count;
                    write( _source.HideEventList.Count);
                    for (int j2 = 0; j2 < _listHideEventListLength; j2++)
                    {
                        NoticeHideEvent _inside2 = _source.HideEventList[j2] ;
                        write((Int32) _inside2.Type);
                        write((Int32) _inside2.Value);
                    }
                }
            }
            // pos marks the end of the last notice, and only that prefix of the scratch buffer is
            // copied out.
            byte[] buff_out = new byte[pos];
            Buffer.BlockCopy(buff, 0, buff_out, 0, pos);
            return buff_out;
        }
    }
}

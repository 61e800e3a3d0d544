/*
 * Writes debug message payloads to the log: either one integer, or a hero's ID followed by one
 * line per attribute showing its type name and computed value.
 */
using Destiny.Framework;
using Destiny.Game;
using System;
using System.CodeDom;
using System.Collections.Generic;

public static class DEBUGDispatcher
{
    public static void DEBUG(Message msg)
    {
        var tempInt = CollectionHelper.Get(msg.Int, 0);
        Logger.Log(tempInt);
    }

    public static void CheckHeroAttriute(Message msg)
    {
        var hero = SerializationHelper.Deserialize<Hero>(CollectionHelper.Get(msg.Obj, 0));
        // Object slot 0 carries the hero and slot 1 carries its attribute list.
        var values = SerializationHelper.Deserialize<List<AttributeValue>>(CollectionHelper.Get(msg.Obj, 1));
        Logger.Log(hero.HeroID);
        foreach (var attr in values)
        {
            Logger.Log(string.Format("{0}:{1}", UnityHelper.EnumToString(attr.Type), AttributeHelper.Calculate2(attr, 0)));
        }
    }
}

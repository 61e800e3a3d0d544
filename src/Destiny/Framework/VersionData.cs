/*
 * Holds a version string, a base URL and a list of key/value info pairs. Clone copies them into a
 * new object with new pair objects, so later edits to the copy's list or pairs leave the original
 * unchanged.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Destiny.Framework
{
    [ProtoContract]
    public class VersionData
    {
        public VersionData()
        {
            InfoList = new List<KeyValueString>();
        }

        [ProtoMember(1)]
        public string Version { get; set; }

        [ProtoMember(2)]
        public List<KeyValueString> InfoList { get; set; }

        [ProtoMember(3)]
        public string BaseUrl { get; set; }

        public VersionData Clone()
        {
            VersionData version = new VersionData() { Version = this.Version, BaseUrl = this.BaseUrl };
            foreach (KeyValueString info in InfoList)
            {
                // Each pair is rebuilt through the KeyValueString constructor, which calls
                // ToString on Value.
                version.InfoList.Add(new KeyValueString(info.Key, info.Value));
            }
            return version;
        }
    }
}

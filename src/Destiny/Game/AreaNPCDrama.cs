using System.Text;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class AreaNPCDrama : ISourceEntity
    {
        [ProtoMember(1)]
        public int PlayOrder { get; set; }

        [ProtoMember(2)]
        public AreaDramaType DramaType { get; set; }

        [ProtoMember(3)]
        public string Param1 { get; set; }

        [ProtoMember(4)]
        public string Param2 { get; set; }

        [ProtoMember(5)]
        public string Param3 { get; set; }

        /// <summary>
        /// Text form "PlayOrder^DramaType^Param1^Param2^Param3" with DramaType as its number; a
        /// parameter holding "^" will not read back as written.
        /// </summary>
        public string Serialize()
        {
            var sb = new StringBuilder();
            sb.Append(PlayOrder).Append("^");
            sb.Append((int)DramaType).Append("^");
            sb.Append(Param1).Append("^");
            sb.Append(Param2).Append("^");
            // A null Param appends nothing, so it reads back as "" rather than null.
            sb.Append(Param3);
            return sb.ToString();
        }

        public void Deserialize(string data)
        {
            var paras = data.SplitTrim("^");
            PlayOrder = LinqHelper.GetInt(paras, 0);
            // The cast does not check the number, so an unknown value becomes an undefined
            // AreaDramaType without error.
            DramaType = (AreaDramaType)LinqHelper.GetInt(paras, 1);
            // Params missing from a shorter string fall back to "".
            Param1 = LinqHelper.GetString(paras, 2, "");
            Param2 = LinqHelper.GetString(paras, 3, "");
            Param3 = LinqHelper.GetString(paras, 4, "");
        }
    }
}

using System;
using System.Collections.Generic;
using System.Text;

namespace BnFilter.Morpho
{
    /// <summary>
    /// A named collection of hit-and-miss elements for a series. Text format: "Name#Type#strel#..."
    /// with each element as Strel.ToString(true); the multi-line form puts each '#' part on new
    /// lines, and Parse reads both.
    /// </summary>
    public class StrelColl
    {
        string          _name = "";
        StrelCollType   _type = StrelCollType.Thinning;
        List<Strel>     _strels = new List<Strel>();

        public string Name              { get { return _name; } set { _name = value; } }
        public StrelCollType Type       { get { return _type; } set { _type = value; } }
        public List<Strel> Strels       { get { return _strels; } }

        /// <summary>
        /// The name, which is what lists show.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }

        public string ToString(bool oneline)
        {
            StringBuilder sb = new StringBuilder();
            string sep = oneline ? "#" : "\r\n#";

            sb.Append(_name); sb.Append(sep);
            sb.Append(_type.ToString());
            foreach (Strel strel in _strels)
            {
                sb.Append(sep); sb.Append(strel.ToString(oneline));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns null for bad text: an unknown type, no element, or an element that does not
        /// parse or is not a hit-and-miss element.
        /// </summary>
        public static StrelColl Parse(string s)
        {
            string[] split = s.Split('#');
            if (split.Length < 3) return null;

            StrelColl coll = new StrelColl();
            coll._name = split[0].Trim();
            coll._type = StrelCollType.Parse(split[1]);
            if (!coll._type.IsValid) return null;

            for (int i = 2; i < split.Length; i++)
            {
                Strel strel = Strel.Parse(split[i]);
                if (strel == null || !strel.HitAndMiss) return null;
                coll._strels.Add(strel);
            }

            return coll;
        }
    }
}

/*
 * Result of a hint request: a success flag, the revealed hint, the target show grid ID and the
 * resulting show grids.
 */
using System.Collections.Generic;

namespace BrivaRix.CallaVik.WordBound
{
    public class GameHintData
    {
        public bool IsSuc { get; set; }
        public HintData TipDic { get; set; }
        public int ShowGridID { get; set; }
        public List<GameGridShowData> GameShowDatas { get; set; }
    }
}

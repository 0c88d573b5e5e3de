/*
 * Result of submitting keys: the word state, the record, letter pool and show grid lists, and
 * copies of the grids taken before they reset.
 */
using System.Collections.Generic;

namespace BrivaRix.CallaVik.WordBound
{
    public class UseKeyData 
    {
        public WordState WordState { get; set; }
        public List<GameRecordData> RecordDatas { set; get; }
        public List<GameGridInputData> GameInputDatas { get; set; }
        public List<GameGridShowData> GameShowDatas { get; set; }
        public List<GameGridShowData> GameLastShowDatas { get; set; }
    }
}

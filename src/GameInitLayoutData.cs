/*
 * Starting board handed to the view: the shown record rows, the letter pool, the answer slots, and
 * the word and record lengths that size them.
 */
using System.Collections.Generic;

namespace BrivaRix.CallaVik.WordBound
{
    public class GameInitLayoutData
    {
        public List<GameRecordData> GameRecordDatas { get; set; }
        public List<GameGridInputData> GameInputDatas { get; set; }
        public List<GameGridShowData> GameShowDatas { get; set; }
        public int WordLegth { get; set; }
        public int RecordLegth { get; set; }
    }
}

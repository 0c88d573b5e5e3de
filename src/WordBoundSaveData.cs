/*
 * Snapshot that PlayController writes to JSON and reads back: the level config used for matching,
 * the board lists and a play time.
 */
using System.Collections.Generic;

namespace BrivaRix.CallaVik.WordBound
{
    public class WordBoundSaveData
    {
        public LevelConfigData ConfigData { get; set; }
        public List<GameGridShowData> ShowDatas { get; set; }
        public List<GameRecordData> RecordDatas { get; set; }
        public List<GameGridInputData> InputDatas { get; set; }
        public float PlayTime { get; set; }
    }
}

/*
 * Result of a shuffle: the reordered letter pool and a success flag.
 */
using System.Collections.Generic;

namespace BrivaRix.CallaVik.WordBound
{
    public class ShuffleData 
    {
        public List<GameGridInputData> GameInputDatas { get; set; }
        public bool IsSuc { get; set; }
    }
}

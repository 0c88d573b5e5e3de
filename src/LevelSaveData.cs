/*
 * Serializable progress entry holding a level ID, play time and save string.
 */
using System;

namespace BrivaRix.CallaVik.WordBound
{
    [Serializable]
    public class LevelSaveData
    {
        public float PlayTime;
        public string PlaySave;
        public int LevelID;
    }
}

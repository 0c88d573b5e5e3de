/*
 * Groups two level save entries, current and max, with a guide save string.
 */
namespace BrivaRix.CallaVik.WordBound
{
    public class SaveData
    {
        public LevelSaveData LevelCurSaveData;
        public LevelSaveData LevelMaxSaveData;
        public string GuideSaveData;
    }
}

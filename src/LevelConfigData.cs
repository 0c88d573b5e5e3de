/*
 * One level's configuration record, marked Serializable, with every field except LevelID kept as a
 * string.
 */
namespace BrivaRix.CallaVik.WordBound
{
    using System;

    [Serializable]
	public class LevelConfigData
	{
		public LevelConfigData()
		{
		}

		public int LevelID { get; set; }
		public string Word { get; set; }
		public string ExtraLetter { get; set; }
		public string LockState { get; set; }
		public string ExtraWord { get; set; }
		public string ThemeID { get; set; }
		public string ThemeName { get; set; }
		public string Coca { get; set; }
	}
}

/*
 * Runtime data for one level: the answer letters, the candidate input letters, the record length,
 * theme and tips, and an optional extra-word dictionary that GuessWordController uses instead of
 * the shared library.
 */
namespace BrivaRix.CallaVik.WordBound
{
	using System.Collections.Generic;

	public class LevelData
	{
		public LevelData()
		{
		}

		public int LevelID { get; set; }
		public List<GameCharData> CurrentWordData { get; set; }

		public List<GameCharData> InputWordDatas { get; set; }

		public int Length { get; set; }
		public int RecordLength { get; set; }
		public string ThemeType { get; set; }
		public string ThemeName { get; set; }
		public string Coca { get;set;}

		public List<int> TipsID { get; set; }

		public Dictionary<string, int> ExtraDic { get; set; }
	}
}

/*
 * Holds a list of guess records, one GameRecordData each.
 */
namespace BrivaRix.CallaVik.WordBound
{
	using System.Collections.Generic;

	public class GameRecordGridsData : IMyCloneable<GameRecordGridsData>
	{
		public GameRecordGridsData()
		{
		}

		public List<GameRecordData> RecordData { get; set; }
	}
}

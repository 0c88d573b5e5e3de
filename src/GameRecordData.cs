/*
 * The graded letters of one guess, together with a WordState for the whole word.
 */
namespace BrivaRix.CallaVik.WordBound
{
	using System.Collections.Generic;

	public class GameRecordData : IMyCloneable<GameRecordData>
	{
		public GameRecordData()
		{
		}

		public List<GameGridRecordData> RecordDatas { get; set; }

		public WordState WordState { get; set; }
	}
}

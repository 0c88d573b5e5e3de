/*
 * One graded letter of a guess, with its grid ID and its RecordState (Correct, WrongSeat or
 * NoUse).
 */
namespace BrivaRix.CallaVik.WordBound
{

	public class GameGridRecordData : IMyCloneable<GameGridRecordData>
	{
		public GameGridRecordData()
		{
		}

		public int RecordGridID { get; set; }
		public GameCharData GameCharData { get; set; }

		public RecordState GirdState { get; set; }
	}
}

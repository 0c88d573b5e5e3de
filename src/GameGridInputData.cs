/*
 * An input tile with its grid ID, its letter, and an InputState that CheckController sets after
 * extra-word guesses.
 */
namespace BrivaRix.CallaVik.WordBound
{

	public class GameGridInputData : IMyCloneable<GameGridInputData>
	{
		public int InputGridID;
		public GameGridInputData()
		{
		}

		public GameCharData GameCharData { get; set; }

		public InputState State { get; set; }
	}
}

/*
 * One letter tile: an ID that CheckController looks tiles up by, a numeric letter code, and the
 * char.
 */
namespace BrivaRix.CallaVik.WordBound
{

	public class GameCharData
	{
		public GameCharData()
		{
		}

		public int ID { get; set; }
		public int LetterID { get; set; }
		public char Letter { get; set; }
	}
}

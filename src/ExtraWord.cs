/*
 * A word paired with an integer input time.
 */
namespace BrivaRix.CallaVik.WordBound
{

	public class ExtraWord
	{
		public ExtraWord()
		{
		}

		public string Word { get; set; }

		public int WordInputTime { get; set; }

	}
}

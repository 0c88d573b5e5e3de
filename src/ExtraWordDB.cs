/*
 * A stored word row with an ID, its text and a Coca value.
 */
namespace BrivaRix.CallaVik.WordBound
{
	public class ExtraWordDB
	{
		public ExtraWordDB()
		{
		}

		public int ID { get; set; }

		public string Word { get; set; }

		public int Coca { get; set; }
	}
}

/*
 * Hint state for one letter: its tile, its hint index, whether it is hinted or default-hinted, and
 * a show-grid index.
 */
namespace BrivaRix.CallaVik.WordBound
{

	public class HintData
	{
		public HintData()
		{
		}

		public GameCharData CharData { get; set; }

		public int HintIndex { get; set; }

		public bool IsHint { get; set; }
		public bool IsDefaultHint { get; set; }

		public int ShowIndexID { get; set; }
	}
}

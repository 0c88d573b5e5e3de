/*
 * One displayed grid cell, holding its ID, its letter, its hint data and its ShowState.
 */
namespace BrivaRix.CallaVik.WordBound
{

	public class GameGridShowData : IMyCloneable<GameGridShowData>
	{
		public GameGridShowData()
		{
		}

		public int ShowGridID { get; set; }
		public GameCharData GameCharData { get; set; }

		public HintData HintData { get; set; }

		public ShowState State { get; set; }
	}
}

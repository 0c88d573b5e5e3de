/*
 * Holds the list of input tiles for one grid.
 */
namespace BrivaRix.CallaVik.WordBound
{
	using System.Collections.Generic;

	public class GameInputGridsData : IMyCloneable<GameInputGridsData>
	{
		public GameInputGridsData()
		{
		}

		public List<GameGridInputData> InputsDatas { get; set; }
	}
}

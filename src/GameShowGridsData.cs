/*
 * Holds the list of displayed grid cells.
 */
namespace BrivaRix.CallaVik.WordBound
{
	using System.Collections.Generic;

	public class GameShowGridsData : IMyCloneable<GameShowGridsData>
	{
		public GameShowGridsData()
		{
		}

		public List<GameGridShowData> ShowDatas { get; set; }
	}
}

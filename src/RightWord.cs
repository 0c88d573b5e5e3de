/*
 * Holds the letter tiles that make up one correct word.
 */
namespace BrivaRix.CallaVik.WordBound
{
	using System.Collections.Generic;

	public class RightWord
	{
		public RightWord()
		{
		}

		public List<GameCharData> CharDatas { get; set; }

	}
}

/*
 * Wraps a list of ExtraWord entries.
 */
namespace BrivaRix.CallaVik.WordBound
{
	using System.Collections.Generic;

	public class ExtraWordData
	{
		public ExtraWordData()
		{
		}

		public List<ExtraWord> ExtraWordDatas { get; set; }
	}
}

/*
 * Keeps newest-first guess records, capped at the value given to SetRecordLength. Record inserts
 * at the front and trims the oldest, so with length 0 nothing is kept.
 */
namespace BrivaRix.CallaVik.WordBound
{
	using System.Collections.Generic;

	public class RecordController
	{
		int length;

		List<GameRecordData> recordLs = new List<GameRecordData>();

		public RecordController()
		{
		}

		public void SetRecordLength(int length) {
			this.length = length;
		}

		public void Record(GameRecordData record)
		{
			recordLs.Insert(0, record);

			while(true) {
				if (recordLs.Count > this.length)
					recordLs.RemoveAt(recordLs.Count - 1);
				else break;
			}
		}

		public List<GameRecordData> GetRocord() {
			return recordLs;
		}
	}
}

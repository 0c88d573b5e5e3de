/*
 * Converts between characters and numeric letter codes and builds grid IDs. Input, show and record
 * grids get IDs offset by 10000, 20000 and 30000, which keeps the three kinds apart while an index
 * stays below 10000.
 */
namespace BrivaRix.CallaVik.WordBound {
	using System;
    using System.Text;

    public static class GameUtil
    {
        public const int INPUT_START_ID = 10000;
        public const int SHOW_START_ID = INPUT_START_ID * 2;
        public const int RECORD_START_ID = INPUT_START_ID * 3;

        public const int RECORD_ERROR_ID = -100;
        public const int RECORD_MAX_ID = Int32.MaxValue;
        public static char GetChar(int id)
        {
            // The id must fit in a byte, or Convert.ToByte throws; it is read as one ASCII
            // character and upper-cased, so 97 and 65 both give 'A'.
            return Encoding.ASCII.GetString(new byte[] { Convert.ToByte(id) }, 0, 1)[0].ToString().ToUpper()[0];
        }

        public static int GetLetterID(char c)
        {
            // Upper-cases first and returns only the first byte of the Encoding.Default bytes, so
            // 'a' and 'A' share a code.
            byte[] array = Encoding.Default.GetBytes(c.ToString().ToUpper());

            return Convert.ToInt32(array[0]);
        }

        public static int GetWordGridID(int wordID, char c)
        {
            byte[] array = Encoding.Default.GetBytes(c.ToString().ToUpper());

            return Convert.ToInt32(array[0]);
        }

        public static int GetInputGridID(int indexID)
        {
            // For example, index 3 gives 10003.
            int id = indexID + INPUT_START_ID;

            return id;
        }

        public static int GetShowGridID(int indexID)
        {
            int id = indexID + SHOW_START_ID;

            return id;
        }

        public static int GetRecordGridID(int indexID)
        {
            int id = indexID + RECORD_START_ID;

            if (id >= RECORD_MAX_ID)
                id = id % (RECORD_MAX_ID - INPUT_START_ID - SHOW_START_ID) + RECORD_START_ID;

            return id;
        }

        public static int START_INDEX = 10000;
        public static int GetID(int letterID)
        {
            return letterID + START_INDEX;
        }
    }
}

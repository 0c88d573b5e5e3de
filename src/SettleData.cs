/*
 * End-of-level summary holding the word, the play time and a list of extra word paths.
 */
using System.Collections.Generic;

namespace BrivaRix.CallaVik.WordBound
{
    public class SettleData
    {
        public string Word { get; set; }
        public float PlayTime { get; set; }
        public List<string> ExtraWordPath { get; set; }
    }
}

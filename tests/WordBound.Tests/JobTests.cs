/*
 * Runs the player-facing jobs end to end through the PlayControllerSDK singleton on the shipped
 * config. Levels 1, 2 and 3 have the answers CAT, HOUSE and PLANT, and some tests also use a
 * LevelConfigData built by the caller. Open, Keys and Letters are shared with RuleTests. Open
 * turns a level ID and optional save text into a controller, Keys turns a word into key IDs for
 * TryKey, and Letters turns the resulting views back into strings for asserts.
 */
using System.Collections.Generic;
using System.Linq;
using BrivaRix.CallaVik.WordBound;
using Xunit;

// PlayControllerSDK and WordBoundConfigMgr are shared singletons.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WordBound.Tests
{
    /// <summary>
    /// One test a job, through PlayControllerSDK on the shipped config as the game's screen calls it.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Calls Init before every open, so each test needs no other setup; a null save goes
        /// through the same two-argument overload.
        /// </summary>
        internal static PlayController Open(int levelID, string save = null)
        {
            PlayControllerSDK.Instance.Init();
            return PlayControllerSDK.Instance.GetPlayController(levelID, save);
        }

        /// <summary>
        /// The ID of the key that carries each letter, as the screen reads them off the keys.
        /// </summary>
        internal static List<int> Keys(PlayController play, string word)
        {
            List<int> keys = new List<int>();
            for (int i = 0; i < word.Length; i++)
            {
                // Takes the first key carrying each letter; a letter that no key carries makes
                // Find return null, so the ID lookup throws and fails the test.
                keys.Add(play.GameInputGridsData.InputsDatas.Find(k => k.GameCharData.Letter == word[i]).GameCharData.ID);
            }
            return keys;
        }

        internal static string Letters(IEnumerable<GameCharData> chars)
        {
            // Joins letters in order; for example, level 2's keys give "MTHOUSE".
            return string.Concat(chars.Select(c => c.Letter));
        }

        [Fact]
        public void LoadOpensLevelWithSlotsKeysAndPresetHints()
        {
            PlayController play = Open(2);

            // Level 2 answers HOUSE, so the presets at slots 0 and 3 stand for H and S, and slot 3
            // is checked for S.
            Assert.Equal(5, play.WordLength);
            Assert.Equal("Home", play.ConfigData.ThemeName);
            Assert.Equal("MTHOUSE", Letters(play.GameInputGridsData.InputsDatas.Select(k => k.GameCharData)));
            List<GameGridShowData> slots = play.GameShowGridsData.ShowDatas;
            Assert.Equal(new[] { true, false, false, true, false }, slots.Select(s => s.HintData != null && s.HintData.IsDefaultHint));
            Assert.Equal('S', slots[3].HintData.CharData.Letter);

            // A config the caller holds, with empty pieces in its lists: no bonus words of its own,
            // so the word library scores BAT.
            LevelConfigData config = new LevelConfigData { LevelID = 51, Word = "CAT", ExtraLetter = "B||R|", LockState = "0|", ExtraWord = "" };
            play = PlayControllerSDK.Instance.GetPlayController(config);
            // The extra letters B and R come before the word's C, A and T, and the empty pieces
            // between the bars add no key; LockState "0|" presets slot 0 alone.
            Assert.Equal("BRCAT", Letters(play.GameInputGridsData.InputsDatas.Select(k => k.GameCharData)));
            Assert.True(play.GameShowGridsData.ShowDatas[0].HintData.IsDefaultHint);
            Assert.Equal(WordState.Extra, play.TryKey(Keys(play, "BAT")));
        }

        [Fact]
        public void GuessShowsPartialInputAndRecordsFullGuessesNewestFirst()
        {
            PlayController play = Open(1);

            // CT against CAT is too short, so the slots show C as the current entry, T as wrong at
            // slot 1, and slot 2 as not yet typed.
            Assert.Equal(WordState.TooShort, play.TryKey(Keys(play, "CT")));
            Assert.Equal(new[] { ShowState.Cur, ShowState.Wrong, ShowState.PlayerNotInput }, play.GameShowGridsData.ShowDatas.Select(s => s.State));
            Assert.Equal(WordState.Toolong, play.TryKey(Keys(play, "BRAT")));
            // Neither the too-short nor the too-long guess is recorded.
            Assert.Empty(play.GameRecordData.RecordData);

            Assert.Equal(WordState.Wrong, play.TryKey(Keys(play, "TAB")));
            // GetLastShowData holds the wrong guess TAB, while BAT, a bonus word, scores Extra.
            Assert.Equal("TAB", Letters(play.GetLastShowData.Select(s => s.GameCharData)));
            Assert.Equal(WordState.Extra, play.TryKey(Keys(play, "BAT")));

            List<GameRecordData> records = play.GameRecordData.RecordData;
            Assert.Equal("BAT", Letters(records[0].RecordDatas.Select(r => r.GameCharData)));
            // Records run newest first, so index 1 is TAB scored against CAT: T appears in CAT at
            // another slot (WrongSeat), A matches slot 1 (Correct), and B is not in the word
            // (NoUse).
            Assert.Equal(new[] { RecordState.WrongSeat, RecordState.Correct, RecordState.NoUse }, records[1].RecordDatas.Select(r => r.GirdState));
            // The first bonus record's grid IDs start at 30000, one per letter; RuleTests shows
            // the next bonus record continuing at 30003.
            Assert.Equal(new[] { 30000, 30001, 30002 }, records[0].RecordDatas.Select(r => r.RecordGridID));
            // Keys B, R, C, A, T: the bonus word marks B unused, A and T used.
            Assert.Equal(new[] { InputState.NotUse, InputState.None, InputState.None, InputState.Use, InputState.Use }, play.GameInputGridsData.InputsDatas.Select(k => k.State));
            // A bonus word does not finish the level.
            Assert.False(play.IsFinishGame());

            Assert.Equal(WordState.Correct, play.TryKey(Keys(play, "CAT")));
            Assert.True(play.IsFinishGame());
            // Solving the answer makes both IsFinishGame and IsEndGame true.
            Assert.True(play.IsEndGame());
        }

        [Fact]
        public void HintRevealsNextSlotThatIsNeitherRevealedNorPreset()
        {
            PlayController play = Open(3);

            // On PLANT, three hints reveal slots 0, 1 and 3; slot 2 is a preset, so it is skipped,
            // and slot 3 shows N.
            play.Hint();
            play.Hint();
            play.Hint();

            List<GameGridShowData> slots = play.GameShowGridsData.ShowDatas;
            Assert.Equal(new[] { true, true, false, true, false }, slots.Select(s => s.HintData != null && s.HintData.IsHint && !s.HintData.IsDefaultHint));
            Assert.Equal('N', slots[3].HintData.CharData.Letter);
            // The HintData list marks slots 0 to 3 as hinted, the preset slot 2 included, and
            // leaves only slot 4 unhinted.
            Assert.Equal(new[] { true, true, true, true, false }, play.HintData.Select(h => h.IsHint));
        }

        [Fact]
        public void ShuffleMovesEveryKey()
        {
            PlayController play = Open(2);
            List<int> before = play.GameInputGridsData.InputsDatas.Select(k => k.GameCharData.ID).ToList();

            play.Shuffle();

            List<int> after = play.GameInputGridsData.InputsDatas.Select(k => k.GameCharData.ID).ToList();
            // Sorted IDs match, so Shuffle keeps the same keys, and the loop below requires every
            // one of the seven keys to change position.
            Assert.Equal(before.OrderBy(id => id), after.OrderBy(id => id));
            for (int i = 0; i < before.Count; i++)
            {
                Assert.NotEqual(before[i], after[i]);
            }
        }

        [Fact]
        public void SaveResumesSlotsHintsRecordsAndKeys()
        {
            PlayController play = Open(1);
            play.TryKey(Keys(play, "BAT"));
            // The saved state covers a bonus record, a hint and a shuffled key order.
            play.Hint();
            play.Shuffle();

            PlayController resumed = Open(1, play.GetSaveData());

            Assert.Equal("BAT", Letters(resumed.GameRecordData.RecordData[0].RecordDatas.Select(r => r.GameCharData)));
            Assert.True(resumed.GameShowGridsData.ShowDatas[0].HintData.IsHint);
            // The resumed level can still be solved after restoring.
            Assert.Equal(WordState.Correct, resumed.TryKey(Keys(resumed, "CAT")));
            Assert.True(resumed.IsFinishGame());
            // The restored key order and marks outlast the next guess.
            Assert.Equal(play.GameInputGridsData.InputsDatas.Select(k => k.GameCharData.ID), resumed.GameInputGridsData.InputsDatas.Select(k => k.GameCharData.ID));
            Assert.Equal(play.GameInputGridsData.InputsDatas.Select(k => k.State), resumed.GameInputGridsData.InputsDatas.Select(k => k.State));
        }

        [Fact]
        public void ExtraWordDatasCountsBonusWordsAndTheAnswer()
        {
            PlayController play = Open(1);
            // BAT counts twice; TAB is not in the list, so it has no entry; CAT is tallied once,
            // after the bonus words RAT, ACT and ARC, which stay at 0.
            play.TryKey(Keys(play, "BAT"));
            play.TryKey(Keys(play, "BAT"));
            play.TryKey(Keys(play, "TAB"));
            play.TryKey(Keys(play, "CAT"));

            Dictionary<string, int> tally = play.ExtraWordDatas.ToDictionary(e => e.Word, e => e.WordInputTime);
            Assert.Equal(new Dictionary<string, int> { { "BAT", 2 }, { "RAT", 0 }, { "ACT", 0 }, { "ARC", 0 }, { "CAT", 1 } }, tally);
        }

        [Fact]
        public void RightWordSpellsTheAnswer()
        {
            PlayController play = Open(2);

            // RightWord's letters in order spell the answer.
            Assert.Equal("HOUSE", Letters(play.RightWord.CharDatas));
        }

        [Fact]
        public void GuessWordControllerScoresACallersLevelAgainstTheWordLibrary()
        {
            // Init loads the word library; this LevelData sets no ExtraDic, so BAT is looked up
            // there.
            PlayControllerSDK.Instance.Init();
            GuessWordController ctrl = new GuessWordController();
            LevelData level = new LevelData();
            level.CurrentWordData = RuleTests.Chars("CAT");
            level.InputWordDatas = RuleTests.Chars("BCAT");
            ctrl.Init(level);

            List<GameGridInputData> keys = ctrl.GetInputLs();
            WordState state = WordState.Wrong;
            // From the keys B, C, A, T, indexes 0, 2 and 3 spell BAT; the callback stores the
            // state it is given.
            ctrl.UseKey(new List<GameGridInputData> { keys[0], keys[2], keys[3] }, (s, record, inputs) => state = s);

            Assert.Equal(WordState.Extra, state);
            // GetWord of GetHint spells the answer from the CurrentWordData letters.
            Assert.Equal("CAT", ctrl.GetWord(ctrl.GetHint()));
        }

        [Fact]
        public void RecordControllerKeepsTheNewestRecords()
        {
            RecordController records = new RecordController();
            // A cap of two keeps the two newest records, newest first, and drops the first.
            records.SetRecordLength(2);
            GameRecordData first = new GameRecordData();
            GameRecordData second = new GameRecordData();
            GameRecordData third = new GameRecordData();

            records.Record(first);
            records.Record(second);
            records.Record(third);

            Assert.Equal(new[] { third, second }, records.GetRocord());
        }
    }
}

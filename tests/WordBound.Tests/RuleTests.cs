/*
 * Checks the rules beneath the jobs by driving the controllers directly. CheckController scores
 * guesses against a hand-made answer, keys and bonus dictionary. Other tests cover
 * GuessWordController's choice of bonus list, parsing of a LevelConfigData, record grid IDs, hint
 * order, error paths and loading a config folder. Chars and Check build the inputs that
 * CheckController takes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrivaRix.CallaVik.WordBound;
using Xunit;

namespace WordBound.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        internal static List<GameCharData> Chars(string word)
        {
            List<GameCharData> chars = new List<GameCharData>();
            for (int i = 0; i < word.Length; i++)
            {
                // ID and LetterID get the same value from the letter, so keys with equal letters
                // also share an ID.
                chars.Add(new GameCharData { ID = GameUtil.GetLetterID(word[i]), LetterID = GameUtil.GetLetterID(word[i]), Letter = word[i] });
            }
            return chars;
        }

        static GameRecordData Check(CheckController check, string word, out WordState state)
        {
            List<GameGridInputData> input = new List<GameGridInputData>();
            for (int i = 0; i < word.Length; i++)
            {
                // Takes the first key for each letter, so "AAA" passes the same A key three times.
                input.Add(check.InputDatas.Find(k => k.GameCharData.Letter == word[i]));
            }
            GameRecordData result = null;
            WordState resultState = WordState.TooShort;
            // The out state is whatever the callback set before Check returned, otherwise
            // TooShort.
            check.Check(input, (s, record, inputs) => { resultState = s; result = record; });
            state = resultState;
            return result;
        }

        [Fact]
        public void CheckControllerScoresLettersAndMarksKeysOnlyForBonusWords()
        {
            CheckController check = new CheckController();
            // The bonus words are BAT and CAT, the answer is CAT, and the keys are B, R, C, A, T.
            check.Init(new Dictionary<string, int> { { "BAT", 0 }, { "CAT", 1 } }, Chars("CAT"), Chars("BRCAT"));
            WordState state;

            // Repeats are not counted: every A outside slot 1 is WrongSeat.
            GameRecordData record = Check(check, "AAA", out state);
            Assert.Equal(WordState.Wrong, state);
            Assert.Equal(new[] { RecordState.WrongSeat, RecordState.Correct, RecordState.WrongSeat }, record.RecordDatas.Select(r => r.GirdState));
            // A wrong guess leaves every key unmarked.
            Assert.All(check.InputDatas, k => Assert.Equal(InputState.None, k.State));

            // Checked directly, a two-letter guess against a three-slot answer scores Wrong with
            // null RecordDatas, while PlayController.TryKey reports TooShort.
            Assert.Null(Check(check, "CA", out state).RecordDatas);
            Assert.Equal(WordState.Wrong, state);

            // The answer is also in the bonus list: Correct wins, and its keys are marked.
            Check(check, "CAT", out state);
            Assert.Equal(WordState.Correct, state);
            Check(check, "BAT", out state);
            Assert.Equal(WordState.Extra, state);
            // C stays Use from the CAT guess before; BAT then marks B NotUse and A and T Use, and
            // R, never used, stays None.
            Assert.Equal(new[] { InputState.NotUse, InputState.None, InputState.Use, InputState.Use, InputState.Use }, check.InputDatas.Select(k => k.State));
        }

        [Fact]
        public void GuessWordControllerPrefersTheLevelsOwnBonusWords()
        {
            PlayControllerSDK.Instance.Init();
            GuessWordController ctrl = new GuessWordController();
            LevelData level = new LevelData();
            level.CurrentWordData = Chars("CAT");
            level.InputWordDatas = Chars("BCAT");
            // The level's own bonus list replaces the word library, so BAT, which the library
            // scores as Extra, is Wrong here.
            level.ExtraDic = new Dictionary<string, int> { { "ACT", 0 } };
            ctrl.Init(level);

            List<GameGridInputData> keys = ctrl.GetInputLs();
            WordState state = WordState.Extra;
            ctrl.UseKey(new List<GameGridInputData> { keys[0], keys[2], keys[3] }, (s, record, inputs) => state = s);

            Assert.Equal(WordState.Wrong, state);
        }

        [Fact]
        public void LevelConfigParsesLockStateExtraLettersAndRepeatedBonusWords()
        {
            LevelConfigData config = new LevelConfigData { LevelID = 50, Word = "CAT", ExtraLetter = "a|b", LockState = "0|2", ExtraWord = "BAT|BAT|RAT", ThemeID = "1", ThemeName = "Test", Coca = "1" };
            PlayController play = PlayControllerSDK.Instance.GetPlayController(config);

            // The lower-case extras appear as A and B in the expected keys ABCT; "0|2" presets
            // slots 0 and 2.
            Assert.Equal("ABCT", JobTests.Letters(play.GameInputGridsData.InputsDatas.Select(k => k.GameCharData)));
            Assert.Equal(new[] { true, false, true }, play.GameShowGridsData.ShowDatas.Select(s => s.HintData != null && s.HintData.IsDefaultHint));
            // BAT, listed twice, appears once in the tally list.
            Assert.Equal(new[] { "BAT", "RAT" }, play.ExtraWordDatas.Select(e => e.Word));
            Assert.Equal(WordState.Extra, play.TryKey(JobTests.Keys(play, "BAT")));

            // A LockState of "-1" presets no slot.
            config.LockState = "-1";
            play = PlayControllerSDK.Instance.GetPlayController(config);
            Assert.All(play.GameShowGridsData.ShowDatas, s => Assert.Null(s.HintData));
        }

        [Fact]
        public void OnlyBonusWordRecordsGetRecordGridIDs()
        {
            PlayController play = JobTests.Open(1);
            play.TryKey(JobTests.Keys(play, "BAT"));
            play.TryKey(JobTests.Keys(play, "TAB"));
            play.TryKey(JobTests.Keys(play, "RAT"));

            List<GameRecordData> records = play.GameRecordData.RecordData;
            // BAT's record took 30000 to 30002, so RAT's record continues at 30003; records[1] is
            // TAB, a wrong guess, which gets RECORD_ERROR_ID in every slot.
            Assert.Equal(new[] { 30003, 30004, 30005 }, records[0].RecordDatas.Select(r => r.RecordGridID));
            Assert.All(records[1].RecordDatas, r => Assert.Equal(GameUtil.RECORD_ERROR_ID, r.RecordGridID));
        }

        [Fact]
        public void HintPrefersSlotsThatNoBonusRecordShows()
        {
            PlayController play = JobTests.Open(3);
            // PANTS shows the P of PLANT at slot 0.
            play.TryKey(JobTests.Keys(play, "PANTS"));

            // Slot 0 already shows P through the bonus record, so the hint goes to slot 1.
            play.Hint();

            List<GameGridShowData> slots = play.GameShowGridsData.ShowDatas;
            Assert.Null(slots[0].HintData);
            Assert.True(slots[1].HintData.IsHint);
        }

        [Fact]
        public void UnknownLevelIDThrows()
        {
            PlayControllerSDK.Instance.Init();

            // An unknown level ID surfaces as the dictionary's KeyNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => PlayControllerSDK.Instance.GetPlayController(999));
        }

        [Fact]
        public void SaveForAnotherConfigOrBadTextLeavesAFreshLevel()
        {
            PlayController play = JobTests.Open(1);
            play.TryKey(JobTests.Keys(play, "BAT"));
            string save = play.GetSaveData();

            // A save from level 1 opened as level 2, and text that is not a save, both give a
            // level with no records.
            Assert.Empty(JobTests.Open(2, save).GameRecordData.RecordData);
            Assert.Empty(JobTests.Open(1, "not a save").GameRecordData.RecordData);
        }

        [Fact]
        public void ConfigInitReadsAFoldersLevelsAndUpperCasesWords()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(path);
            // Writes both files the folder overload reads.
            File.WriteAllText(Path.Combine(path, "LevelConfig.json"), "[{\"LevelID\":77,\"Word\":\"DOG\",\"ExtraLetter\":\"G\",\"LockState\":\"-1\",\"ExtraWord\":\"GOD\"}]");
            File.WriteAllText(Path.Combine(path, "ExtraWord.json"), "[{\"ID\":9,\"Word\":\"god\",\"Coca\":1}]");

            // Init adds to the shared dictionaries without clearing them, so level 77 and GOD stay
            // available to tests that run later.
            WordBoundConfigMgr.Instance.Init(path);

            Assert.Equal("DOG", WordBoundConfigMgr.Instance.levelLibrary[77].Word);
            // The lower-case "god" is stored as "GOD" with its ID, 9.
            Assert.Equal(9, WordBoundConfigMgr.Instance.GetWordLibrary()["GOD"]);
            Directory.Delete(path, true);
        }
    }
}

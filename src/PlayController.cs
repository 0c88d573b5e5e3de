/*
 * Runs one word-guessing level. ConvertLevelData turns config strings into LevelData, and
 * LoadLevel builds a GuessWordController and one show grid per answer letter. TryKey submits
 * picked letters, which the controller judges and reports back into a newest-first record list.
 * Show grids hold the current guess and revealed hints; RefreshHintDatas rebuilds the ordered hint
 * list from them and from Extra records, and Hint reveals the next entry. Init must run first; the
 * overload that takes a save loads the level and then replaces the lists with the JSON copy when
 * the saved config strings match.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BrivaRix.CallaVik.WordBound
{
    public class PlayController
    {
        /// <summary>
        /// Judges guesses and owns the answer and the letter pool; a new one is created on every
        /// load.
        /// </summary>
        private IWordBoundPlaySDKController guessWordCtrl;
        /// <summary>
        /// Lazy cache built by ExtraWordDatas; RecordExtraDic also counts how often each Correct or
        /// Extra word was entered.
        /// </summary>
        private List<ExtraWord> extraWordData;
        private LevelData levelData;
        /// <summary>
        /// One grid per answer letter, in answer order, so index i here matches index i of
        /// guessWordCtrl.GetHint().
        /// </summary>
        List<GameGridShowData> showDatas = new List<GameGridShowData>();
        /// <summary>
        /// Judged guesses, newest first because InsertRecord inserts at index 0.
        /// </summary>
        List<GameRecordData> recordDatas = new List<GameRecordData>();
        /// <summary>
        /// Letter pool that keys are looked up in; after a full guess, a shuffle or a layout fetch
        /// it is the list the controller handed back.
        /// </summary>
        List<GameGridInputData> inputDatas = new List<GameGridInputData>();
        /// <summary>
        /// Copies of the show grids taken just before a full-length guess clears them.
        /// </summary>
        List<GameGridShowData> lastShowDatas = new List<GameGridShowData>();
        /// <summary>
        /// Ordered hint list rebuilt by RefreshHintDatas; null until first read or refresh.
        /// </summary>
        private List<HintData> hintDatas;

        /// <summary>
        /// The internal constructor keeps creation inside this assembly, where PlayControllerSDK
        /// builds and initializes instances.
        /// </summary>
        internal PlayController() { }

        public void Hint()
        {
            // Refresh first so the list reflects the current grids and records before an entry is
            // picked.
            RefreshHintDatas();
            for (int i = 0; i < HintData.Count; i++)
            {
                // Default hints and already revealed hints are skipped, so each call reveals at
                // most one letter; once every slot is revealed nothing changes.
                if (!HintData[i].IsHint && !HintData[i].IsDefaultHint)
                {
                    // Looked up by ShowIndexID because the hint order differs from the slot order.
                    GameGridShowData curShowData = GetShowGridByID(HintData[i].ShowIndexID);
                    // Listed entries aren't attached to show grids, so a new HintData with IsHint
                    // true is stored on the grid itself, which is what RefreshHintDatas reads.
                    HintData hData = new HintData();
                    hData.IsHint =true;
                    hData.HintIndex = HintData[i].HintIndex;
                    hData.ShowIndexID = HintData[i].ShowIndexID;
                    hData.IsDefaultHint = false;
                    hData.CharData = HintData[i].CharData;
                    curShowData.HintData = hData;
                    break;
                }

            }
            // Rebuild so the newly revealed slot joins the revealed group and the remaining slots
            // are renumbered.
            RefreshHintDatas();
        }

        public void Shuffle()
        {

            ShuffleInternal();
        }

        /// <summary>
        /// Only the word state is returned; the updated lists are read back through the properties.
        /// </summary>
        public WordState TryKey(List<int> keys)
        {
            UseKeyData useKeyData = TryKeyInternal(keys);
            return useKeyData.WordState;
        }

        /// <summary>
        /// Replaced by the saved copy when a save is applied, after IsSame has confirmed the
        /// compared strings match.
        /// </summary>
        public LevelConfigData ConfigData { get; private set; } 

        /// <summary>
        /// 初始化关卡
        /// </summary>
        /// <param name="configData"></param>
        public bool Init(LevelConfigData configData)
        {
            ConfigData = configData;
            LevelData data = ConvertLevelData(configData);
            LoadLevel(data);
            // Always true; only the save overload can report failure.
            return true;
        }

        /// <summary>
        /// The level is loaded fresh first, so a save that fails to parse or belongs to a different
        /// config leaves a new level and returns false.
        /// </summary>
        public bool Init(LevelConfigData configData, string saveData)
        {
            ConfigData = configData;
            LevelData data = ConvertLevelData(configData);
            LoadLevel(data);
            return SetSaveData(saveData);
        }

        public GameInputGridsData GameInputGridsData
        {
            get
            {
                GameInputGridsData data =new GameInputGridsData();
                data.InputsDatas = inputDatas;
                // Only the wrapper is cloned; the list inside is still the live list, so
                // callers must not change it.
                return data.ShallowClone();
            }
        }

        public GameShowGridsData GameShowGridsData
        {
            get
            {
                GameShowGridsData data = new GameShowGridsData();
                data.ShowDatas = showDatas;
                return data.ShallowClone();
            }
        }

        /// <summary>
        /// Holds every record, newest first, not only the RecordLength rows that GetGameLayout
        /// hands out.
        /// </summary>
        public GameRecordGridsData GameRecordData
        {
            get
            {
                GameRecordGridsData data= new GameRecordGridsData();
                data.RecordData = recordDatas;
                return data.ShallowClone();
            }
        }

        /// <summary>
        /// Both lengths come from the config word's length in ConvertLevelData and need Init to
        /// have run, since levelData is null before.
        /// </summary>
        public int WordLength
        {
            get
            {
                return levelData.Length;
            }
        }

        public int RecordLegth
        {
            get
            {
                return levelData.RecordLength;
            }
        }

        /// <summary>
        /// The level's answer, one letter per slot.
        /// </summary>
        public RightWord RightWord
        {
            get
            {
                return new RightWord { CharDatas = guessWordCtrl.GetHint() };
            }
        }

        public List<ExtraWord> ExtraWordDatas
        {
            get
            {
                // Rebuilt while null or empty, so a level with no extra words builds an empty list
                // on every read.
                if (extraWordData == null || extraWordData.Count == 0)
                {
                    extraWordData = new List<ExtraWord>();
                    foreach (var key in levelData.ExtraDic)
                    {
                        ExtraWord et = new ExtraWord();
                        // Counts start at zero; RecordExtraDic raises them.
                        et.WordInputTime = 0;
                        et.Word = key.Key;
                        extraWordData.Add(et);
                    }
                }

                return extraWordData;
            }
        }

        public List<HintData> HintData
        {
            get
            {
                // Built on first read; afterwards it is only as current as the last
                // RefreshHintDatas call.
                if(hintDatas == null)
                {
                    RefreshHintDatas();
                }
                return hintDatas;
            }
        }

        public void Destroy()
        {
            // Uses the interface's default argument, so the controller is told not to destroy its
            // config.
            guessWordCtrl.Destroy();
        }

        public List<GameGridShowData> GetLastShowData
        {
            get
            {
                // Empty until the first full-length guess; holds shallow copies, so letter and
                // hint objects are shared with showDatas.
                return lastShowDatas;
            }
        }

        /// <summary>
        /// True once any record, whatever its state, spells the same string as the answer.
        /// </summary>
        public bool IsFinishGame()
        {
            for (int i = 0; i < recordDatas.Count; i++)
            {
                if (GetWord(recordDatas[i].RecordDatas) == guessWordCtrl.GetWord(guessWordCtrl.GetHint()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same test as IsFinishGame, but spells the records with the controller's own GetWord.
        /// </summary>
        public bool IsEndGame()
        {
            for (int i = 0; i < recordDatas.Count; i++)
            {
                if (guessWordCtrl.GetWord(recordDatas[i].RecordDatas) == guessWordCtrl.GetWord(guessWordCtrl.GetHint()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Linear search; returns null when no grid has that ID.
        /// </summary>
        private GameGridShowData GetShowGridByID(int ShowIndexID)
        {
            GameGridShowData d = null;
            for (int i = 0; i < showDatas.Count; i++)
            {
                if (showDatas[i].ShowGridID == ShowIndexID)
                {
                    d = showDatas[i];
                    break;
                }
            }

            return d;
        }

        /// <summary>
        /// 载入关卡
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        GameInitLayoutData LoadLevel(LevelData data)
        {
            // levelData is stored first because InitTip reads TipsID from the field, and
            // WordLength reads it later.
            levelData = data;
            // The lists are emptied in place before InitTip refills showDatas with one grid per
            // letter.
            ClearData();
            guessWordCtrl = new GuessWordController();
            guessWordCtrl.Init(data);
            InitTip(data);
            return GetGameLayout();
        }

        /// <summary>
        /// 恢复关卡
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        GameInitLayoutData ResumeLevel(LevelData data)
        {
            // Unlike LoadLevel, it keeps the current levelData, which InitTip reads, so levelData
            // must already hold this level.
            ClearData();
            guessWordCtrl = new GuessWordController();
            guessWordCtrl.Init(data);
            InitTip(data);
            return GetGameLayout();
        }

        UseKeyData TryKeyInternal(List<int> keys)
        {
            // Each key is an input grid's GameCharData.ID, and the order of keys is the order in
            // which letters fill the slots.
            List<GameGridInputData> gameGridInputDatas = new List<GameGridInputData>();
            for (int i = 0; i < keys.Count; i++)
            {
                // An ID not found in inputDatas adds null, so keys must come from the current
                // pool.
                gameGridInputDatas.Add(GetGameGridInputData(keys[i]));
            }
            // Show grids are updated at any length, so even a partial guess is displayed slot by
            // slot.
            showDatas = GetShowDatas(showDatas, gameGridInputDatas, guessWordCtrl.GetHint());
            UseKeyData returnData = new UseKeyData();
            // With a word length of 5, five keys are submitted; six give Toolong and three give
            // TooShort, and in those cases nothing is recorded.
            if (guessWordCtrl.GetWordLength() == gameGridInputDatas.Count)
            {
                guessWordCtrl.UseKey(gameGridInputDatas, (WordState state, GameRecordData data, List<GameGridInputData> info) =>
                {
                    data.WordState = state;
                    InsertRecord(state, data);
                    inputDatas = info;
                    // The snapshot must be taken before the loop below clears the grids, or the UI
                    // would lose the submitted letters.
                    lastShowDatas = new List<GameGridShowData>();
                    for (int i = 0; i < showDatas.Count; i++)
                    {
                        lastShowDatas.Add(GetClone(showDatas[i]));
                    }

                    returnData.WordState = state;
                    returnData.RecordDatas = recordDatas;
                    returnData.GameInputDatas = inputDatas;
                    // These are live lists, so GameShowDatas is seen already cleared after the
                    // loop below; only GameLastShowDatas keeps the submitted letters.
                    returnData.GameShowDatas = showDatas;
                    returnData.GameLastShowDatas = lastShowDatas;

                    // Reset for the next guess; the hint data on each grid is kept.
                    for (int i = 0; i < showDatas.Count; i++)
                    {
                        showDatas[i].GameCharData = null;
                        showDatas[i].State = ShowState.PlayerNotInput;
                    }
                    // Refresh after InsertRecord so slots newly confirmed by an Extra record move
                    // to the end of the hint order.
                    RefreshHintDatas();
                });
            }
            else
            {
                if (guessWordCtrl.GetWordLength() < gameGridInputDatas.Count)
                {
                    returnData.WordState = WordState.Toolong;
                }
                else
                {
                    returnData.WordState = WordState.TooShort;
                }
                returnData.GameInputDatas = inputDatas;
                returnData.RecordDatas = recordDatas;
                returnData.GameShowDatas = showDatas;
            }
            // Fields set inside the callback are present here only if UseKey calls it before
            // returning.
            return returnData;
        }

        /// <summary>
        /// 插入一组修改过的数据到记录中，用该函数使用排序，用于修正UI至玩家上次操作的数据。
        /// </summary>
        /// <param name="state"></param>
        /// <param name="data"></param>
        public void InsertRecord(WordState state, GameRecordData data)
        {
            // Counted before insertion, so the new record's number is the count of earlier Extra
            // records.
            int recordEtraCount = GetRecordEtraCount();
            for (int i = 0; i < data.RecordDatas.Count; i++)
            {
                if (state == WordState.Extra)
                {
                    // Example: WordLength 5 with two earlier Extra records gives positions 10 to
                    // 14, after the ten letters of those two words.
                    data.RecordDatas[i].RecordGridID = GameUtil.GetRecordGridID(recordEtraCount * WordLength + i);
                }
                else
                {
                    // Letters of a non-extra record all get the same error ID.
                    data.RecordDatas[i].RecordGridID = GameUtil.RECORD_ERROR_ID;
                }
            }
            recordDatas.Insert(0, data);
            //记录字典
            if (state == WordState.Extra || state == WordState.Correct)
            {
                // Correct words count here too, so the answer appears in ExtraWordDatas with its
                // entry count.
                RecordExtraDic(GetWord(data.RecordDatas));

            }
        }

        /// <summary>
        /// Counts all Extra records, without the WordLength cap that GetExtraRecord applies.
        /// </summary>
        public int GetRecordEtraCount()
        {
            int count = 0;
            for (int i = 0; i < recordDatas.Count; i++)
            {
                if (recordDatas[i].WordState == WordState.Extra)
                {
                    count += 1;
                }
            }
            return count;
        }

        private void RecordExtraDic(string word)
        {
            bool isFind = false;
            // The loop reads the ExtraWordDatas property, so the cache is built before
            // extraWordData is indexed.
            for (int i = 0; i < ExtraWordDatas.Count; i++)
            {
                if (extraWordData[i].Word == word)
                {
                    extraWordData[i].WordInputTime += 1;
                    isFind = true;
                    break;
                }

            }
            // Words not among the level's extra words are appended with a count of 1.
            if (isFind == false)
            {
                ExtraWord extraWord = new ExtraWord();
                extraWord.Word = word;
                extraWord.WordInputTime = 1;
                extraWordData.Add(extraWord);
            }
        }


        /// <summary>
        /// Shallow copy: the GameCharData and HintData references are shared with the source grid.
        /// </summary>
        public GameGridShowData GetClone(GameGridShowData data)
        {
            GameGridShowData curData = new GameGridShowData();
            curData.GameCharData = data.GameCharData;
            curData.HintData = data.HintData;
            curData.State = data.State;
            curData.ShowGridID = data.ShowGridID;
            return curData;
        }



        /// <summary>
        /// Records are newest first, so this keeps the latest RecordLength guesses; 7 records with
        /// RecordLength 5 keep the newest 5.
        /// </summary>
        private List<GameRecordData> GetGameRecordByRecrodLegnth()
        {
            List<GameRecordData> recordData = new List<GameRecordData>();
            for (int i = 0, l = Math.Min(recordDatas.Count, levelData.RecordLength); i < l; i++)
            {
                recordData.Add(recordDatas[i]);
            }
            return recordData;
        }

        GameInitLayoutData GetGameLayout()
        {
            GameInitLayoutData initData = new GameInitLayoutData();
            initData.GameRecordDatas = GetGameRecordByRecrodLegnth();
            // Replaces inputDatas with the controller's list, so later key lookups use the pool
            // the controller owns.
            inputDatas = guessWordCtrl.GetInputLs();
            initData.GameInputDatas = inputDatas;
            initData.GameShowDatas = showDatas;
            initData.WordLegth = guessWordCtrl.GetWordLength();
            initData.RecordLegth = guessWordCtrl.GetWordLength();
            return initData;
        }

        // 刷新HintData
        private void RefreshHintDatas()
        {
            // The order built here is the reveal order Hint follows: revealed slots first, then
            // slots no Extra record has shown, then slots an Extra record already shows as
            // Correct. Example with 4 letters, slot 0 a default hint and slot 2 shown Correct by
            // an Extra record: slot 0 (index 0), slot 1 (1), slot 3 (2), slot 2 (3).
            hintDatas = new List<HintData>();
            // Indexed by show position, so this list must be at least as long as showDatas.
            List<GameCharData> hintData = guessWordCtrl.GetHint();
            int hintIndex = 0;
            List<HintData> orginHintData = new List<HintData>();
            //首先加载那些玩家确认不动的
            for (int i = 0; i < showDatas.Count; i++)
            {
                if (showDatas[i].HintData != null && showDatas[i].HintData.IsHint)
                {
                    orginHintData.Add(showDatas[i].HintData);
                    // Default hints keep HintIndex 0 and don't advance the counter;
                    // player-revealed hints do.
                    if (showDatas[i].HintData.IsDefaultHint == false)
                    {
                        hintIndex += 1;
                    }
                }

            }
            //根据前面添加的Hint加载提示
            List<HintData> exceptData = new List<HintData>();
            for (int i = 0; i < showDatas.Count; i++)
            {
                // A grid with no HintData, or with one that is neither revealed nor default, is a
                // candidate.
                if (showDatas[i].HintData == null || (showDatas[i].HintData.IsHint == false && showDatas[i].HintData.IsDefaultHint == false))
                {
                    //玩家未填充，但填写的字母不和那些已经成为Hint的字母冲突
                    if (CheckRecordIncludeByIndex(i) == false)
                    {
                        hintIndex += 1;
                        HintData data = new HintData();
                        data.CharData = hintData[i];
                        data.IsHint = false;
                        data.HintIndex = hintIndex;
                        data.ShowIndexID = showDatas[i].ShowGridID;
                        data.IsDefaultHint = false;
                        orginHintData.Add(data);
                    }
                }
            }
            List<HintData> recordExceptData = new List<HintData>();
            //记录也需要提示
            for (int i = 0; i < showDatas.Count; i++)
            {
                // Same candidate test as the loop above, written as a negation; this pass takes
                // the candidates that the loop skipped.
                if (!(showDatas[i].HintData != null && (showDatas[i].HintData.IsHint || showDatas[i].HintData.IsDefaultHint)))
                {
                    if (CheckRecordIncludeByIndex(i))
                    {
                        hintIndex += 1;
                        HintData data = new HintData();
                        data.CharData = hintData[i];
                        data.IsHint = false;
                        data.HintIndex = hintIndex;
                        data.ShowIndexID = showDatas[i].ShowGridID;
                        data.IsDefaultHint = false;
                        orginHintData.Add(data);
                    }
                }
            }
            hintDatas.AddRange(orginHintData);
            hintDatas.AddRange(exceptData);
            hintDatas.AddRange(recordExceptData);
        }

        /// <summary>
        /// Example: index 2 gives true if any of the newest WordLength Extra records has its third
        /// letter marked Correct; each record needs more than index letters.
        /// </summary>
        bool CheckRecordIncludeByIndex(int index)
        {
            bool isCludethis = false;
            List<GameRecordData> records = GetExtraRecord(recordDatas, WordLength);
            for (int i = 0; i < records.Count; i++)
            {
                if (records[i].RecordDatas[index].GirdState == RecordState.Correct)
                {
                    isCludethis = true;
                    break;
                }
            }

            return isCludethis;
        }

        /// <summary>
        /// Scans newest first and stops after max matches; a max of 0 still returns the first Extra
        /// record, because the check runs after adding.
        /// </summary>
        public List<GameRecordData> GetExtraRecord(List<GameRecordData> allData, int max)
        {
            List<GameRecordData> data = new List<GameRecordData>();
            for (int i = 0; i < allData.Count; i++)
            {
                if (allData[i].WordState == WordState.Extra)
                {
                    data.Add(allData[i]);
                    if (data.Count >= max)
                    {
                        break;
                    }
                }
            }
            return data;
        }

        ShuffleData ShuffleInternal()
        {
            // The shuffled list from the controller becomes the pool, so later key lookups and
            // saves use the new order.
            List<GameGridInputData> data = guessWordCtrl.Shuffle();
            inputDatas = data;
            ShuffleData sData = new ShuffleData();
            sData.GameInputDatas = inputDatas;
            return sData;
        }

        /// <summary>
        /// TypeNameHandling.Objects writes a $type entry for each object, so the JSON names the
        /// concrete classes of the live lists.
        /// </summary>
        public string GetSaveData()
        {
            // json序列化
            string result;
            var saveData = new WordBoundSaveData
            {
                ConfigData = this.ConfigData,
                ShowDatas = this.showDatas,
                RecordDatas = this.recordDatas,
                InputDatas = this.inputDatas
            };

            result = Newtonsoft.Json.JsonConvert.SerializeObject(saveData, new Newtonsoft.Json.JsonSerializerSettings
            {
                TypeNameHandling = Newtonsoft.Json.TypeNameHandling.Objects
            });

            return result;
        }

        private bool SetSaveData(string info)
        {
            // A parse failure is caught and leaves result null, so the method returns false.
            WordBoundSaveData result = null;
            try
            {
                result = Newtonsoft.Json.JsonConvert.DeserializeObject<WordBoundSaveData>(info, new Newtonsoft.Json.JsonSerializerSettings
                {
                    TypeNameHandling = Newtonsoft.Json.TypeNameHandling.None
                });

            }
            catch(Exception)
            {

            }
            // The save is applied only when the word, lock state, extra word and extra letter
            // strings all equal the loaded config.
            if(result != null && IsSame(this.ConfigData,result.ConfigData))
            {
                this.ConfigData = result.ConfigData;
                // The lists are replaced by the deserialized ones, while levelData and the
                // controller stay as loaded from config.
                this.showDatas = result.ShowDatas;
                this.recordDatas = result.RecordDatas;
                // The keys go into the controller's own list, which later guesses and shuffles use.
                this.inputDatas = guessWordCtrl.GetInputLs();
                this.inputDatas.Clear();
                this.inputDatas.AddRange(result.InputDatas);
                // With no keys the TooShort path runs, and GetShowDatas clears each grid's letter
                // and sets it to PlayerNotInput, leaving the saved hint data in place.
                this.TryKey(new List<int>()); // 读档不需要做任何判定，通过本地接口拿到之前状态，直接赋值
                return true;
            }

            return false;
        }

        private bool IsSame(LevelConfigData dataA, LevelConfigData dataB)
        {
            // Ordinal comparison of the four config strings; LevelID and theme are not compared.
            bool result = !(dataA.Word != dataB.Word
                || dataA.LockState != dataB.LockState
                || dataA.ExtraWord != dataB.ExtraWord
                || dataA.ExtraLetter != dataB.ExtraLetter);
            return result;
        }

        private void ClearData()
        {
            // Cleared in place, so any holder of these list objects sees them empty.
            showDatas.Clear();
            recordDatas.Clear();
            inputDatas.Clear();
        }

        private void InitTip(LevelData data)
        {
            List<GameCharData> hint = guessWordCtrl.GetHint();
            // One grid per letter of data.Length; positions listed in TipsID start as revealed
            // default hints, so TipsID [0, 2] on a 4-letter word reveals slots 0 and 2.
            for (int i = 0, LegnthNum = data.Length; i < LegnthNum; i++)
            {
                GameGridShowData showDataModel = new GameGridShowData();
                //提示张份拆解
                if (levelData.TipsID.Contains(i))
                {
                    HintData hintData = new HintData();
                    hintData.CharData = hint[i];
                    // HintIndex 0 marks a default hint, which RefreshHintDatas does not count.
                    hintData.HintIndex = 0;
                    hintData.IsDefaultHint = true;
                    hintData.IsHint = true;

                    showDataModel.HintData = hintData;
                }
                showDataModel.ShowGridID = GameUtil.GetShowGridID(i);
                showDataModel.State = ShowState.PlayerNotInput;
                showDataModel.GameCharData = null;
                showDatas.Add(showDataModel);
            }
        }

        /// <summary>
        /// Linear search by GameCharData.ID; returns null when no pool entry has that ID.
        /// </summary>
        GameGridInputData GetGameGridInputData(int ID)
        {
            GameGridInputData data = null;
            for (int i = 0; i < inputDatas.Count; i++)
            {
                if (inputDatas[i].GameCharData.ID == ID)
                {
                    data = inputDatas[i];
                    break;
                }
            }
            return data;
        }

        /// <summary>
        /// Mutates orgin in place and returns the same list. Example: answer CAT with keys C and O
        /// gives slot 0 Cur, slot 1 Wrong and slot 2 PlayerNotInput.
        /// </summary>
        List<GameGridShowData> GetShowDatas(List<GameGridShowData> orgin, List<GameGridInputData> datas, List<GameCharData> hints)
        {

            for (int i = 0; i < orgin.Count; i++)
            {
                if (i < datas.Count)
                {
                    orgin[i].GameCharData = datas[i].GameCharData;
                    // Matched by LetterID, so any tile with the right letter counts as correct for
                    // the slot.
                    if (hints.Count > i && hints[i].LetterID == datas[i].GameCharData.LetterID)
                    {
                        orgin[i].State = ShowState.Cur;
                    }
                    else
                    {
                        orgin[i].State = ShowState.Wrong;
                    }
                }
                else
                {
                    orgin[i].GameCharData = null;
                    orgin[i].State = ShowState.PlayerNotInput;
                }
            }
            return orgin;
        }

        /// <summary>
        /// An empty record gives an empty string.
        /// </summary>
        string GetWord(List<GameGridRecordData> word)
        {
            string letterString = string.Empty;
            for (int i = 0; i < word.Count; i++)
            {
                letterString += GameUtil.GetChar(word[i].GameCharData.LetterID);
            }
            return letterString;
        }

        /// <summary>
        /// 从入口数据转换为逻辑层本地数据
        /// </summary>
        /// <param name="levelConfigData"></param>
        /// <returns></returns>
        LevelData ConvertLevelData(LevelConfigData levelConfigData)
        {
            LevelData data = new LevelData();
            data.LevelID = levelConfigData.LevelID;
            data.Length = levelConfigData.Word.Length;
            data.RecordLength = levelConfigData.Word.Length;
            data.ThemeType = levelConfigData.ThemeID;
            data.ThemeName = levelConfigData.ThemeName;
            data.Coca = levelConfigData.Coca;
            // LockState is a pipe-separated list of slot indexes, so "0|2" gives [0, 2]; a
            // non-numeric piece makes int.Parse throw out of this method.
            int[] tipsIndex = Array.ConvertAll<string, int>(levelConfigData.LockState.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries), int.Parse);
            // A negative first value, such as "-1", means no preset hints, and an empty string
            // also gives none.
            if (tipsIndex.Length > 0 && tipsIndex[0] >= 0)
            {
                data.TipsID = tipsIndex.ToList();
            }
            else
            {
                data.TipsID = new List<int>();
            }
            data.InputWordDatas = new List<GameCharData>();
            data.CurrentWordData = new List<GameCharData>();
            // Each piece is cut to its first character; empty pieces are dropped.
            string[] extraLetter = levelConfigData.ExtraLetter.Replace(" ", string.Empty).Replace("\r", string.Empty).ToUpper().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            //放入额外字母
            for (int i = 0; i < extraLetter.Length; i++)
            {
                GameCharData extraData = new GameCharData();
                extraData.Letter = extraLetter[i][0];
                extraData.LetterID = GameUtil.GetLetterID(extraLetter[i][0]);
                extraData.ID = GameUtil.GetWordGridID(data.LevelID, extraLetter[i][0]);
                // Extra letters are de-duplicated by LetterID, so "a|A|b" adds A once, then B.
                if (!CharDataIsCludeTheLetter(data.InputWordDatas, extraData.LetterID))
                {
                    data.InputWordDatas.Add(extraData);
                }
            }
            string word = levelConfigData.Word.Replace(" ", string.Empty).ToUpper();
            // 放入目标单词
            for (int i = 0; i < word.Length; i++)
            {
                GameCharData gameCharData = new GameCharData();
                gameCharData.Letter = word[i];
                gameCharData.LetterID = GameUtil.GetLetterID(word[i]);
                gameCharData.ID = GameUtil.GetWordGridID(data.LevelID, word[i]);
                data.CurrentWordData.Add(gameCharData);
                //如果没有包含，需要放入到可选区，优先放到可选区后置位
                if (GetCharData(gameCharData, data.InputWordDatas)==null)
                {
                    GameCharData inputCharData = new GameCharData();
                    inputCharData.Letter = gameCharData.Letter;
                    inputCharData.LetterID = gameCharData.LetterID;
                    inputCharData.ID = gameCharData.ID;
                    data.InputWordDatas.Add(inputCharData);
                }
            }

            try
            {
                // The first pass maps each extra word to its position; a repeated word makes Add
                // throw, and the catch rebuilds the map without repeats. For "CAT|ACT|CAT" the
                // retry gives CAT 1 and ACT 2.
                data.ExtraDic = new Dictionary<string, int>();
                string[] extarWord = levelConfigData.ExtraWord.Replace(" ", string.Empty).ToUpper().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < extarWord.Length; i++)
                {
                    data.ExtraDic.Add(extarWord[i], i);
                }
            }
            catch(Exception)
            {
                data.ExtraDic = new Dictionary<string, int>();
                string[] extarWord = levelConfigData.ExtraWord.Replace(" ", string.Empty).ToUpper().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < extarWord.Length; i++)
                {
                    if(!data.ExtraDic.ContainsKey(extarWord[i]))
                    {
                        data.ExtraDic.Add(extarWord[i], i+1);
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Matches by LetterID, unlike GetCharData, which matches by ID.
        /// </summary>
        bool CharDataIsCludeTheLetter(List<GameCharData> charDatas, int letterID)
        {
            bool isClude = false;
            for (int i = 0; i < charDatas.Count; i++)
            {
                if (charDatas[i].LetterID == letterID)
                {
                    isClude = true;
                    break;
                }
            }
            return isClude;
        }

        /// <summary>
        /// 如果没有找到，就会返回NULL
        /// </summary>
        /// <param name="data"></param>
        /// <param name="charDatas"></param>
        /// <returns></returns>
        GameCharData GetCharData(GameCharData data, List<GameCharData> charDatas)
        {
            GameCharData curData = null;

            for (int i = 0; i < charDatas.Count; i++)
            {
                if (charDatas[i].ID == data.ID)
                {
                    curData = charDatas[i];
                    break;
                }
            }
            return curData;
        }
    }
}

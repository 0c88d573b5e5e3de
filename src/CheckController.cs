/*
 * Grades a guessed word against the level's answer, letter by letter. Init must run first: it
 * stores the answer and the word dictionary and wraps each candidate letter as an input tile.
 * Check spells the guess through GameUtil.GetChar and looks it up in the dictionary. It then
 * grades each position and reports Correct, Extra or Wrong through a callback. Extra-word guesses
 * also mark the shared input tiles as used or not used, and those marks last across later checks.
 */
namespace BrivaRix.CallaVik.WordBound {
    using System.Collections.Generic;
    using System;

    public class CheckController {
        Dictionary<string, int> extraWordDic;
        public CheckController() {
        }

        public List<GameCharData> CurrentWord {
            get;
            private set;
        }

        public List<GameGridInputData> InputDatas {
            get;
            set;
        }

        /// <summary>
        /// Input tiles get grid IDs 10000, 10001 and so on by position and start in
        /// InputState.None; InputDatas is rebuilt from scratch on every call.
        /// </summary>
        public void Init(Dictionary<string, int> extraWordDic, List<GameCharData> currentWord,
            List<GameCharData> inputDatas) {
            this.extraWordDic = extraWordDic;
            CurrentWord = currentWord;
            InputDatas = new List<GameGridInputData>();

            for (int i = 0; i < inputDatas.Count; i++) {
                GameGridInputData data = new GameGridInputData();
                data.GameCharData = inputDatas[i];
                data.State = InputState.None;
                data.InputGridID = GameUtil.GetInputGridID(i);

                InputDatas.Add(data);
            }
        }

        /// <summary>
        /// The callback runs before Check returns. A guess whose length differs from the answer is
        /// Wrong without grading, and its recordData then has a null RecordDatas. A full-length
        /// guess that is all-correct and also in the dictionary reports Correct, because that test
        /// comes first.
        /// </summary>
        public void Check(List<GameGridInputData> inputWord, Action<WordState, GameRecordData,
            List<GameGridInputData>> result) {
            WordState wordState = WordState.Wrong;
            GameRecordData recordData = new GameRecordData();

            if (inputWord.Count == CurrentWord.Count) {
                int extraWordID = IsExtraWord(inputWord);

                recordData.RecordDatas = GetWordState(inputWord, extraWordID);

                if (IsCurrent(recordData.RecordDatas))
                    wordState = WordState.Correct;
                else if (extraWordID >= 0)
                    wordState = WordState.Extra;
            }

            result(wordState, recordData, InputDatas);
        }

        /// <summary>
        /// Each overload spells the letters by LetterID through GameUtil.GetChar, so the result is
        /// upper case; an empty list gives an empty string.
        /// </summary>
        public string GetWord(List<GameGridInputData> word) {
            string str = string.Empty;

            for (int i = 0; i < word.Count; i++) {
                str += GameUtil.GetChar(word[i].GameCharData.LetterID);
            }

            return str;
        }

        public string GetWord(List<GameGridRecordData> word) {
            string str = string.Empty;

            for (int i = 0; i < word.Count; i++) {
                str += GameUtil.GetChar(word[i].GameCharData.LetterID);
            }

            return str;
        }

        public string GetWord(List<GameCharData> word) {
            string str = string.Empty;

            for (int i = 0; i < word.Count; i++) {
                str += GameUtil.GetChar(word[i].LetterID);
            }

            return str;
        }

        /// <summary>
        /// Returns the dictionary value for the spelled guess, or -1 when the word is absent or its
        /// length differs from the answer.
        /// </summary>
        int IsExtraWord(List<GameGridInputData> word) {
            int wordID = -1;
            string str = GetWord(word);

            if (word.Count == CurrentWord.Count && extraWordDic.ContainsKey(str))
                wordID = extraWordDic[str];

            return wordID;
        }

        bool IsCurrent(List<GameGridRecordData> word) {
            bool isCurrent = true;

            if (word.Count == CurrentWord.Count) {
                for (int i = 0; i < word.Count; i++) {
                    if (word[i].GirdState != RecordState.Correct) {
                        isCurrent = false;
                        break;
                    }
                }
            }

            return isCurrent;
        }

        /// <summary>
        /// Grades each position with GetCharState. Only for an extra word, each tile is found by
        /// its GameCharData.ID in InputDatas. If it is still None, it is set to NotUse for a NoUse
        /// letter and to Use otherwise, and a tile already marked keeps its first state.
        /// </summary>
        List<GameGridRecordData> GetWordState(List<GameGridInputData> inputWord, int extraID) {
            List<GameGridRecordData> stateWord = new List<GameGridRecordData>();

            for (int i = 0; i < inputWord.Count; i++) {
                GameGridRecordData data = new GameGridRecordData();

                data.GirdState = GetCharState(inputWord[i].GameCharData, i);
                data.GameCharData = inputWord[i].GameCharData;

                if (extraID >= 0) {
                    GameGridInputData currentInputData = GetData(inputWord[i].GameCharData.ID);

                    if (currentInputData.State == InputState.None) {
                        if (data.GirdState == RecordState.NoUse)
                            currentInputData.State = InputState.NotUse;
                        else currentInputData.State = InputState.Use;
                    }
                }

                stateWord.Add(data);
            }

            return stateWord;
        }

        /// <summary>
        /// Correct means the same letter at the same position, WrongSeat means the letter appears
        /// elsewhere in the answer, and NoUse means it does not appear. Repeats are not counted:
        /// with answer CAT, the guess ACT gives WrongSeat, WrongSeat, Correct, and AAT gives
        /// WrongSeat, Correct, Correct.
        /// </summary>
        RecordState GetCharState(GameCharData data, int pos) {
            RecordState state = RecordState.NoUse;

            if (CurrentWord.Count > pos) {
                if (CurrentWord[pos].LetterID == data.LetterID)
                    state = RecordState.Correct;
                else if (IsUseThisChar(data))
                    state = RecordState.WrongSeat;
            }

            return state;
        }

        bool IsUseThisChar(GameCharData data) {
            bool isUse = false;

            for (int i = 0; i < CurrentWord.Count; i++) {
                if (CurrentWord[i].LetterID == data.LetterID) {
                    isUse = true;
                    break;
                }
            }

            return isUse;
        }

        /// <summary>
        /// Linear search that returns the first tile with this ID, or null when none matches.
        /// </summary>
        GameGridInputData GetData(int ID) {
            GameGridInputData data = null;

            for (int i = 0; i < InputDatas.Count; i++) {
                if (InputDatas[i].GameCharData.ID == ID) {
                    data = InputDatas[i];
                    break;
                }
            }

            return data;
        }
    }
}

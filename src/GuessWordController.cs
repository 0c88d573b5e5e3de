/*
 * Plays one guessing level through a CheckController built from LevelData. Init must run before
 * any other call, and Destroy drops the controller. Guesses go through UseKey, Shuffle reorders
 * the input tiles, and the GetWord overloads spell tile lists.
 */
namespace BrivaRix.CallaVik.WordBound
{
	using System.Collections.Generic;
	using System;

	public class GuessWordController : IWordBoundPlaySDKController
	{
		CheckController checkCtrl;

	
		public GuessWordController()
		{
		}

		public void Init(LevelData levelData)
		{
			InitComponent(levelData.CurrentWordData, levelData.InputWordDatas, levelData.ExtraDic);
		}

		/// <summary>
		/// Forwards to Check; the callback is skipped when it is null or when its Target is null,
		/// as for a delegate bound to a static method.
		/// </summary>
		public void UseKey(List<GameGridInputData> inputLs, Action<WordState, GameRecordData, List<GameGridInputData>> callBack)
		{
			checkCtrl.Check(inputLs, (WordState wordState, GameRecordData gameRecordData, List<GameGridInputData> gameInputData) =>
			{
				if (callBack != null && callBack.Target != null)
					callBack(wordState, gameRecordData, gameInputData);
			});
		}

		public List<GameGridInputData> GetInputLs() {
			return checkCtrl.InputDatas;
		}

		public List<GameCharData> GetHint() {
			return checkCtrl.CurrentWord;
		}

		/// <summary>
		/// Removes each tile from last to first and reinserts it at a random index from i to the
		/// end. The whole pass is retried until no tile keeps its old index. The new list replaces
		/// InputDatas, so lists returned earlier keep the old order.
		/// </summary>
		public List<GameGridInputData> Shuffle() {
			while (true) {
				List<GameGridInputData> inputData = new List<GameGridInputData>(checkCtrl.InputDatas);

				bool isAllMoved = true;

				for (int i = inputData.Count - 1; i >= 0; i--) {
					GameGridInputData data = checkCtrl.InputDatas[i];
					inputData.Remove(data);

					int index = GetRandom(i, checkCtrl.InputDatas.Count);

					inputData.Insert(index, data);
				}

				for (int i = 0; i < inputData.Count; i++) {
					if (inputData[i] == checkCtrl.InputDatas[i]) {
						isAllMoved = false;
						break;
					}
				}

				if(isAllMoved) {
					checkCtrl.InputDatas = inputData;
					break;
				}
			}

			return checkCtrl.InputDatas;
		}

		public int GetWordLength()
		{
			return checkCtrl.CurrentWord.Count;
		}

		public void Destroy(bool destroyConfig = false) {
			checkCtrl = null;
		}


		static System.Random tempRandom = null;
		private static void InitRandom()
		{
			// Created once and shared by all instances, seeded from the current millisecond (0 to
			// 999).
			if (tempRandom == null)
				tempRandom = new System.Random(System.DateTime.Now.Millisecond);
		}

		public static int GetRandom(int min, int max)
		{
			InitRandom();

			int rNum = tempRandom.Next(min, max);

			return rNum;
		}

		public string GetWord(List<GameGridInputData> word) {
			return checkCtrl.GetWord(word);
		}

		public string GetWord(List<GameCharData> word) {
			return checkCtrl.GetWord(word);
		}

		public string GetWord(List<GameGridRecordData> word) {
			return checkCtrl.GetWord(word);
		}

		private void InitComponent(List<GameCharData> list, List<GameCharData> inputList, Dictionary<string, int> extDic) {
			checkCtrl = new CheckController();

			// A level's own extra-word dictionary is used when it is non-empty; otherwise the
			// shared word library is used.
			if(extDic != null && extDic.Count > 0)
				checkCtrl.Init(extDic, list, inputList);
			else checkCtrl.Init(WordBoundConfigMgr.Instance.GetWordLibrary(), list, inputList);

		}
	}
}

using System;
using System.Collections.Generic;

namespace BrivaRix.CallaVik.WordBound
{
    /// <summary>
    /// Game-rule engine behind PlayController. GetHint returns the full answer, one char per slot.
    /// </summary>
    public interface IWordBoundPlaySDKController
    {
        /// <summary>
        /// 初始化游戏，关卡数据
        /// </summary>
        /// <param name="levelData"></param>
        void Init(LevelData levelData);
        /// <summary>
        /// 启动游戏
        /// </summary>
        void UseKey(List<GameGridInputData> inputLs,Action<WordState,GameRecordData,List<GameGridInputData>> recordLs);

        /// <summary>
        /// 获取游戏输入
        /// </summary>
        /// <returns></returns>
        List<GameGridInputData> GetInputLs();
        /// <summary>
        /// 获取完整游戏Hint结果
        /// </summary>
        /// <returns></returns>
        List<GameCharData> GetHint();

        /// <summary>
        /// 打乱游戏输入
        /// </summary>
        /// <returns></returns>
        List<GameGridInputData> Shuffle();

        /// <summary>
        /// 销毁策略
        /// </summary>
        void Destroy(bool destroyConfig = false);

        /// <summary>
        /// Length of the target word, which is also the slot count.
        /// </summary>
        int GetWordLength();

        string GetWord(List<GameGridInputData> word);
        string GetWord(List<GameGridRecordData> word);
        string GetWord(List<GameCharData> word);
    }
}

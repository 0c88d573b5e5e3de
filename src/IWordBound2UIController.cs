/*
 * Contract the UI uses to drive a level: submitting picked key IDs, fetching the layout, hints and
 * shuffles, opening the shop, guide steps and rewarded videos. It also exposes the costs and
 * counts of each aid, the coin and Cule balances, the theme text, banner placement and the save
 * call.
 */
using HiStudioGames.Ads;
using System;
using System.Collections.Generic;
using UnityEngine;


namespace BrivaRix.CallaVik.WordBound
{
    public interface IWordBound2UIController
    {
        UseKeyData UseKey(List<int> keys);
        GameInitLayoutData GetGameLayout();
        GameHintData Hint();
        GameHintData FreeHint();
        bool isHasHintMoney();
        bool isHasShuffleMoney();
        void ShowShop();
        ShuffleData Shuffle();
        void PlayGame();
        int GetLevelID();
        void CheckGuide();

        bool IsHasGuide();
        void TryFinishInputGuide();
        void TryFinishShowGuide();
        void TryFinishRecordGuide();
        void TryFinishHintGuide();
        bool IsCanHint();

        /// <summary>
        /// The callback receives a RewardVideoStatus from the ads library.
        /// </summary>
        void PlayRV(Action<RewardVideoStatus> callback);

        int CurrentLevelId { get; }
        int ShuffleCost { get; }
        int ShuffleCount { get; }
        int SuperHintCost { get; }
        int SuperHintCount { get; }
        /// <summary>
        /// HintCost is the only cost the UI may set.
        /// </summary>
        int HintCost { get; set; }
        int HintCount { get; }

        // 当前关卡主题描述
        string CurrentTheme { get; }

        // 科卡
        int Cule { get; }
        int CuleCost { get; }

        // 金币
        int Coin { get; }

        // banner相关
        float BannerHeight { get; }
        BannerPosition BannerType { get; }
        bool IsBannerShow { get; }
        bool IsCanPlayRV { get; }
        int RVRewardCount { get; }
        void Save();
        bool IsNeedPlayHint();
    }
}

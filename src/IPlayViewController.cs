/*
 * Declares the play window the UI implements, driven by an IWordBound2UIController: showing,
 * pausing and destroying it, settlement data and animation, ending the game and coin flights.
 */
using BrivaRix.CallaVik.WordBound;
using BrivaRix.CallaVikView.View;
using UnityEngine;

public enum GameState
{
    Finish
}
public interface IPlayViewController
{
    void SetPlayController(IWordBound2UIController ctrl);
    void ShowWindow();
    void DestroyWindow();
    void Pause(bool isPause);

    SettleViewData GetViewData();

    // 播放结算动画
    void SettleAnimation();
    // 收尾，播放完动画由外部调用。
    void EndGame();

    // 飞金币
    void FlyCoins(int count);
}

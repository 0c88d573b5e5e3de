namespace BrivaRix.CallaVik.WordBound
{
    /// <summary>
    /// 输入按钮状态
    /// </summary>
    public enum InputState
    {
        /// <summary>
        /// Default value before a key is marked used or unused.
        /// </summary>
        None,
        /// <summary>
        /// 按钮被使用
        /// </summary>
        Use,
        /// <summary>
        /// 按钮未被使用
        /// </summary>
        NotUse
    }

    /// <summary>
    /// 单词结果
    /// </summary>
    public enum WordState
    {
        /// <summary>
        /// 正确
        /// </summary>
        Correct,
        /// <summary>
        /// 错误
        /// </summary>
        Wrong,
        /// <summary>
        /// 额外单词
        /// </summary>
        Extra,
        /// <summary>
        /// 少于游戏长度
        /// </summary>
        TooShort,
        /// <summary>
        /// 多于游戏长度
        /// </summary>
        Toolong
    }

    /// <summary>
    /// 显示状态
    /// </summary>
    public enum ShowState
    {
        /// <summary>
        /// 当前有值
        /// </summary>
        Cur,
        /// <summary>
        /// 当前位置响应提示类型，当前填充值有误
        /// </summary>
        Wrong,
        /// <summary>
        /// 当前玩家未操作
        /// </summary>
        PlayerNotInput
    }


    /// <summary>
    /// 记录区域状态
    /// </summary>
    public enum RecordState
    {
        /// <summary>
        /// 记录区域，某坐标响应提示类型，该字母存在且正确，直接显示高亮色。
        /// </summary>
        Correct,
        /// <summary>
        /// 记录区域，某坐标响应提示类型，该字母存在但位置错误，显示特殊颜色（可自定义色）
        /// </summary>
        WrongSeat,
        /// <summary>
        /// 普通的字母，无需特殊变化。
        /// </summary>
        NoUse
    }
}

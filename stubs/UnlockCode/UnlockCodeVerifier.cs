// 拡張機能利用コード (unlock code) の検証 - 代替品 (stand-in)
//
// This is the plain stand-in for the unlock-code (拡張機能利用コード) verifier,
// which is not in this source. The unlock code is a licence check and it stays
// in force: this stand-in accepts no code. No key exists and none is made here,
// so every code is rejected and the features behind it stay locked.

namespace FortniteReplayAnalyze
{
    /// <summary>
    /// 拡張機能利用コードの検証 (代替品: どのコードも受け付けない)
    /// </summary>
    internal static class UnlockCodeVerifier
    {
        /// <summary>
        /// 拡張機能を利用できるコードか (代替品: 常にfalse)
        /// </summary>
        public static bool IsEnhanced(string code)
        {
            return false;
        }

        /// <summary>
        /// パワーユーザー機能を利用できるコードか (代替品: 常にfalse)
        /// </summary>
        public static bool IsPower(string code)
        {
            return false;
        }
    }
}

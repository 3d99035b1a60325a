namespace FortniteReplayAnalyze.Exceptions
{
    /// <summary>
    /// 同じ名前のポイント表が既に存在する
    /// </summary>
    public class NameDuplicationException : Exception
    {
    }
}

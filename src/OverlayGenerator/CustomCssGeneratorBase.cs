namespace OverlayGenerator
{
    /// <summary>
    /// CSS生成テンプレートの基底
    /// </summary>
    public class CustomCssGeneratorBase : FortniteReplayAnalyze.SimpleHtmlResultGeneratorBase
    {
    }
}

/*
 * Sets Windows Forms visual styles and the text rendering default; this must run before any window
 * is created.
 */
namespace FortniteReplayAnalyze
{
    /// <summary>
    /// アプリケーション構成 (.NET 6以降で生成されるクラスの代わり)
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}

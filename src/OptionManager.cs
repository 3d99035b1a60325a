/*
 * Wraps each saved setting in a static getter and setter over Properties.Settings.Default. Setters
 * write their value and then save, so each change is stored at once, and getters read the live
 * value without caching. String settings that must not be null are turned into an empty string,
 * and the two enum settings are stored as member names and parsed back with a fixed fallback.
 */
using System;
using FortniteReplayAnalyze.Properties;

namespace FortniteReplayAnalyze
{
    /// <summary>
    /// 設定の読み書き (Properties.Settings に保存し、次回起動時に引き継ぐ)
    /// </summary>
    public static class OptionManager
    {
        /// <summary>
        /// 撃破したプレイヤー/マッチ統計の表示位置
        /// </summary>
        public enum LayoutDefeatForm
        {
            /// <summary>
            /// RIGHT is both value 0 and the fallback when the stored text does not parse.
            /// </summary>
            RIGHT,
            LEFT
        }

        /// <summary>
        /// 複数マッチ集計の撃破ポイントの割り当て
        /// </summary>
        public enum EliminationScore
        {
            /// <summary>
            /// TEAM is the fallback for an unreadable stored value.
            /// </summary>
            TEAM,
            PERSONAL
        }

        /// <summary>
        /// 設定を保存する
        /// </summary>
        private static void Save()
        {
            // Saves every setting in the set, not only the one just changed.
            Settings.Default.Save();
        }

        // ---- チーム撃破数 ----

        /// <summary>
        /// チーム撃破数をプレイヤー毎撃破数の合計で表示するか (falseはリプレイファイル内のチーム撃破数)
        /// </summary>
        public static bool isTeamKillByPlayers()
        {
            // Read by Form1.displayResult: true sums each member's kills, and false uses the team
            // count from the replay.
            return Settings.Default.TeamKillByPlayers;
        }

        public static void setTeamKillByPlayers(bool value)
        {
            Settings.Default.TeamKillByPlayers = value;
            Save();
        }

        // ---- 拡張機能利用コード ----

        /// <summary>
        /// 拡張機能利用コード
        /// </summary>
        public static string getEnhanceFunctionCode()
        {
            // Never returns null, so the verifier always receives a string.
            return Settings.Default.EnhancedFunctionCode ?? "";
        }

        public static void setEnhancedFunctionCode(string code)
        {
            // A null is stored as empty, so the getter and this setter agree.
            Settings.Default.EnhancedFunctionCode = code ?? "";
            Save();
        }

        /// <summary>
        /// 拡張機能を利用できるか (拡張機能利用コードの検証結果)
        /// </summary>
        public static bool isEnhancedUser()
        {
            // Verifies the stored code on every call, so a newly saved code takes effect at the
            // next check without a restart.
            return UnlockCodeVerifier.IsEnhanced(getEnhanceFunctionCode());
        }

        /// <summary>
        /// パワーユーザー機能を利用できるか (拡張機能利用コードの検証結果)
        /// </summary>
        public static bool isPowerUser()
        {
            // Uses the same stored code as isEnhancedUser but a separate check, so the two results
            // are independent.
            return UnlockCodeVerifier.IsPower(getEnhanceFunctionCode());
        }

        // ---- 表示 ----

        /// <summary>
        /// プレイヤーの機種情報を表示するか
        /// </summary>
        public static bool isDisplayPlatform()
        {
            // When false, Form1 leaves the platform cell empty for humans; bots show Bot either
            // way.
            return Settings.Default.DisplayPlatform;
        }

        public static void setDisplayPlatform(bool value)
        {
            Settings.Default.DisplayPlatform = value;
            Save();
        }

        /// <summary>
        /// 匿名プレイヤーを匿名表示にするか
        /// </summary>
        public static bool GetDisplayAnonymous()
        {
            // Only players flagged anonymous are hidden, and only while this is true.
            return Settings.Default.DisplayAnonymous;
        }

        public static void SetDisplayAnonymous(bool value)
        {
            Settings.Default.DisplayAnonymous = value;
            Save();
        }

        /// <summary>
        /// プレイヤー名をクリックでコピーするか
        /// </summary>
        public static bool GetClipPlayerName()
        {
            return Settings.Default.ClipPlayerName;
        }

        public static void SetClipPlayerName(bool value)
        {
            Settings.Default.ClipPlayerName = value;
            Save();
        }

        /// <summary>
        /// 撃破したプレイヤー/マッチ統計を表示するか
        /// </summary>
        public static bool GetDisplayDefeat()
        {
            // Form1 opens or updates the defeat window only while this is true; turning it off
            // leaves an open window with its last content.
            return Settings.Default.DisplayDefeat;
        }

        public static void SetDisplayDefeat(bool value)
        {
            Settings.Default.DisplayDefeat = value;
            Save();
        }

        /// <summary>
        /// 撃破したプレイヤー/マッチ統計の表示位置
        /// </summary>
        public static LayoutDefeatForm GetLayoutDefeat()
        {
            // Parsing is case-sensitive, so LEFT restores LEFT, while left or an empty value falls
            // back to RIGHT.
            if (Enum.TryParse(Settings.Default.LayoutDefeat, out LayoutDefeatForm layout))
            {
                return layout;
            }
            return LayoutDefeatForm.RIGHT;
        }

        public static void SetLayoutDefeat(LayoutDefeatForm layout)
        {
            // Stores the member name so GetLayoutDefeat can parse it back.
            Settings.Default.LayoutDefeat = layout.ToString();
            Save();
        }

        /// <summary>
        /// 残プレイヤー数/降下グラフを表示するか
        /// </summary>
        public static bool GetDisplayPlayerLeft()
        {
            return Settings.Default.DisplayPlayerLeft;
        }

        public static void SetDisplayPlayerLeft(bool value)
        {
            Settings.Default.DisplayPlayerLeft = value;
            Save();
        }

        /// <summary>
        /// ボット数の背景色をハイライトするか
        /// </summary>
        public static bool GetDisplayBotMatchHighlight()
        {
            return Settings.Default.DisplayBotMatchHighlight;
        }

        public static void SetDisplayBotMatchHighlight(bool value)
        {
            Settings.Default.DisplayBotMatchHighlight = value;
            Save();
        }

        /// <summary>
        /// 初動の撃破とみなすストームフェーズ (1-12, 13はすべて)
        /// </summary>
        public static int GetEliminationPhase()
        {
            // Uses the same 1-13 scale that AnalyzedData.ElapsedToStormPhase returns, where 13
            // covers times past the twelfth phase.
            return Settings.Default.EliminationPhase;
        }

        public static void SetEliminationPhase(int phase)
        {
            // No range check is made, so a value outside 1-13 is stored as given.
            Settings.Default.EliminationPhase = phase;
            Save();
        }

        // ---- マップ表示 ----

        /// <summary>
        /// マップ画像ファイル
        /// </summary>
        public static string GetMapImagePath()
        {
            // Empty means no image has been chosen; null is never returned.
            return Settings.Default.MapImagePath ?? "";
        }

        public static void SetMapImagePath(string path)
        {
            Settings.Default.MapImagePath = path ?? "";
            Save();
        }

        /// <summary>
        /// プレイ軌跡を表示するか
        /// </summary>
        public static bool IsDisplayPlayerPath()
        {
            return Settings.Default.DisplayPlayerPath;
        }

        public static void SetDisplayPlayerPath(bool value)
        {
            Settings.Default.DisplayPlayerPath = value;
            Save();
        }

        /// <summary>
        /// ストーム遷移を表示するか
        /// </summary>
        public static bool IsDisplayStorm()
        {
            return Settings.Default.DisplayStorm;
        }

        public static void SetDisplayStorm(bool value)
        {
            Settings.Default.DisplayStorm = value;
            Save();
        }

        /// <summary>
        /// 撃破地点を表示するか
        /// </summary>
        public static bool IsDisplayDefeatPointInMap()
        {
            return Settings.Default.DisplayDefeatPointInMap;
        }

        public static void SetDisplayDefeatPointInMap(bool value)
        {
            Settings.Default.DisplayDefeatPointInMap = value;
            Save();
        }

        /// <summary>
        /// 撃破プレイヤー名を表示するか
        /// </summary>
        public static bool IsDisplayDefeatPlayerInMap()
        {
            return Settings.Default.DisplayDefeatPlayerInMap;
        }

        public static void SetDisplayDefeatPlayerInMap(bool value)
        {
            Settings.Default.DisplayDefeatPlayerInMap = value;
            Save();
        }

        /// <summary>
        /// マッチ統計を表示するか
        /// </summary>
        public static bool IsDisplayMatchResultInMap()
        {
            return Settings.Default.DisplayMatchResultInMap;
        }

        public static void SetDisplayMatchResultInMap(bool value)
        {
            Settings.Default.DisplayMatchResultInMap = value;
            Save();
        }

        /// <summary>
        /// 全プレイヤーの被撃破地点を表示するか
        /// </summary>
        public static bool IsDisplayDeathLocationsInMap()
        {
            return Settings.Default.DisplayDeathLocationsInMap;
        }

        public static void SetDisplayDeathLocationsInMap(bool value)
        {
            Settings.Default.DisplayDeathLocationsInMap = value;
            Save();
        }

        /// <summary>
        /// バトルバス航路を表示するか
        /// </summary>
        public static bool IsDisplayBusPathInMap()
        {
            return Settings.Default.DisplayBusPathInMap;
        }

        public static void SetDisplayBusPathInMap(bool value)
        {
            Settings.Default.DisplayBusPathInMap = value;
            Save();
        }

        /// <summary>
        /// 生存プレイヤーを表示するか (設定画面からは常にtrue)
        /// </summary>
        public static void SetDisplayAlivePlayer(bool value)
        {
            Settings.Default.DisplayAlivePlayer = value;
            Save();
        }

        /// <summary>
        /// 降下時の隣接プレイヤーを表示するか
        /// </summary>
        public static bool IsDisplayNearyLanding()
        {
            return Settings.Default.DisplayNearyLanding;
        }

        public static void SetDisplayNearyLanding(bool value)
        {
            Settings.Default.DisplayNearyLanding = value;
            Save();
        }

        /// <summary>
        /// 隣接プレイヤーとみなす開始からの時間(分)
        /// </summary>
        public static int GetElapsedNearly()
        {
            return Settings.Default.ElapsedNearly;
        }

        public static void SetElapsedNearly(int minutes)
        {
            // Stored as given, with no range check on the minutes.
            Settings.Default.ElapsedNearly = minutes;
            Save();
        }

        /// <summary>
        /// グライダー降下経路を表示するか
        /// </summary>
        public static bool GetDisplayDescentPath()
        {
            return Settings.Default.DisplayDescentPath;
        }

        public static void SetDisplayDescentPath(bool value)
        {
            Settings.Default.DisplayDescentPath = value;
            Save();
        }

        /// <summary>
        /// 救援物資/ラマの位置を表示するか
        /// </summary>
        public static bool GetDisplaySupplyDrops()
        {
            return Settings.Default.DisplaySupplyDrops;
        }

        public static void SetDisplaySupplyDrops(bool value)
        {
            Settings.Default.DisplaySupplyDrops = value;
            Save();
        }

        // ---- 順位の補完 ----

        /// <summary>
        /// 破損リプレイの順位復元 (Solo限定・実験的実装)
        /// </summary>
        public static bool GetRecoverPlacement()
        {
            // This is separate from RecoverPlacement2; Form1's missing-placement prompt reads only
            // the latter.
            return Settings.Default.RecoverPlacement;
        }

        public static void SetRecoverPlacement(bool value)
        {
            Settings.Default.RecoverPlacement = value;
            Save();
        }

        /// <summary>
        /// 欠損順位を補完するか
        /// </summary>
        public static bool GetRecoverPlacement2()
        {
            // Form1 offers to enable this when a team has placement 0 and sets it to true on Yes;
            // while it is true, the prompt is skipped.
            return Settings.Default.RecoverPlacement2;
        }

        public static void SetRecoverPlacement2(bool value)
        {
            // Saved immediately, so the analysis that Form1 reruns right after reads the new
            // value.
            Settings.Default.RecoverPlacement2 = value;
            Save();
        }

        /// <summary>
        /// 欠損順位の設定を確認しないか
        /// </summary>
        public static bool GetNeverDisplayConfirmRecover()
        {
            // When true, Form1 never asks and recovery stays as it was set.
            return Settings.Default.NeverDisplayConfirmRecover;
        }

        public static void SetNeverDisplayConfirmRecover(bool value)
        {
            Settings.Default.NeverDisplayConfirmRecover = value;
            Save();
        }

        // ---- HTML出力 ----

        /// <summary>
        /// HTML出力時に自動でブラウザを起動するか
        /// </summary>
        public static bool isAutoOpenHtml()
        {
            // Checked by Form1.OpenOutputHtml after each HTML file is written.
            return Settings.Default.AutoOpenHtml;
        }

        public static void setAutoOpenHtml(bool value)
        {
            Settings.Default.AutoOpenHtml = value;
            Save();
        }

        /// <summary>
        /// HTML出力タイプ ("Standard" / "Custom" / "HTMLOnly")
        /// </summary>
        public static string GetOutputHtmlType()
        {
            // Returned as stored, not coalesced. Form1.OutputHtmlHead matches only Standard and
            // Custom exactly and treats any other value, null included, as no additions.
            return Settings.Default.OutputHtmlType;
        }

        public static void SetOutputHtmlType(string type)
        {
            // Stored unchanged, so a null or misspelled type means HTML output gets no head
            // additions.
            Settings.Default.OutputHtmlType = type;
            Save();
        }

        /// <summary>
        /// HTMLタイトル
        /// </summary>
        public static string GetHtmlTitle()
        {
            // Passed to the HTML generator as the page title and never null.
            return Settings.Default.HtmlTitle ?? "";
        }

        public static void SetHtmlTitle(string title)
        {
            Settings.Default.HtmlTitle = title ?? "";
            Save();
        }

        /// <summary>
        /// HTML表示カラー ("dark" / "light")
        /// </summary>
        public static string GetHtmlTableColorMode()
        {
            // Only the exact value light selects light colors; anything else, null included, gives
            // the dark scheme.
            return Settings.Default.HtmlTableColorMode;
        }

        public static void SetHtmlTableColorMode(string mode)
        {
            // Stored as given; casing matters because the reader compares against light exactly.
            Settings.Default.HtmlTableColorMode = mode;
            Save();
        }

        /// <summary>
        /// HTML出力にプレイヤー別キル数を出力するか
        /// </summary>
        public static bool GetOutputPlayerKills()
        {
            // Handed to the HTML generator, which decides whether per-player kill counts appear.
            return Settings.Default.OutputPlayerKills;
        }

        public static void SetOutputPlayerKills(bool value)
        {
            Settings.Default.OutputPlayerKills = value;
            Save();
        }

        /// <summary>
        /// 結果ファイルの出力フォルダ (未設定は"")
        /// </summary>
        public static string getDirOutputResultFile()
        {
            // Empty means unset, and Form1.SelectOutputFile then starts in My Documents.
            return Settings.Default.DirOutputResultFile ?? "";
        }

        public static void setDirOutputResultFile(string dir)
        {
            // Form1 stores the folder of each confirmed save here.
            Settings.Default.DirOutputResultFile = dir ?? "";
            Save();
        }

        // ---- 複数マッチ集計 ----

        /// <summary>
        /// 撃破ポイントの割り当て (チーム全員で共有 / プレイヤー毎)
        /// </summary>
        public static EliminationScore GetEliminationScoreType()
        {
            // Uses the same name-based storage as the layout setting; text that does not parse
            // yields TEAM.
            if (Enum.TryParse(Settings.Default.EliminationScoreType, out EliminationScore score))
            {
                return score;
            }
            return EliminationScore.TEAM;
        }

        public static void SetEliminationScoreType(EliminationScore score)
        {
            Settings.Default.EliminationScoreType = score.ToString();
            Save();
        }

        /// <summary>
        /// HTML出力内容のカスタム画面を表示するか
        /// </summary>
        public static bool IsDisplayOutputHtmlOptions()
        {
            return Settings.Default.DisplayOutputHtmlOptions;
        }

        public static void SetDisplayOutputHtmlOptions(bool value)
        {
            Settings.Default.DisplayOutputHtmlOptions = value;
            Save();
        }

        /// <summary>
        /// カスタムHTML出力の項目 (ビクロイ数, 平均撃破数, 平均順位, 撃破ポイント, 順位ポイント)
        /// </summary>
        public static void SetOutputHtmlOpsions(bool vr, bool avgElim, bool avgPlace, bool elimPoint, bool placePoint)
        {
            // All five values are written first and then saved together once.
            Settings.Default.OutputHtmlVR = vr;
            Settings.Default.OutputHtmlAvgElim = avgElim;
            Settings.Default.OutputHtmlAvgPlace = avgPlace;
            Settings.Default.OutputHtmlElimPoint = elimPoint;
            Settings.Default.OutputHtmlPlacePoint = placePoint;
            Save();
        }

        /// <summary>
        /// カスタムHTML出力: ビクロイ数
        /// </summary>
        public static bool IsOutputHtmlVR()
        {
            return Settings.Default.OutputHtmlVR;
        }

        /// <summary>
        /// カスタムHTML出力: 平均撃破数
        /// </summary>
        public static bool IsOutputHtmlAvgElim()
        {
            return Settings.Default.OutputHtmlAvgElim;
        }

        /// <summary>
        /// カスタムHTML出力: 平均順位
        /// </summary>
        public static bool IsOutputHtmlAvgPlace()
        {
            return Settings.Default.OutputHtmlAvgPlace;
        }

        /// <summary>
        /// カスタムHTML出力: 撃破ポイント
        /// </summary>
        public static bool IsOutputHtmlElimPoint()
        {
            return Settings.Default.OutputHtmlElimPoint;
        }

        /// <summary>
        /// カスタムHTML出力: 順位ポイント
        /// </summary>
        public static bool IsOutputHtmlPlacePoint()
        {
            return Settings.Default.OutputHtmlPlacePoint;
        }

        /// <summary>
        /// 固定チームで集計するか
        /// </summary>
        public static bool IsFixedTeam()
        {
            return Settings.Default.IsFixedTeam;
        }

        public static void SetFixedTeam(bool value)
        {
            Settings.Default.IsFixedTeam = value;
            Save();
        }

        // ---- その他 ----

        /// <summary>
        /// マッチ記録の表示範囲を今日にするか (falseは24時間)
        /// </summary>
        public static bool IsRecordsRangeToday()
        {
            return Settings.Default.RecordsRangeToday;
        }

        public static void SetRecordsRangeToday(bool value)
        {
            Settings.Default.RecordsRangeToday = value;
            Save();
        }

        /// <summary>
        /// Fortnite Tracker表示の確認を以降表示しないか
        /// </summary>
        public static bool GetTrackerConfirm()
        {
            return Settings.Default.TrackerConfirm;
        }

        public static void SetTrackerConfirm(bool value)
        {
            Settings.Default.TrackerConfirm = value;
            Save();
        }

        /// <summary>
        /// リプレイオーナーのプレイヤーID (リプレイから分からない場合に使う, 未設定は"")
        /// </summary>
        public static string GetIAm()
        {
            // Never null; empty means no ID has been configured.
            return Settings.Default.IAm ?? "";
        }
    }
}

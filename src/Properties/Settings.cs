/*
 * Keeps user-scoped preferences that last between runs in the standard .NET application settings
 * store, reached through the one shared Default instance. Each property reads and writes the base
 * indexer under a key equal to its own name, then casts the stored object back to its declared
 * type. Until a value is assigned or loaded, a read returns the DefaultSettingValue converted to
 * that type. Assignments change only the values in memory; Save first assigns every property to
 * itself and then writes them all.
 */
using System.Configuration;

namespace FortniteReplayAnalyze.Properties
{
    /// <summary>
    /// ユーザー設定 (実行のたびに引き継がれる)
    /// 既定値は各設定画面の初期状態
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Created once, when the class is first used; Synchronized wraps it so its members can be
        /// used from several threads.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Every caller shares this one instance, so a change made anywhere is seen everywhere and
        /// is written by the next Save.
        /// </summary>
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// 設定を保存する
        /// Monoは既定値のままの設定を空の値で保存してしまうため、
        /// 保存の前にすべての設定に現在の値を入れ直しておく
        /// </summary>
        public override void Save()
        {
            // Walks every property the base class found on this type, including ones not touched
            // during this run.
            foreach (SettingsProperty property in Properties)
            {
                // Reading gives the loaded or default value; writing it back makes each one count
                // as explicitly set, so the default is written out as a real value.
                this[property.Name] = this[property.Name];
            }
            // Must come after the loop so the store sees the values just assigned; calling it
            // first would write the state from before they were set.
            base.Save();
        }

        /// <summary>
        /// チーム撃破数をプレイヤー毎撃破数の合計で表示する
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool TeamKillByPlayers
        {
            get
            {
                // The key must match the property name exactly, because the base class registers
                // each setting under its property name; a misspelt key throws at run time.
                return (bool)this["TeamKillByPlayers"];
            }
            set
            {
                // Changes only the value in memory and raises the base class's change events;
                // nothing reaches disk until Save is called.
                this["TeamKillByPlayers"] = value;
            }
        }

        /// <summary>
        /// 拡張機能利用コード
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string EnhancedFunctionCode
        {
            get
            {
                // Starts empty; the value is returned exactly as stored, with no format check
                // here.
                return (string)this["EnhancedFunctionCode"];
            }
            set
            {
                this["EnhancedFunctionCode"] = value;
            }
        }

        /// <summary>
        /// プレイヤーの機種情報を表示する
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool DisplayPlatform
        {
            get
            {
                // The unboxing cast needs a stored bool; the default text False is converted to
                // false before the first read.
                return (bool)this["DisplayPlatform"];
            }
            set
            {
                this["DisplayPlatform"] = value;
            }
        }

        /// <summary>
        /// HTML出力時に自動でブラウザを起動する
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool AutoOpenHtml
        {
            get
            {
                // Defaults to true, so this stays on until the user turns it off and the settings
                // are saved.
                return (bool)this["AutoOpenHtml"];
            }
            set
            {
                this["AutoOpenHtml"] = value;
            }
        }

        /// <summary>
        /// HTML出力タイプ (Standard / Custom / HTMLOnly)
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Standard")]
        public string OutputHtmlType
        {
            get
            {
                return (string)this["OutputHtmlType"];
            }
            set
            {
                // The setter accepts any string, so a value outside the listed choices is stored
                // as it is, and readers must cope with it.
                this["OutputHtmlType"] = value;
            }
        }

        /// <summary>
        /// HTMLタイトル
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("マッチ結果")]
        public string HtmlTitle
        {
            get
            {
                // The default title is the literal in the attribute; an assigned empty string is
                // stored and returned as empty.
                return (string)this["HtmlTitle"];
            }
            set
            {
                this["HtmlTitle"] = value;
            }
        }

        /// <summary>
        /// HTML表示カラー (dark / light)
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("dark")]
        public string HtmlTableColorMode
        {
            get
            {
                // Defaults to dark; nothing here limits the value to the two listed modes.
                return (string)this["HtmlTableColorMode"];
            }
            set
            {
                this["HtmlTableColorMode"] = value;
            }
        }

        /// <summary>
        /// HTML出力にプレイヤー別キル数を出力する
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool OutputPlayerKills
        {
            get
            {
                // Starts as true from the attribute; the cast fails if anything other than a bool
                // is stored under this key.
                return (bool)this["OutputPlayerKills"];
            }
            set
            {
                this["OutputPlayerKills"] = value;
            }
        }

        /// <summary>
        /// 撃破したプレイヤー/マッチ統計を表示する
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DisplayDefeat
        {
            get
            {
                // Default true; this flag decides whether the panel appears, while LayoutDefeat
                // decides its side, and each is stored separately.
                return (bool)this["DisplayDefeat"];
            }
            set
            {
                this["DisplayDefeat"] = value;
            }
        }

        /// <summary>
        /// 撃破したプレイヤー/マッチ統計の表示位置 (RIGHT / LEFT)
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("RIGHT")]
        public string LayoutDefeat
        {
            get
            {
                return (string)this["LayoutDefeat"];
            }
            set
            {
                // Upper-case RIGHT is the default; the setter does not restrict the value to RIGHT
                // or LEFT.
                this["LayoutDefeat"] = value;
            }
        }

        /// <summary>
        /// 匿名表示にする
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DisplayAnonymous
        {
            get
            {
                // Starts as true, so anonymous display is in effect on the first run.
                return (bool)this["DisplayAnonymous"];
            }
            set
            {
                this["DisplayAnonymous"] = value;
            }
        }

        /// <summary>
        /// マップ画像ファイル
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MapImagePath
        {
            get
            {
                return (string)this["MapImagePath"];
            }
            set
            {
                // Stores whatever path it is given, without checking that the file exists or is an
                // image.
                this["MapImagePath"] = value;
            }
        }

        /// <summary>
        /// プレイヤー名をクリックでコピーする
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ClipPlayerName
        {
            get
            {
                // Off by default; the user must turn it on, and the change lasts beyond this run
                // only if Save is called.
                return (bool)this["ClipPlayerName"];
            }
            set
            {
                this["ClipPlayerName"] = value;
            }
        }

        /// <summary>
        /// マップにプレイ軌跡を表示する
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DisplayPlayerPath
        {
            get
            {
                // Each map overlay flag in this class defaults to true, so on a first run the map
                // shows every one of them.
                return (bool)this["DisplayPlayerPath"];
            }
            set
            {
                this["DisplayPlayerPath"] = value;
            }
        }

        /// <summary>
        /// マップにストーム遷移を表示する
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DisplayStorm
        {
            get
            {
                // Being user-scoped, the value is kept per user account, so each account keeps its
                // own choice.
                return (bool)this["DisplayStorm"];
            }
            set
            {
                this["DisplayStorm"] = value;
            }
        }

        /// <summary>
        /// マップに撃破地点を表示する
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DisplayDefeatPointInMap
        {
            get
            {
                // Independent of DisplayDefeatPlayerInMap; nothing here links the two, so either
                // can be on without the other.
                return (bool)this["DisplayDefeatPointInMap"];
            }
            set
            {
                this["DisplayDefeatPointInMap"] = value;
            }
        }

        /// <summary>
        /// マップに撃破プレイヤー名を表示する
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DisplayDefeatPlayerInMap
        {
            get
            {
                // Paired with DisplayDefeatPointInMap but stored under its own key, so each is
                // saved separately.
                return (bool)this["DisplayDefeatPlayerInMap"];
            }
            set
            {
                this["DisplayDefeatPlayerInMap"] = value;
            }
        }

        /// <summary>
        /// マップにマッチ統計を表示する
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DisplayMatchResultInMap
        {
            get
            {
                // Separate from DisplayDefeat; the two flags are stored and toggled independently.
                return (bool)this["DisplayMatchResultInMap"];
            }
            set
            {
                this["DisplayMatchResultInMap"] = value;
            }
        }

        /// <summary>
        /// マップに全プレイヤーの被撃破地点を表示する
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DisplayDeathLocationsInMap
        {
            get
            {
                // Default true; setting it to false affects only this session until Save writes
                // it.
                return (bool)this["DisplayDeathLocationsInMap"];
            }
            set
            {
                this["DisplayDeathLocationsInMap"] = value;
            }
        }

        /// <summary>
        /// マップにバトルバス航路を表示する
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DisplayBusPathInMap
        {
            get
            {
                // Casting the indexer result to bool unboxes it, so a stored value of another type
                // would throw InvalidCastException here.
                return (bool)this["DisplayBusPathInMap"];
            }
            set
            {
                this["DisplayBusPathInMap"] = value;
            }
        }

        /// <summary>
        /// マップに生存プレイヤーを表示する
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DisplayAlivePlayer
        {
            get
            {
                // Defaults to true, like the other map flags.
                return (bool)this["DisplayAlivePlayer"];
            }
            set
            {
                this["DisplayAlivePlayer"] = value;
            }
        }

        /// <summary>
        /// マップに降下時の隣接プレイヤーを表示する
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DisplayNearyLanding
        {
            get
            {
                // The key keeps the property's exact spelling, so renaming the property means
                // changing this string too, or reads will fail.
                return (bool)this["DisplayNearyLanding"];
            }
            set
            {
                this["DisplayNearyLanding"] = value;
            }
        }

        /// <summary>
        /// 隣接プレイヤーとみなす開始からの時間(分)
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("5")]
        public int ElapsedNearly
        {
            get
            {
                // Defaults to 5, converted from the attribute text to an int; the setter takes any
                // int, zero and negatives included, without a range check.
                return (int)this["ElapsedNearly"];
            }
            set
            {
                this["ElapsedNearly"] = value;
            }
        }

        /// <summary>
        /// 残プレイヤー数/降下グラフを表示する
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DisplayPlayerLeft
        {
            get
            {
                // Converted from the attribute text True on the first read, then stored per user.
                return (bool)this["DisplayPlayerLeft"];
            }
            set
            {
                this["DisplayPlayerLeft"] = value;
            }
        }

        /// <summary>
        /// ボット数の背景色をハイライトする
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DisplayBotMatchHighlight
        {
            get
            {
                // On by default; like every flag here, turning it off takes effect in memory at
                // once but lasts only after Save.
                return (bool)this["DisplayBotMatchHighlight"];
            }
            set
            {
                this["DisplayBotMatchHighlight"] = value;
            }
        }

        /// <summary>
        /// マップにグライダー降下経路を表示する
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DisplayDescentPath
        {
            get
            {
                // Stored separately from DisplayBusPathInMap, so the bus route and the glider path
                // can be shown independently.
                return (bool)this["DisplayDescentPath"];
            }
            set
            {
                this["DisplayDescentPath"] = value;
            }
        }

        /// <summary>
        /// マップに救援物資/ラマの位置を表示する
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DisplaySupplyDrops
        {
            get
            {
                // Defaults to true; one flag controls both kinds of marker named in its summary.
                return (bool)this["DisplaySupplyDrops"];
            }
            set
            {
                this["DisplaySupplyDrops"] = value;
            }
        }

        /// <summary>
        /// 初動の撃破とみなすストームフェーズ (13はすべて)
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int EliminationPhase
        {
            get
            {
                // Defaults to phase 1; the setter takes any int, so values below 1 or above 13 are
                // stored unchecked and left to readers.
                return (int)this["EliminationPhase"];
            }
            set
            {
                this["EliminationPhase"] = value;
            }
        }

        /// <summary>
        /// 破損リプレイの順位復元 (Solo限定・実験的実装)
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool RecoverPlacement
        {
            get
            {
                return (bool)this["RecoverPlacement"];
            }
            set
            {
                // Off by default, unlike RecoverPlacement2, which is on; they are separate keys,
                // and nothing in this class stops both being on.
                this["RecoverPlacement"] = value;
            }
        }

        /// <summary>
        /// 欠損順位を補完する
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool RecoverPlacement2
        {
            get
            {
                // Defaults to true; the numeric suffix is part of the key, so the indexer string
                // must keep it.
                return (bool)this["RecoverPlacement2"];
            }
            set
            {
                this["RecoverPlacement2"] = value;
            }
        }

        /// <summary>
        /// 欠損順位の設定を確認をしない
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool NeverDisplayConfirmRecover
        {
            get
            {
                // False by default, so the confirmation is shown until the user opts out and the
                // choice is saved.
                return (bool)this["NeverDisplayConfirmRecover"];
            }
            set
            {
                this["NeverDisplayConfirmRecover"] = value;
            }
        }

        /// <summary>
        /// 複数マッチ集計の撃破ポイントの割り当て (TEAM / PERSONAL)
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("TEAM")]
        public string EliminationScoreType
        {
            get
            {
                // Defaults to TEAM in upper case; the setter stores any string, so values other
                // than TEAM or PERSONAL are kept as given.
                return (string)this["EliminationScoreType"];
            }
            set
            {
                this["EliminationScoreType"] = value;
            }
        }

        /// <summary>
        /// HTML出力内容のカスタム画面を表示する
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DisplayOutputHtmlOptions
        {
            get
            {
                // True by default, so the custom screen appears until the user turns it off.
                return (bool)this["DisplayOutputHtmlOptions"];
            }
            set
            {
                this["DisplayOutputHtmlOptions"] = value;
            }
        }

        /// <summary>
        /// カスタムHTML出力: ビクロイ数
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool OutputHtmlVR
        {
            get
            {
                // Of the custom HTML flags that follow, the victory count and the two averages
                // default to true, and both point columns default to false.
                return (bool)this["OutputHtmlVR"];
            }
            set
            {
                this["OutputHtmlVR"] = value;
            }
        }

        /// <summary>
        /// カスタムHTML出力: 平均撃破数
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool OutputHtmlAvgElim
        {
            get
            {
                return (bool)this["OutputHtmlAvgElim"];
            }
            set
            {
                this["OutputHtmlAvgElim"] = value;
            }
        }

        /// <summary>
        /// カスタムHTML出力: 平均順位
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool OutputHtmlAvgPlace
        {
            get
            {
                return (bool)this["OutputHtmlAvgPlace"];
            }
            set
            {
                this["OutputHtmlAvgPlace"] = value;
            }
        }

        /// <summary>
        /// カスタムHTML出力: 撃破ポイント
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OutputHtmlElimPoint
        {
            get
            {
                // Starts false, so this point column is left out of custom output until it is
                // enabled.
                return (bool)this["OutputHtmlElimPoint"];
            }
            set
            {
                this["OutputHtmlElimPoint"] = value;
            }
        }

        /// <summary>
        /// カスタムHTML出力: 順位ポイント
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OutputHtmlPlacePoint
        {
            get
            {
                // Independent of OutputHtmlElimPoint; each point column has its own stored value.
                return (bool)this["OutputHtmlPlacePoint"];
            }
            set
            {
                this["OutputHtmlPlacePoint"] = value;
            }
        }

        /// <summary>
        /// マッチ記録の表示範囲を今日にする (falseは24時間)
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool RecordsRangeToday
        {
            get
            {
                // Default true; as a bool it can pick only one of the two ranges, so no other span
                // can be stored here.
                return (bool)this["RecordsRangeToday"];
            }
            set
            {
                this["RecordsRangeToday"] = value;
            }
        }

        /// <summary>
        /// Fortnite Tracker表示の確認を以降表示しない
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool TrackerConfirm
        {
            get
            {
                // Starts false, so the confirmation keeps appearing until the user ticks the
                // option and the settings are saved.
                return (bool)this["TrackerConfirm"];
            }
            set
            {
                this["TrackerConfirm"] = value;
            }
        }

        /// <summary>
        /// 複数マッチ集計で固定チームを使う
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IsFixedTeam
        {
            get
            {
                // Off by default; Player.FixedTeamId holds the fixed team a player belongs to.
                return (bool)this["IsFixedTeam"];
            }
            set
            {
                this["IsFixedTeam"] = value;
            }
        }

        /// <summary>
        /// 結果ファイルの出力フォルダ
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DirOutputResultFile
        {
            get
            {
                // Starts empty; the folder path is stored as given, with no check that it exists
                // or can be written to.
                return (string)this["DirOutputResultFile"];
            }
            set
            {
                this["DirOutputResultFile"] = value;
            }
        }

        /// <summary>
        /// リプレイオーナーのプレイヤーID (リプレイから分からない場合)
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string IAm
        {
            get
            {
                // Starts empty; stored as a plain player ID string with no format check.
                return (string)this["IAm"];
            }
            set
            {
                this["IAm"] = value;
            }
        }
    }
}

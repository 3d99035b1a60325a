namespace FortniteReplayAnalyze
{
    partial class FormSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radioBtnKillsByPlayers = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioBtnTeamKillsiInFile = new System.Windows.Forms.RadioButton();
            this.btnSettingsOK = new System.Windows.Forms.Button();
            this.btnSettingsCancel = new System.Windows.Forms.Button();
            this.cBoxDisplayPlatform = new System.Windows.Forms.CheckBox();
            this.tBoxEnhancedCode = new System.Windows.Forms.TextBox();
            this.lblEnhanced = new System.Windows.Forms.Label();
            this.gBoxHtmlType = new System.Windows.Forms.GroupBox();
            this.radioHtmlOnly = new System.Windows.Forms.RadioButton();
            this.radioCustomHtml = new System.Windows.Forms.RadioButton();
            this.radioStandardHtml = new System.Windows.Forms.RadioButton();
            this.cBoxAutoOpenHtml = new System.Windows.Forms.CheckBox();
            this.gBoxHtmlColor = new System.Windows.Forms.GroupBox();
            this.radioColorLight = new System.Windows.Forms.RadioButton();
            this.radioColorDark = new System.Windows.Forms.RadioButton();
            this.tBoxHtmlTitle = new System.Windows.Forms.TextBox();
            this.lblHtmlTitle = new System.Windows.Forms.Label();
            this.cBoxPlayerKills = new System.Windows.Forms.CheckBox();
            this.cBoxDisplayDefeat = new System.Windows.Forms.CheckBox();
            this.gBoxDefeatLayout = new System.Windows.Forms.GroupBox();
            this.rBLayoutDefeatLeft = new System.Windows.Forms.RadioButton();
            this.rBLayoutDefeatRight = new System.Windows.Forms.RadioButton();
            this.cBoxAnonymous = new System.Windows.Forms.CheckBox();
            this.btnMapImagePath = new System.Windows.Forms.Button();
            this.tBoxMapImagePath = new System.Windows.Forms.TextBox();
            this.cBoxClipPlayerName = new System.Windows.Forms.CheckBox();
            this.cBoxDisplayPlayPath = new System.Windows.Forms.CheckBox();
            this.cBoxMapDefeatPlayer = new System.Windows.Forms.CheckBox();
            this.cBoxMapDispDefeatPoint = new System.Windows.Forms.CheckBox();
            this.gBoxMap = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblElimPhase = new System.Windows.Forms.Label();
            this.trBarElimPhase = new System.Windows.Forms.TrackBar();
            this.cBoxSupplyDrops = new System.Windows.Forms.CheckBox();
            this.cBoxDescent = new System.Windows.Forms.CheckBox();
            this.cBoxPlayerLeft = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblElapsedNear = new System.Windows.Forms.Label();
            this.trBarNearly = new System.Windows.Forms.TrackBar();
            this.cBoxLandingOther = new System.Windows.Forms.CheckBox();
            this.cBoxBusPath = new System.Windows.Forms.CheckBox();
            this.cBoxDeathLocationsInMap = new System.Windows.Forms.CheckBox();
            this.cBoxMatchResultInMap = new System.Windows.Forms.CheckBox();
            this.cBoxMapDispStorm = new System.Windows.Forms.CheckBox();
            this.cBoxAlivePlayer = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cBoxBotBackground = new System.Windows.Forms.CheckBox();
            this.cBoxRecoverPlacement = new System.Windows.Forms.CheckBox();
            this.cBoxRecoverPlacement2 = new System.Windows.Forms.CheckBox();
            this.cBoxNeverDispRecover = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.gBoxHtmlType.SuspendLayout();
            this.gBoxHtmlColor.SuspendLayout();
            this.gBoxDefeatLayout.SuspendLayout();
            this.gBoxMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trBarElimPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trBarNearly)).BeginInit();
            this.SuspendLayout();
            // 
            // radioBtnKillsByPlayers
            // 
            this.radioBtnKillsByPlayers.AutoSize = true;
            this.radioBtnKillsByPlayers.Checked = true;
            this.radioBtnKillsByPlayers.Location = new System.Drawing.Point(22, 35);
            this.radioBtnKillsByPlayers.Name = "radioBtnKillsByPlayers";
            this.radioBtnKillsByPlayers.Size = new System.Drawing.Size(189, 21);
            this.radioBtnKillsByPlayers.TabIndex = 1;
            this.radioBtnKillsByPlayers.TabStop = true;
            this.radioBtnKillsByPlayers.Text = "チームプレイヤー毎撃破数の合計";
            this.radioBtnKillsByPlayers.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioBtnTeamKillsiInFile);
            this.groupBox1.Controls.Add(this.radioBtnKillsByPlayers);
            this.groupBox1.Location = new System.Drawing.Point(25, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(224, 100);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "チーム撃破数の表示内容";
            // 
            // radioBtnTeamKillsiInFile
            // 
            this.radioBtnTeamKillsiInFile.AutoSize = true;
            this.radioBtnTeamKillsiInFile.Location = new System.Drawing.Point(22, 60);
            this.radioBtnTeamKillsiInFile.Name = "radioBtnTeamKillsiInFile";
            this.radioBtnTeamKillsiInFile.Size = new System.Drawing.Size(190, 21);
            this.radioBtnTeamKillsiInFile.TabIndex = 2;
            this.radioBtnTeamKillsiInFile.Text = "リプレイファイル内のチーム撃破数";
            this.radioBtnTeamKillsiInFile.UseVisualStyleBackColor = true;
            // 
            // btnSettingsOK
            // 
            this.btnSettingsOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSettingsOK.Location = new System.Drawing.Point(775, 461);
            this.btnSettingsOK.Name = "btnSettingsOK";
            this.btnSettingsOK.Size = new System.Drawing.Size(75, 23);
            this.btnSettingsOK.TabIndex = 3;
            this.btnSettingsOK.Text = "OK";
            this.btnSettingsOK.UseVisualStyleBackColor = true;
            this.btnSettingsOK.Click += new System.EventHandler(this.btnSettingsOK_Click);
            // 
            // btnSettingsCancel
            // 
            this.btnSettingsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSettingsCancel.Location = new System.Drawing.Point(879, 461);
            this.btnSettingsCancel.Name = "btnSettingsCancel";
            this.btnSettingsCancel.Size = new System.Drawing.Size(75, 23);
            this.btnSettingsCancel.TabIndex = 4;
            this.btnSettingsCancel.Text = "キャンセル";
            this.btnSettingsCancel.UseVisualStyleBackColor = true;
            // 
            // cBoxDisplayPlatform
            // 
            this.cBoxDisplayPlatform.AutoSize = true;
            this.cBoxDisplayPlatform.Location = new System.Drawing.Point(46, 336);
            this.cBoxDisplayPlatform.Name = "cBoxDisplayPlatform";
            this.cBoxDisplayPlatform.Size = new System.Drawing.Size(193, 21);
            this.cBoxDisplayPlatform.TabIndex = 5;
            this.cBoxDisplayPlatform.Text = "プレイヤーの機種情報を表示する";
            this.cBoxDisplayPlatform.UseVisualStyleBackColor = true;
            // 
            // tBoxEnhancedCode
            // 
            this.tBoxEnhancedCode.Location = new System.Drawing.Point(289, 446);
            this.tBoxEnhancedCode.Name = "tBoxEnhancedCode";
            this.tBoxEnhancedCode.Size = new System.Drawing.Size(100, 25);
            this.tBoxEnhancedCode.TabIndex = 6;
            this.tBoxEnhancedCode.TextChanged += new System.EventHandler(this.tBoxEnhancedCode_TextChanged);
            // 
            // lblEnhanced
            // 
            this.lblEnhanced.AutoSize = true;
            this.lblEnhanced.Location = new System.Drawing.Point(289, 426);
            this.lblEnhanced.Name = "lblEnhanced";
            this.lblEnhanced.Size = new System.Drawing.Size(112, 17);
            this.lblEnhanced.TabIndex = 7;
            this.lblEnhanced.Text = "拡張機能利用コード";
            // 
            // gBoxHtmlType
            // 
            this.gBoxHtmlType.Controls.Add(this.radioHtmlOnly);
            this.gBoxHtmlType.Controls.Add(this.radioCustomHtml);
            this.gBoxHtmlType.Controls.Add(this.radioStandardHtml);
            this.gBoxHtmlType.Location = new System.Drawing.Point(289, 68);
            this.gBoxHtmlType.Name = "gBoxHtmlType";
            this.gBoxHtmlType.Size = new System.Drawing.Size(224, 114);
            this.gBoxHtmlType.TabIndex = 9;
            this.gBoxHtmlType.TabStop = false;
            this.gBoxHtmlType.Text = "HTML出力タイプ";
            // 
            // radioHtmlOnly
            // 
            this.radioHtmlOnly.AutoSize = true;
            this.radioHtmlOnly.Location = new System.Drawing.Point(24, 79);
            this.radioHtmlOnly.Name = "radioHtmlOnly";
            this.radioHtmlOnly.Size = new System.Drawing.Size(103, 21);
            this.radioHtmlOnly.TabIndex = 2;
            this.radioHtmlOnly.Text = "HTMLタグのみ";
            this.radioHtmlOnly.UseVisualStyleBackColor = true;
            // 
            // radioCustomHtml
            // 
            this.radioCustomHtml.AutoSize = true;
            this.radioCustomHtml.Location = new System.Drawing.Point(24, 54);
            this.radioCustomHtml.Name = "radioCustomHtml";
            this.radioCustomHtml.Size = new System.Drawing.Size(107, 21);
            this.radioCustomHtml.TabIndex = 1;
            this.radioCustomHtml.Text = "CSSカスタマイズ";
            this.radioCustomHtml.UseVisualStyleBackColor = true;
            // 
            // radioStandardHtml
            // 
            this.radioStandardHtml.AutoSize = true;
            this.radioStandardHtml.Checked = true;
            this.radioStandardHtml.Location = new System.Drawing.Point(24, 29);
            this.radioStandardHtml.Name = "radioStandardHtml";
            this.radioStandardHtml.Size = new System.Drawing.Size(52, 21);
            this.radioStandardHtml.TabIndex = 0;
            this.radioStandardHtml.TabStop = true;
            this.radioStandardHtml.Text = "標準";
            this.radioStandardHtml.UseVisualStyleBackColor = true;
            // 
            // cBoxAutoOpenHtml
            // 
            this.cBoxAutoOpenHtml.AutoSize = true;
            this.cBoxAutoOpenHtml.Checked = true;
            this.cBoxAutoOpenHtml.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxAutoOpenHtml.Location = new System.Drawing.Point(289, 33);
            this.cBoxAutoOpenHtml.Name = "cBoxAutoOpenHtml";
            this.cBoxAutoOpenHtml.Size = new System.Drawing.Size(243, 21);
            this.cBoxAutoOpenHtml.TabIndex = 0;
            this.cBoxAutoOpenHtml.Text = "HTML出力時に自動でブラウザを起動する";
            this.cBoxAutoOpenHtml.UseVisualStyleBackColor = true;
            // 
            // gBoxHtmlColor
            // 
            this.gBoxHtmlColor.Controls.Add(this.radioColorLight);
            this.gBoxHtmlColor.Controls.Add(this.radioColorDark);
            this.gBoxHtmlColor.Location = new System.Drawing.Point(290, 206);
            this.gBoxHtmlColor.Name = "gBoxHtmlColor";
            this.gBoxHtmlColor.Size = new System.Drawing.Size(224, 85);
            this.gBoxHtmlColor.TabIndex = 10;
            this.gBoxHtmlColor.TabStop = false;
            this.gBoxHtmlColor.Text = "HTML表示カラー";
            // 
            // radioColorLight
            // 
            this.radioColorLight.AutoSize = true;
            this.radioColorLight.Location = new System.Drawing.Point(22, 48);
            this.radioColorLight.Name = "radioColorLight";
            this.radioColorLight.Size = new System.Drawing.Size(53, 21);
            this.radioColorLight.TabIndex = 1;
            this.radioColorLight.TabStop = true;
            this.radioColorLight.Text = "ライト";
            this.radioColorLight.UseVisualStyleBackColor = true;
            // 
            // radioColorDark
            // 
            this.radioColorDark.AutoSize = true;
            this.radioColorDark.Checked = true;
            this.radioColorDark.Location = new System.Drawing.Point(22, 24);
            this.radioColorDark.Name = "radioColorDark";
            this.radioColorDark.Size = new System.Drawing.Size(54, 21);
            this.radioColorDark.TabIndex = 0;
            this.radioColorDark.TabStop = true;
            this.radioColorDark.Text = "ダーク";
            this.radioColorDark.UseVisualStyleBackColor = true;
            // 
            // tBoxHtmlTitle
            // 
            this.tBoxHtmlTitle.Location = new System.Drawing.Point(290, 367);
            this.tBoxHtmlTitle.Name = "tBoxHtmlTitle";
            this.tBoxHtmlTitle.Size = new System.Drawing.Size(224, 25);
            this.tBoxHtmlTitle.TabIndex = 11;
            this.tBoxHtmlTitle.Text = "マッチ結果";
            // 
            // lblHtmlTitle
            // 
            this.lblHtmlTitle.AutoSize = true;
            this.lblHtmlTitle.Location = new System.Drawing.Point(289, 347);
            this.lblHtmlTitle.Name = "lblHtmlTitle";
            this.lblHtmlTitle.Size = new System.Drawing.Size(81, 17);
            this.lblHtmlTitle.TabIndex = 12;
            this.lblHtmlTitle.Text = "HTMLタイトル";
            // 
            // cBoxPlayerKills
            // 
            this.cBoxPlayerKills.AutoSize = true;
            this.cBoxPlayerKills.Checked = true;
            this.cBoxPlayerKills.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxPlayerKills.Location = new System.Drawing.Point(290, 312);
            this.cBoxPlayerKills.Name = "cBoxPlayerKills";
            this.cBoxPlayerKills.Size = new System.Drawing.Size(247, 21);
            this.cBoxPlayerKills.TabIndex = 13;
            this.cBoxPlayerKills.Text = "HTML出力にプレイヤー別キル数を出力する";
            this.cBoxPlayerKills.UseVisualStyleBackColor = true;
            // 
            // cBoxDisplayDefeat
            // 
            this.cBoxDisplayDefeat.AutoSize = true;
            this.cBoxDisplayDefeat.Checked = true;
            this.cBoxDisplayDefeat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxDisplayDefeat.Location = new System.Drawing.Point(22, 22);
            this.cBoxDisplayDefeat.Name = "cBoxDisplayDefeat";
            this.cBoxDisplayDefeat.Size = new System.Drawing.Size(74, 21);
            this.cBoxDisplayDefeat.TabIndex = 14;
            this.cBoxDisplayDefeat.Text = "表示する";
            this.cBoxDisplayDefeat.UseVisualStyleBackColor = true;
            // 
            // gBoxDefeatLayout
            // 
            this.gBoxDefeatLayout.Controls.Add(this.rBLayoutDefeatLeft);
            this.gBoxDefeatLayout.Controls.Add(this.rBLayoutDefeatRight);
            this.gBoxDefeatLayout.Controls.Add(this.cBoxDisplayDefeat);
            this.gBoxDefeatLayout.Location = new System.Drawing.Point(28, 147);
            this.gBoxDefeatLayout.Name = "gBoxDefeatLayout";
            this.gBoxDefeatLayout.Size = new System.Drawing.Size(221, 102);
            this.gBoxDefeatLayout.TabIndex = 15;
            this.gBoxDefeatLayout.TabStop = false;
            this.gBoxDefeatLayout.Text = "撃破したプレイヤー/マッチ統計";
            // 
            // rBLayoutDefeatLeft
            // 
            this.rBLayoutDefeatLeft.AutoSize = true;
            this.rBLayoutDefeatLeft.Location = new System.Drawing.Point(52, 72);
            this.rBLayoutDefeatLeft.Name = "rBLayoutDefeatLeft";
            this.rBLayoutDefeatLeft.Size = new System.Drawing.Size(140, 21);
            this.rBLayoutDefeatLeft.TabIndex = 16;
            this.rBLayoutDefeatLeft.Text = "メイン画面の左に表示";
            this.rBLayoutDefeatLeft.UseVisualStyleBackColor = true;
            // 
            // rBLayoutDefeatRight
            // 
            this.rBLayoutDefeatRight.AutoSize = true;
            this.rBLayoutDefeatRight.Checked = true;
            this.rBLayoutDefeatRight.Location = new System.Drawing.Point(52, 47);
            this.rBLayoutDefeatRight.Name = "rBLayoutDefeatRight";
            this.rBLayoutDefeatRight.Size = new System.Drawing.Size(140, 21);
            this.rBLayoutDefeatRight.TabIndex = 15;
            this.rBLayoutDefeatRight.TabStop = true;
            this.rBLayoutDefeatRight.Text = "メイン画面の右に表示";
            this.rBLayoutDefeatRight.UseVisualStyleBackColor = true;
            // 
            // cBoxAnonymous
            // 
            this.cBoxAnonymous.AutoSize = true;
            this.cBoxAnonymous.Checked = true;
            this.cBoxAnonymous.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxAnonymous.Location = new System.Drawing.Point(46, 272);
            this.cBoxAnonymous.Name = "cBoxAnonymous";
            this.cBoxAnonymous.Size = new System.Drawing.Size(110, 21);
            this.cBoxAnonymous.TabIndex = 16;
            this.cBoxAnonymous.Text = "匿名表示にする";
            this.cBoxAnonymous.UseVisualStyleBackColor = true;
            // 
            // btnMapImagePath
            // 
            this.btnMapImagePath.Location = new System.Drawing.Point(557, 33);
            this.btnMapImagePath.Name = "btnMapImagePath";
            this.btnMapImagePath.Size = new System.Drawing.Size(84, 24);
            this.btnMapImagePath.TabIndex = 17;
            this.btnMapImagePath.Text = "マップ画像";
            this.btnMapImagePath.UseVisualStyleBackColor = true;
            this.btnMapImagePath.Click += new System.EventHandler(this.btnMapImagePath_Click);
            // 
            // tBoxMapImagePath
            // 
            this.tBoxMapImagePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tBoxMapImagePath.Location = new System.Drawing.Point(647, 32);
            this.tBoxMapImagePath.Name = "tBoxMapImagePath";
            this.tBoxMapImagePath.ReadOnly = true;
            this.tBoxMapImagePath.Size = new System.Drawing.Size(138, 25);
            this.tBoxMapImagePath.TabIndex = 18;
            this.tBoxMapImagePath.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBoxMapImagePath.DoubleClick += new System.EventHandler(this.lblMapImagePath_DblClick);
            // 
            // cBoxClipPlayerName
            // 
            this.cBoxClipPlayerName.AutoSize = true;
            this.cBoxClipPlayerName.Location = new System.Drawing.Point(46, 304);
            this.cBoxClipPlayerName.Name = "cBoxClipPlayerName";
            this.cBoxClipPlayerName.Size = new System.Drawing.Size(191, 21);
            this.cBoxClipPlayerName.TabIndex = 19;
            this.cBoxClipPlayerName.Text = "プレイヤー名をクリックでコピーする";
            this.cBoxClipPlayerName.UseVisualStyleBackColor = true;
            // 
            // cBoxDisplayPlayPath
            // 
            this.cBoxDisplayPlayPath.AutoSize = true;
            this.cBoxDisplayPlayPath.Checked = true;
            this.cBoxDisplayPlayPath.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxDisplayPlayPath.Location = new System.Drawing.Point(19, 56);
            this.cBoxDisplayPlayPath.Name = "cBoxDisplayPlayPath";
            this.cBoxDisplayPlayPath.Size = new System.Drawing.Size(116, 21);
            this.cBoxDisplayPlayPath.TabIndex = 20;
            this.cBoxDisplayPlayPath.Text = "プレイ軌跡を表示";
            this.cBoxDisplayPlayPath.UseVisualStyleBackColor = true;
            // 
            // cBoxMapDefeatPlayer
            // 
            this.cBoxMapDefeatPlayer.AutoSize = true;
            this.cBoxMapDefeatPlayer.Checked = true;
            this.cBoxMapDefeatPlayer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxMapDefeatPlayer.Location = new System.Drawing.Point(19, 107);
            this.cBoxMapDefeatPlayer.Name = "cBoxMapDefeatPlayer";
            this.cBoxMapDefeatPlayer.Size = new System.Drawing.Size(148, 21);
            this.cBoxMapDefeatPlayer.TabIndex = 21;
            this.cBoxMapDefeatPlayer.Text = "撃破プレイヤー名を表示";
            this.cBoxMapDefeatPlayer.UseVisualStyleBackColor = true;
            // 
            // cBoxMapDispDefeatPoint
            // 
            this.cBoxMapDispDefeatPoint.AutoSize = true;
            this.cBoxMapDispDefeatPoint.Checked = true;
            this.cBoxMapDispDefeatPoint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxMapDispDefeatPoint.Location = new System.Drawing.Point(19, 82);
            this.cBoxMapDispDefeatPoint.Name = "cBoxMapDispDefeatPoint";
            this.cBoxMapDispDefeatPoint.Size = new System.Drawing.Size(115, 21);
            this.cBoxMapDispDefeatPoint.TabIndex = 22;
            this.cBoxMapDispDefeatPoint.Text = "撃破地点を表示";
            this.cBoxMapDispDefeatPoint.UseVisualStyleBackColor = true;
            // 
            // gBoxMap
            // 
            this.gBoxMap.Controls.Add(this.label1);
            this.gBoxMap.Controls.Add(this.lblElimPhase);
            this.gBoxMap.Controls.Add(this.trBarElimPhase);
            this.gBoxMap.Controls.Add(this.cBoxSupplyDrops);
            this.gBoxMap.Controls.Add(this.cBoxDescent);
            this.gBoxMap.Controls.Add(this.cBoxPlayerLeft);
            this.gBoxMap.Controls.Add(this.label2);
            this.gBoxMap.Controls.Add(this.lblElapsedNear);
            this.gBoxMap.Controls.Add(this.trBarNearly);
            this.gBoxMap.Controls.Add(this.cBoxLandingOther);
            this.gBoxMap.Controls.Add(this.cBoxBusPath);
            this.gBoxMap.Controls.Add(this.cBoxDeathLocationsInMap);
            this.gBoxMap.Controls.Add(this.cBoxMatchResultInMap);
            this.gBoxMap.Controls.Add(this.cBoxMapDispStorm);
            this.gBoxMap.Controls.Add(this.cBoxDisplayPlayPath);
            this.gBoxMap.Controls.Add(this.cBoxMapDefeatPlayer);
            this.gBoxMap.Controls.Add(this.cBoxMapDispDefeatPoint);
            this.gBoxMap.Location = new System.Drawing.Point(557, 69);
            this.gBoxMap.Name = "gBoxMap";
            this.gBoxMap.Size = new System.Drawing.Size(411, 349);
            this.gBoxMap.TabIndex = 23;
            this.gBoxMap.TabStop = false;
            this.gBoxMap.Text = "マップ表示";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 214);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 17);
            this.label1.TabIndex = 36;
            this.label1.Text = "初動";
            // 
            // lblElimPhase
            // 
            this.lblElimPhase.AutoSize = true;
            this.lblElimPhase.Location = new System.Drawing.Point(160, 187);
            this.lblElimPhase.Name = "lblElimPhase";
            this.lblElimPhase.Size = new System.Drawing.Size(50, 17);
            this.lblElimPhase.TabIndex = 35;
            this.lblElimPhase.Text = "フェーズ1";
            // 
            // trBarElimPhase
            // 
            this.trBarElimPhase.Location = new System.Drawing.Point(37, 185);
            this.trBarElimPhase.Maximum = 13;
            this.trBarElimPhase.Minimum = 1;
            this.trBarElimPhase.Name = "trBarElimPhase";
            this.trBarElimPhase.Size = new System.Drawing.Size(127, 45);
            this.trBarElimPhase.TabIndex = 34;
            this.trBarElimPhase.Value = 1;
            this.trBarElimPhase.ValueChanged += new System.EventHandler(this.trBarElimPhase_ValueChanged);
            // 
            // cBoxSupplyDrops
            // 
            this.cBoxSupplyDrops.AutoSize = true;
            this.cBoxSupplyDrops.Checked = true;
            this.cBoxSupplyDrops.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxSupplyDrops.Location = new System.Drawing.Point(19, 312);
            this.cBoxSupplyDrops.Name = "cBoxSupplyDrops";
            this.cBoxSupplyDrops.Size = new System.Drawing.Size(176, 21);
            this.cBoxSupplyDrops.TabIndex = 33;
            this.cBoxSupplyDrops.Text = "救援物資/ラマの位置を表示";
            this.toolTip1.SetToolTip(this.cBoxSupplyDrops, "戦闘用貯蔵庫、動くラマは表示されない");
            this.cBoxSupplyDrops.UseVisualStyleBackColor = true;
            // 
            // cBoxDescent
            // 
            this.cBoxDescent.AutoSize = true;
            this.cBoxDescent.Checked = true;
            this.cBoxDescent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxDescent.Location = new System.Drawing.Point(19, 287);
            this.cBoxDescent.Name = "cBoxDescent";
            this.cBoxDescent.Size = new System.Drawing.Size(161, 21);
            this.cBoxDescent.TabIndex = 32;
            this.cBoxDescent.Text = "グライダー降下経路を表示";
            this.cBoxDescent.UseVisualStyleBackColor = true;
            // 
            // cBoxPlayerLeft
            // 
            this.cBoxPlayerLeft.AutoSize = true;
            this.cBoxPlayerLeft.Checked = true;
            this.cBoxPlayerLeft.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxPlayerLeft.Location = new System.Drawing.Point(19, 262);
            this.cBoxPlayerLeft.Name = "cBoxPlayerLeft";
            this.cBoxPlayerLeft.Size = new System.Drawing.Size(194, 21);
            this.cBoxPlayerLeft.TabIndex = 31;
            this.cBoxPlayerLeft.Text = "残プレイヤー数/降下グラフを表示";
            this.cBoxPlayerLeft.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(221, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 17);
            this.label2.TabIndex = 30;
            this.label2.Text = "降下時";
            // 
            // lblElapsedNear
            // 
            this.lblElapsedNear.AutoSize = true;
            this.lblElapsedNear.Location = new System.Drawing.Point(342, 59);
            this.lblElapsedNear.Name = "lblElapsedNear";
            this.lblElapsedNear.Size = new System.Drawing.Size(58, 17);
            this.lblElapsedNear.TabIndex = 29;
            this.lblElapsedNear.Text = "開始 5分";
            // 
            // trBarNearly
            // 
            this.trBarNearly.LargeChange = 2;
            this.trBarNearly.Location = new System.Drawing.Point(228, 56);
            this.trBarNearly.Maximum = 30;
            this.trBarNearly.Minimum = 5;
            this.trBarNearly.Name = "trBarNearly";
            this.trBarNearly.Size = new System.Drawing.Size(118, 45);
            this.trBarNearly.SmallChange = 2;
            this.trBarNearly.TabIndex = 28;
            this.trBarNearly.TickFrequency = 2;
            this.trBarNearly.Value = 5;
            this.trBarNearly.ValueChanged += new System.EventHandler(this.trBarNearly_ValueChanged);
            // 
            // cBoxLandingOther
            // 
            this.cBoxLandingOther.AutoSize = true;
            this.cBoxLandingOther.Checked = true;
            this.cBoxLandingOther.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxLandingOther.Location = new System.Drawing.Point(220, 31);
            this.cBoxLandingOther.Name = "cBoxLandingOther";
            this.cBoxLandingOther.Size = new System.Drawing.Size(135, 21);
            this.cBoxLandingOther.TabIndex = 27;
            this.cBoxLandingOther.Text = "隣接プレイヤーを表示";
            this.toolTip1.SetToolTip(this.cBoxLandingOther, "降下時に近くにいたプレイヤーは降下場所が表示されます。\r\n下のスライダで時間を伸ばすとゲーム開始からその時間までに接敵した場所を表示します。\r\n全プレイヤーの「降下」場所が表示されているわけではありません。");
            this.cBoxLandingOther.UseVisualStyleBackColor = true;
            this.cBoxLandingOther.CheckedChanged += new System.EventHandler(this.cBoxLandingOther_CheckedChanged);
            // 
            // cBoxBusPath
            // 
            this.cBoxBusPath.AutoSize = true;
            this.cBoxBusPath.Checked = true;
            this.cBoxBusPath.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxBusPath.Location = new System.Drawing.Point(19, 237);
            this.cBoxBusPath.Name = "cBoxBusPath";
            this.cBoxBusPath.Size = new System.Drawing.Size(141, 21);
            this.cBoxBusPath.TabIndex = 26;
            this.cBoxBusPath.Text = "バトルバス航路を表示";
            this.cBoxBusPath.UseVisualStyleBackColor = true;
            // 
            // cBoxDeathLocationsInMap
            // 
            this.cBoxDeathLocationsInMap.AutoSize = true;
            this.cBoxDeathLocationsInMap.Checked = true;
            this.cBoxDeathLocationsInMap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxDeathLocationsInMap.Location = new System.Drawing.Point(19, 157);
            this.cBoxDeathLocationsInMap.Name = "cBoxDeathLocationsInMap";
            this.cBoxDeathLocationsInMap.Size = new System.Drawing.Size(198, 21);
            this.cBoxDeathLocationsInMap.TabIndex = 25;
            this.cBoxDeathLocationsInMap.Text = "全プレイヤーの被撃破地点を表示";
            this.cBoxDeathLocationsInMap.UseVisualStyleBackColor = true;
            // 
            // cBoxMatchResultInMap
            // 
            this.cBoxMatchResultInMap.AutoSize = true;
            this.cBoxMatchResultInMap.Checked = true;
            this.cBoxMatchResultInMap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxMatchResultInMap.Location = new System.Drawing.Point(19, 132);
            this.cBoxMatchResultInMap.Name = "cBoxMatchResultInMap";
            this.cBoxMatchResultInMap.Size = new System.Drawing.Size(118, 21);
            this.cBoxMatchResultInMap.TabIndex = 24;
            this.cBoxMatchResultInMap.Text = "マッチ統計を表示";
            this.cBoxMatchResultInMap.UseVisualStyleBackColor = true;
            // 
            // cBoxMapDispStorm
            // 
            this.cBoxMapDispStorm.AutoSize = true;
            this.cBoxMapDispStorm.Checked = true;
            this.cBoxMapDispStorm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxMapDispStorm.Location = new System.Drawing.Point(19, 32);
            this.cBoxMapDispStorm.Name = "cBoxMapDispStorm";
            this.cBoxMapDispStorm.Size = new System.Drawing.Size(126, 21);
            this.cBoxMapDispStorm.TabIndex = 23;
            this.cBoxMapDispStorm.Text = "ストーム遷移を表示";
            this.cBoxMapDispStorm.UseVisualStyleBackColor = true;
            // 
            // cBoxAlivePlayer
            // 
            this.cBoxAlivePlayer.AutoSize = true;
            this.cBoxAlivePlayer.Checked = true;
            this.cBoxAlivePlayer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxAlivePlayer.Enabled = false;
            this.cBoxAlivePlayer.Location = new System.Drawing.Point(46, 369);
            this.cBoxAlivePlayer.Name = "cBoxAlivePlayer";
            this.cBoxAlivePlayer.Size = new System.Drawing.Size(156, 21);
            this.cBoxAlivePlayer.TabIndex = 24;
            this.cBoxAlivePlayer.Text = "生存プレイヤーを表示する";
            this.cBoxAlivePlayer.UseVisualStyleBackColor = true;
            // 
            // cBoxBotBackground
            // 
            this.cBoxBotBackground.AutoSize = true;
            this.cBoxBotBackground.Checked = true;
            this.cBoxBotBackground.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxBotBackground.Location = new System.Drawing.Point(46, 399);
            this.cBoxBotBackground.Name = "cBoxBotBackground";
            this.cBoxBotBackground.Size = new System.Drawing.Size(196, 21);
            this.cBoxBotBackground.TabIndex = 25;
            this.cBoxBotBackground.Text = "ボット数の背景色をハイライトする";
            this.cBoxBotBackground.UseVisualStyleBackColor = true;
            // 
            // cBoxRecoverPlacement
            // 
            this.cBoxRecoverPlacement.AutoSize = true;
            this.cBoxRecoverPlacement.Location = new System.Drawing.Point(578, 424);
            this.cBoxRecoverPlacement.Name = "cBoxRecoverPlacement";
            this.cBoxRecoverPlacement.Size = new System.Drawing.Size(159, 38);
            this.cBoxRecoverPlacement.TabIndex = 26;
            this.cBoxRecoverPlacement.Text = "破損リプレイの順位復元\r\n(Solo限定・実験的実装)";
            this.cBoxRecoverPlacement.UseVisualStyleBackColor = true;
            this.cBoxRecoverPlacement.Visible = false;
            // 
            // cBoxRecoverPlacement2
            // 
            this.cBoxRecoverPlacement2.AutoSize = true;
            this.cBoxRecoverPlacement2.Checked = true;
            this.cBoxRecoverPlacement2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxRecoverPlacement2.Location = new System.Drawing.Point(46, 426);
            this.cBoxRecoverPlacement2.Name = "cBoxRecoverPlacement2";
            this.cBoxRecoverPlacement2.Size = new System.Drawing.Size(136, 21);
            this.cBoxRecoverPlacement2.TabIndex = 27;
            this.cBoxRecoverPlacement2.Text = "欠損順位を補完する";
            this.cBoxRecoverPlacement2.UseVisualStyleBackColor = true;
            // 
            // cBoxNeverDispRecover
            // 
            this.cBoxNeverDispRecover.AutoSize = true;
            this.cBoxNeverDispRecover.Location = new System.Drawing.Point(46, 453);
            this.cBoxNeverDispRecover.Name = "cBoxNeverDispRecover";
            this.cBoxNeverDispRecover.Size = new System.Drawing.Size(193, 21);
            this.cBoxNeverDispRecover.TabIndex = 28;
            this.cBoxNeverDispRecover.Text = "欠損順位の設定を確認をしない";
            this.cBoxNeverDispRecover.UseVisualStyleBackColor = true;
            // 
            // FormSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(992, 505);
            this.Controls.Add(this.cBoxNeverDispRecover);
            this.Controls.Add(this.cBoxRecoverPlacement2);
            this.Controls.Add(this.cBoxRecoverPlacement);
            this.Controls.Add(this.cBoxBotBackground);
            this.Controls.Add(this.cBoxAlivePlayer);
            this.Controls.Add(this.gBoxMap);
            this.Controls.Add(this.cBoxClipPlayerName);
            this.Controls.Add(this.tBoxMapImagePath);
            this.Controls.Add(this.btnMapImagePath);
            this.Controls.Add(this.cBoxAnonymous);
            this.Controls.Add(this.gBoxDefeatLayout);
            this.Controls.Add(this.cBoxPlayerKills);
            this.Controls.Add(this.lblHtmlTitle);
            this.Controls.Add(this.tBoxHtmlTitle);
            this.Controls.Add(this.gBoxHtmlColor);
            this.Controls.Add(this.cBoxAutoOpenHtml);
            this.Controls.Add(this.gBoxHtmlType);
            this.Controls.Add(this.lblEnhanced);
            this.Controls.Add(this.tBoxEnhancedCode);
            this.Controls.Add(this.cBoxDisplayPlatform);
            this.Controls.Add(this.btnSettingsCancel);
            this.Controls.Add(this.btnSettingsOK);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormSettings";
            this.Text = "設定";
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gBoxHtmlType.ResumeLayout(false);
            this.gBoxHtmlType.PerformLayout();
            this.gBoxHtmlColor.ResumeLayout(false);
            this.gBoxHtmlColor.PerformLayout();
            this.gBoxDefeatLayout.ResumeLayout(false);
            this.gBoxDefeatLayout.PerformLayout();
            this.gBoxMap.ResumeLayout(false);
            this.gBoxMap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trBarElimPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trBarNearly)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton radioBtnKillsByPlayers;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioBtnTeamKillsiInFile;
        private System.Windows.Forms.Button btnSettingsOK;
        private System.Windows.Forms.Button btnSettingsCancel;
        private System.Windows.Forms.CheckBox cBoxDisplayPlatform;
        private System.Windows.Forms.TextBox tBoxEnhancedCode;
        private System.Windows.Forms.Label lblEnhanced;
        private System.Windows.Forms.GroupBox gBoxHtmlType;
        private System.Windows.Forms.RadioButton radioHtmlOnly;
        private System.Windows.Forms.RadioButton radioCustomHtml;
        private System.Windows.Forms.RadioButton radioStandardHtml;
        private System.Windows.Forms.CheckBox cBoxAutoOpenHtml;
        private System.Windows.Forms.GroupBox gBoxHtmlColor;
        private System.Windows.Forms.TextBox tBoxHtmlTitle;
        private System.Windows.Forms.Label lblHtmlTitle;
        private System.Windows.Forms.RadioButton radioColorLight;
        private System.Windows.Forms.RadioButton radioColorDark;
        private System.Windows.Forms.CheckBox cBoxPlayerKills;
        private System.Windows.Forms.CheckBox cBoxDisplayDefeat;
        private System.Windows.Forms.GroupBox gBoxDefeatLayout;
        private System.Windows.Forms.RadioButton rBLayoutDefeatLeft;
        private System.Windows.Forms.RadioButton rBLayoutDefeatRight;
        private System.Windows.Forms.CheckBox cBoxAnonymous;
        private System.Windows.Forms.Button btnMapImagePath;
        private System.Windows.Forms.TextBox tBoxMapImagePath;
        private System.Windows.Forms.CheckBox cBoxClipPlayerName;
        private System.Windows.Forms.CheckBox cBoxDisplayPlayPath;
        private System.Windows.Forms.CheckBox cBoxMapDefeatPlayer;
        private System.Windows.Forms.CheckBox cBoxMapDispDefeatPoint;
        private System.Windows.Forms.GroupBox gBoxMap;
        private System.Windows.Forms.CheckBox cBoxMapDispStorm;
        private System.Windows.Forms.CheckBox cBoxMatchResultInMap;
        private System.Windows.Forms.CheckBox cBoxDeathLocationsInMap;
        private System.Windows.Forms.CheckBox cBoxBusPath;
        private System.Windows.Forms.CheckBox cBoxAlivePlayer;
        private System.Windows.Forms.CheckBox cBoxLandingOther;
        private System.Windows.Forms.TrackBar trBarNearly;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblElapsedNear;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox cBoxPlayerLeft;
        private System.Windows.Forms.CheckBox cBoxBotBackground;
        private System.Windows.Forms.CheckBox cBoxDescent;
        private System.Windows.Forms.CheckBox cBoxSupplyDrops;
        private System.Windows.Forms.TrackBar trBarElimPhase;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblElimPhase;
        private System.Windows.Forms.CheckBox cBoxRecoverPlacement;
        private System.Windows.Forms.CheckBox cBoxRecoverPlacement2;
        private System.Windows.Forms.CheckBox cBoxNeverDispRecover;
    }
}

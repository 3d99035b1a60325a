#pragma warning disable 1591

namespace OverlayGenerator {
    /// <summary>
    /// Class to produce the template output
    /// </summary>
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "17.0.0.0")]
    public class CustomCssGenerator : CustomCssGeneratorBase {
#line hidden
        /// <summary>
        /// Create the template output
        /// </summary>
        public virtual string TransformText() {
            // td.score is declared three times, and the last rule wins for font-size, so scores
            // render at 2.0em while text-align center and Impact from the earlier rules still
            // apply. Rows with class place1 raise scores to 3.0em through the more specific .table
            // tr.place1 selector. background.jpg resolves relative to the page that loads this
            // stylesheet, and the sticky thead keeps the header row visible while the table
            // scrolls.
            this.Write(@"
body {
    font-family: ""Helvetica Neue"",
    Arial,
    ""Hiragino Kaku Gothic ProN"",
    ""Hiragino Sans"",
    Meiryo,
    sans-serif;

    /* 背景色 */
    background-color:indigo;

    /* 背景画像　*/
    background-image: url(""background.jpg"");
    background-size: 900px;
    background-repeat: repeat;
    
    color: white;
}

.header {
    /* background-color: #dbe6f8; */
    padding-top: 6px;
    padding-bottom: 6px;
}

h1 {
    font-family: 'Dela Gothic One', cursive;
}

/* ページタイトル */
h1.title {
    display: inline;
    padding-left: 16px;
    vertical-align: middle;
}

/* ゲームモード */
h2.game-mode {
    padding-top: 16px;
}

td.score {
    text-align: center;
}

/* プレイヤー名 */
td.player {
    font-family: ""游ゴシック体"",""YuGothic"", ""Hiragino Sans"",""ヒラギノ角ゴシック"", Arial, Helvetica, sans-serif;
    font-size: 1.1em;
    text-align: left;
}

/* 順位 */
td.placement {
    font-family: Impact;
    font-size: 1.3em;
}

td.score {
    font-family: Impact;
    font-size: 1.3em;
}

th {
    vertical-align: middle;
}

th.player {
    text-align: center;
}

th.score {
    white-space: nowrap;
}

/* 撃破数ヘッダ部 */
th.kills-header {
    white-space: nowrap;
}

/* チーム撃破数ヘッダ部 */
th.team-kills-header {
    white-space: nowrap;
}

/* 順位の#(ハッシュ) */
span.hash {
    font-size: 0.8em;
    margin-right: 4px;
}

#generated-by {
    text-align: right;
}

#footer a {
    text-decoration: none;
}

img {
    width: 80px;
    height: auto;
}

.table {
    opacity: 0.96;
}

td.score {
    font-size: 2.0em;
}

.table tr.place1 td.score {
    font-size: 3.0em;
    vertical-align: middle;
}

.table tr.place1 td.player {
    font-size: 1.8em;
}

.table tr.place1 td.placement {
    color: gold;
    font-style: italic;
    font-size: 1.8em;
}

.table td {
    vertical-align: middle;
}

.table td:not(.player) {
    text-align: center;
}

thead {
    position: sticky;
    top: 0;
}
");
            return this.GenerationEnvironment.ToString();
        }
    }
}

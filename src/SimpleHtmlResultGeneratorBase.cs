/*
 * Gives derived HTML generator classes a shared output buffer and value formatting: they call
 * Write to append text to GenerationEnvironment and ToStringHelper to turn values into text
 * without culture-specific formatting.
 */
using System;
using System.Globalization;
using System.Text;

namespace FortniteReplayAnalyze
{
    /// <summary>
    /// T4テンプレートの生成クラスの基底
    /// </summary>
    public class SimpleHtmlResultGeneratorBase
    {
        private StringBuilder generationEnvironment;

        protected StringBuilder GenerationEnvironment
        {
            // The builder is created on first read, so Write works without setup. Assigning null
            // makes the next read start a fresh, empty builder.
            get { return generationEnvironment ??= new StringBuilder(); }
            set { generationEnvironment = value; }
        }

        public ToStringInstanceHelper ToStringHelper { get; } = new ToStringInstanceHelper();

        public void Write(string textToAppend)
        {
            if (!string.IsNullOrEmpty(textToAppend))
            {
                GenerationEnvironment.Append(textToAppend);
            }
        }

        public class ToStringInstanceHelper
        {
            public string ToStringWithCulture(object objectToConvert)
            {
                if (objectToConvert == null)
                {
                    return "";
                }
                // Numbers and dates are IConvertible, so 1.5 becomes "1.5" even where the current
                // culture uses a decimal comma.
                if (objectToConvert is IConvertible convertible)
                {
                    return convertible.ToString(CultureInfo.InvariantCulture);
                }
                return objectToConvert.ToString();
            }
        }
    }
}

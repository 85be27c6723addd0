using System;
using System.Text;
using GARRETRAStoredProcess;

namespace GARRETRA.BI.StoredProcess.RunTime
{
    public partial class StoredProcess
    {
        public partial class Execution
        {
            /// <summary>
            /// The log lines fetched by GrabRawLogLines, each made into one string by line (from
            /// its carriage control, line type and text).
            /// </summary>
            private string[] FormatLogLines(int maxlines, Func<StoredProcessContextCarriageControl, StoredProcessContextLineType, string, string> line)
            {
                StoredProcessContextCarriageControl[] cc;
                StoredProcessContextLineType[] type;
                string[] text;
                GrabRawLogLines(maxlines, out cc, out type, out text);

                string[] result = new string[text.Length];
                for (int i = 0; i < text.Length; i++)
                    result[i] = line(cc[i], type[i], text[i]);
                return result;
            }

            /// <summary>
            /// The log as HTML: each line escaped and ended by a line break, blank lines for
            /// double and triple spacing, a rule for a new page.
            /// </summary>
            private string[] GetHTMLLog(int maxlines, GARRETRALogFormatOptions format)
            {
                return FormatLogLines(maxlines, (cc, type, text) =>
                {
                    string line = System.Web.HttpUtility.HtmlEncode(text);
                    switch (cc)
                    {
                        case StoredProcessContextCarriageControl.LogNewpage:
                            return line + "<hr>" + Environment.NewLine;
                        case StoredProcessContextCarriageControl.LogDoubleSpace:
                            return line + "<br><br>" + Environment.NewLine;
                        case StoredProcessContextCarriageControl.LogTripleSpace:
                            return line + "<br><br><br>" + Environment.NewLine;
                        default:
                            return line + "<br>" + Environment.NewLine;
                    }
                });
            }

            /// <summary>
            /// The log with each line tagged by its line type ("type: text").
            /// </summary>
            private string[] GetGARRETRAColumnTaggedLog(int maxlines, GARRETRALogFormatOptions format)
            {
                return FormatLogLines(maxlines, (cc, type, text) => type.ToString() + ": " + text + Environment.NewLine);
            }
        }
    }
}

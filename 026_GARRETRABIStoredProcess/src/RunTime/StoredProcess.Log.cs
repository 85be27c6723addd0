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
            /// The log as HTML: each line escaped and ended by a line break, blank lines for
            /// double and triple spacing, a rule for a new page.
            /// </summary>
            private string[] GetHTMLLog(int maxlines, GARRETRALogFormatOptions format)
            {
                StoredProcessContextCarriageControl[] cc;
                StoredProcessContextLineType[] type;
                string[] text;
                GrabRawLogLines(maxlines, out cc, out type, out text);

                string[] result = new string[text.Length];
                for (int i = 0; i < text.Length; i++)
                {
                    string line = System.Web.HttpUtility.HtmlEncode(text[i]);
                    switch (cc[i])
                    {
                        case StoredProcessContextCarriageControl.LogNewpage:
                            result[i] = line + "<hr>" + Environment.NewLine;
                            break;
                        case StoredProcessContextCarriageControl.LogDoubleSpace:
                            result[i] = line + "<br><br>" + Environment.NewLine;
                            break;
                        case StoredProcessContextCarriageControl.LogTripleSpace:
                            result[i] = line + "<br><br><br>" + Environment.NewLine;
                            break;
                        default:
                            result[i] = line + "<br>" + Environment.NewLine;
                            break;
                    }
                }
                return result;
            }

            /// <summary>
            /// The log with each line tagged by its line type, e.g. "LogNote: NOTE: ...".
            /// </summary>
            private string[] GetGARRETRAColumnTaggedLog(int maxlines, GARRETRALogFormatOptions format)
            {
                StoredProcessContextCarriageControl[] cc;
                StoredProcessContextLineType[] type;
                string[] text;
                GrabRawLogLines(maxlines, out cc, out type, out text);

                string[] result = new string[text.Length];
                for (int i = 0; i < text.Length; i++)
                    result[i] = type[i].ToString() + ": " + text[i] + Environment.NewLine;
                return result;
            }
        }
    }
}

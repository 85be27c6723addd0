/*
 * Wraps an ODS result element so scripts can save it to a file, mail it, read or change its style,
 * reach its publish actions and read its output format. Calls reach the ODSResult through the
 * typed Element property, and saving and mailing are handed to the Application object.
 */
using System;
using System.Runtime.InteropServices;
using GARRETRA.EG.ProjectElements;
using GARRETRA.Shared;
using GARRETRA.EG.Utilities;

namespace GARRETRA.EG.Scripting
{
    /// <summary>
    /// Summary description for Result.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("")]
    [Guid("124f99c1-bf6b-4200-ba7a-839548144f5f")]
    public class Result : Element, ISASEGResult
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="element">Element in project.</param>
        internal Result(object parent, ODSResult element)
            : base(parent, element)
        {
            type = SASEGItemType.egResult;
        }

        internal ODSResult Element
        {
            get { return (ODSResult)element; }
            set { element = value; }
        }

        #endregion


        /// <summary>
        /// Adds nothing beyond base initialisation; StoredProcess calls it after creating each
        /// Result.
        /// </summary>
        internal override void Init(ProjectCollection pc)
        {
            base.Init(pc);
        }


        #region ISASEGResult Members

        public void SaveAs(string fileName)
        {
            // The given name is first expanded by Application.MakeFullFileName and then wrapped as
            // a local file target before the save.
            Application.SaveAs(this.Element, new LocalFileOpenName(Application.MakeFullFileName(fileName)));
        }

        public void SendMail(string profile, string password, object[] toList,
            object[] copyList, string subject, string text)
        {
            // Passes the element field with the profile, password, recipient arrays, subject and
            // text to Application.SendToMail unchanged.
            Application.SendToMail(element, profile, password, toList, copyList, subject, text);
        }


        public string Style
        {
            get
            {
                return (((ODSResult)this.Element).ClientStyleName);
            }
            set
            {
                // Only NotSupportedException and ArgumentOutOfRangeException from the element are
                // turned into a ScriptingException with EG_E_INVALID_STYLE, with the rejected name
                // formatted into the message; any other exception passes through unchanged.
                try
                {
                    ((ODSResult)this.Element).ClientStyleName = value;
                }
                catch (NotSupportedException)
                {
                    string errorText = string.Format(Application.GetErrorString("EG_E_INVALID_STYLE"), value);
                    throw new ScriptingException(SASEGReturnCodes.EG_E_INVALID_STYLE, errorText);
                }
                catch (ArgumentOutOfRangeException)
                {
                    string errorText = string.Format(Application.GetErrorString("EG_E_INVALID_STYLE"), value);
                    throw new ScriptingException(SASEGReturnCodes.EG_E_INVALID_STYLE, errorText);
                }
            }
        }

        public ISASEGPublishActions PublishActions
        {
            get
            {
                return _publishActions;
            }
        }

        public int Format
        {
            get
            {
                // Starts at -1, so a result type that matches none of the cases below is reported
                // as -1 rather than as one of the scripting codes.
                int format = -1;
                switch (this.Element.ResultType)
                {
                    case ODSResult.ODSResultTypes.RTF:
                        format = (int)SASEGResultType.EG_R_RTF;
                        break;
                    case ODSResult.ODSResultTypes.PDF:
                        format = (int)SASEGResultType.EG_R_PDF;
                        break;
                    case ODSResult.ODSResultTypes.HTML:
                        format = (int)SASEGResultType.EG_R_HTML;
                        break;
                    case ODSResult.ODSResultTypes.UNASSIGNED:
                        format = (int)SASEGResultType.EG_R_UNASSIGNED;
                        break;
                    case ODSResult.ODSResultTypes.PS:
                        format = (int)SASEGResultType.EG_R_PS;
                        break;
                }

                return format;
            }
        }

        #endregion


    }
}

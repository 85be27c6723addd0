/*
 * Defines the kinds of value a variable can hold, each pinned to an explicit integer and tagged
 * with a fixed GUID for COM interop.
 */
using EGScripting = GARRETRA.EG.Scripting;

namespace GARRETRA.EG.Scripting
{
    #region Enums

    [System.Runtime.InteropServices.GuidAttribute("1d2e1e22-7a5b-485a-a8e8-b3a8e1d444d0")]
    public enum VariableNameType
    {
        VariableNameTypeCharacter = 0,
        VariableNameTypeCurrency = 1,
        VariableNameTypeDate = 2,
        VariableNameTypeGeoref = 3,
        /// <summary>
        /// NotSet is 4, not 0, so an uninitialized VariableNameType field defaults to
        /// VariableNameTypeCharacter.
        /// </summary>
        VariableNameTypeNotSet = 4,
        VariableNameTypeNumeric = 5,
        VariableNameTypeTime = 6,
    }
    #endregion
}

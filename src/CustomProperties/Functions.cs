// Stands in for the product's CustomProperties.Functions: checks on custom characteristic criteria.
// A criteria row (CHAR_NAME, DATA_TYPE, CHAR_VALUE …) with a value must hold a date when DATA_TYPE
// is 3 and a number when it is 2.
using System;
using System.Data;
using System.Globalization;

namespace CustomProperties
{
    public class Functions
    {
        #region Variables Declaration
        private Shared.Tools oTools;
        #endregion

        #region Constructor
        public Functions(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }
        #endregion

        #region Public Methods
        /// <summary>1 when every filled CHAR_VALUE of roDs.Tables[0] fits its DATA_TYPE, else -1 with rsErr.</summary>
        public int ValidateCustomPropertiesForSearch(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                foreach (DataRow oRow in roDs.Tables[0].Rows)
                {
                    string sValue = oRow["CHAR_VALUE"].ToString().Trim();
                    if (sValue.Length == 0) continue;
                    DateTime dtValue;
                    decimal dValue;
                    string sType = oRow["DATA_TYPE"].ToString();
                    if (sType == "3" && !DateTime.TryParse(sValue, out dtValue))
                        rsErr = "'" + oRow["CHAR_NAME"] + "' needs a date: " + sValue;
                    else if (sType == "2" && !decimal.TryParse(sValue, NumberStyles.Number, CultureInfo.CurrentCulture, out dValue))
                        rsErr = "'" + oRow["CHAR_NAME"] + "' needs a number: " + sValue;
                    else continue;
                    goto OnReturn;
                }
                iReturn = 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "ValidateCustomPropertiesForSearch", "Functions", "CustomProperties"); } catch { }
            }
        OnReturn:
            return iReturn;
        }
        #endregion
    }
}

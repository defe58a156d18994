// Stands in for the product's Nucleus_GateWay.cUtilities: the gateway's helper class. The dialogs
// only create it beside cWebAPI, so it holds the Tools it is given and nothing more.
using Shared;

namespace Nucleus_GateWay
{
    public class cUtilities
    {
        #region Variables Declaration
        private Tools oTools;
        #endregion

        #region Constructor
        public cUtilities(ref Tools roTools)
        {
            oTools = roTools;
        }
        #endregion
    }
}

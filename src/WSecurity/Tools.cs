// Stands in for the product's WSecurity.Tools: the security module's handle on the host's
// Shared.Tools. frmLifecycleStatusSearch creates one and keeps it; nothing else is called on it.
namespace WSecurity
{
    public class Tools
    {
        #region Variables Declaration
        private Shared.Tools oTools;
        #endregion

        #region Constructor
        public Tools(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }
        #endregion
    }
}

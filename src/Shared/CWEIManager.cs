// Stands in for the product's Shared.CWEIManager: the hook through which the host customises a
// form when it loads. No customisation is configured here, so forms stay as designed.
namespace Shared
{
    public class CWEIManager
    {
        private Tools oTools;

        public CWEIManager(ref Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>Applies the host's customisation of form sFormName in sModule to roTarget. 1 on success.</summary>
        public int Initialise(string sModule, string sFormName, ref object roTarget, ref string rsErr)
        {
            return 1;
        }
    }
}

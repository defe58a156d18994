// Stands in for the product's Shared.CGuiApi: the host's UI customisation hook, called when a form
// loads. No customisation is configured here, so the form stays as designed.
using System.Windows.Forms;

namespace Shared
{
    public class CGuiApi
    {
        /// <summary>Applies the host's customisation for sAssemblyName to roForm; rsErr stays empty.</summary>
        public void CustomiseUI(string sAssemblyName, ref Form roForm, ref string rsErr)
        {
        }
    }
}

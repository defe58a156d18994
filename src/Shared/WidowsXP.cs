// Stands in for the product's Shared.WidowsXP (sic): turns on the system's visual styles.
using System.Windows.Forms;

namespace Shared
{
    public class WidowsXP
    {
        public static void XPVisualize(Form f)
        {
            if (!Application.RenderWithVisualStyles) Application.EnableVisualStyles();
        }
    }
}

using System.Collections.Generic;
using System.Windows.Forms;

namespace Shared
{
    /// <summary>
    /// Bookkeeping of the non-modal search windows the host shows as MDI children, by caption, so a
    /// second request for the same search brings the open window forward instead of opening another.
    /// </summary>
    public class UIOperations
    {
        private static readonly Dictionary<string, Form> moOpenForms = new Dictionary<string, Form>();

        /// <summary>Registers the window under its caption; rbIsLoaded tells whether it was taken.</summary>
        public static void Load(string sCaption, Form oForm, ref bool rbIsLoaded)
        {
            moOpenForms[sCaption] = oForm;
            rbIsLoaded = true;
        }

        public static void Close(string sCaption, Form oForm)
        {
            Form oOpen;
            if (moOpenForms.TryGetValue(sCaption, out oOpen) && oOpen == oForm)
                moOpenForms.Remove(sCaption);
        }

        public static void Close(string sCaption, Form oForm, string sCloseReason)
        {
            Close(sCaption, oForm);
        }

        /// <summary>Brings the open window with this caption forward: 1 when there is one, 0 when not.</summary>
        public int ShowExistingForm(string sCaption)
        {
            Form oOpen;
            if (!moOpenForms.TryGetValue(sCaption, out oOpen) || oOpen.IsDisposed)
            {
                moOpenForms.Remove(sCaption);
                return 0;
            }
            oOpen.WindowState = FormWindowState.Normal;
            oOpen.BringToFront();
            oOpen.Activate();
            return 1;
        }
    }
}

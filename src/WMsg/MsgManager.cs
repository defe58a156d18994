// Stands in for the product's WMsg.MsgManager: the message texts by key ("M_nnnn"), read from
// Messages.xml, which is embedded in the assembly as "WMsg.Messages.xml".
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

namespace WMsg
{
    public static class MsgManager
    {
        private static Dictionary<string, string> oMessages;
        private static readonly object oLock = new object();

        /// <summary>The text of sMsgId; "" for an empty key, the key itself when it is unknown.</summary>
        public static string GetMessage(string sMsgId)
        {
            if (string.IsNullOrEmpty(sMsgId)) return string.Empty;
            lock (oLock)
            {
                if (oMessages == null) oMessages = Load();
            }
            string sText;
            return oMessages.TryGetValue(sMsgId, out sText) ? sText : sMsgId;
        }

        private static Dictionary<string, string> Load()
        {
            Dictionary<string, string> oDict = new Dictionary<string, string>();
            using (Stream oStream = typeof(MsgManager).Assembly.GetManifestResourceStream("WMsg.Messages.xml"))
            {
                if (oStream == null) return oDict;
                XmlDocument oDoc = new XmlDocument();
                oDoc.Load(oStream);
                foreach (XmlElement oEl in oDoc.DocumentElement.SelectNodes("Message"))
                    oDict[oEl.GetAttribute("Id")] = oEl.InnerText;
            }
            return oDict;
        }
    }
}

using System;

namespace Repetrel
{
    /// <summary>
    /// A text message to send (.smstxt): the number and the message (TEXT), stored as XML
    /// (&lt;SMSActionObject&gt;&lt;TEXT&gt;…&lt;/TEXT&gt;&lt;SMSNumber&gt;…&lt;/SMSNumber&gt;&lt;/SMSActionObject&gt;).
    /// </summary>
    [Serializable]
    public class SMSActionObject : ActionObject
    {
        public string SMSNumber { get; set; } = "";

        public SMSActionObject()
        {
            actionType = ActionType.TextMessage;
        }

        public static ActionObject getSMSActionObjectFromXML(string fileName)
        {
            return ReadXml<SMSActionObject>(fileName, ActionType.TextMessage);
        }
    }
}

/*
 * Outgoing confirm-subscription XML element. The Simple XML attributes serialize it into a type
 * attribute holding the ConfirmType's number and a message attribute. getBytes turns the XML text
 * from getSimpleXml into bytes with Java's String.getBytes, which uses the platform default
 * charset.
 */
using System;

namespace garvino.dm.deviceapi.xml
{
    #region Class ConfirmSubscriptionMessage

    [org.simpleframework.xml.RootAttribute(name = "confirm-subscription", strict = false)]
    public class ConfirmSubscriptionMessage : messages.ClientMessage
    {
        public override string getXML() 
        {
            return getSimpleXml(this);
        }

        public ConfirmSubscriptionMessage() :base()
        {
        }

        public ConfirmSubscriptionMessage(ConfirmType ct, string message) : this()
        {
            confirmType = ct.getTypeID();
            this.message = message;
        }

        /// <summary>
        /// Supplies a default message text. For example, SUBSCRIBED gives type="1" with message
        /// "Subscription successful".
        /// </summary>
        public ConfirmSubscriptionMessage(ConfirmType ct) : this(ct, "Subscription successful")
        {
        }

        [org.simpleframework.xml.AttributeAttribute(name = "type")]
        private int confirmType;

        [org.simpleframework.xml.AttributeAttribute]
        private string message;


        public override byte[] getBytes()
        {
 	        return java.lang.String.instancehelper_getBytes(getXML());
        }
        
        public virtual int getConfirmTypeID()
        {
            return confirmType;
        }

    }
    #endregion
}

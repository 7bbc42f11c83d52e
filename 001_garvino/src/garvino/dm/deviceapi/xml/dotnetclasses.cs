using System;

namespace garvino.dm.deviceapi.xml
{
    /// <summary>
    /// Encapsulates all states of a connection: SensorReporting, SensorPolling, or Joining
    /// A "Join" to a base is a type of connection.
    /// Channel numbers 1-75 used for Sensor-Reporting or Sensor-Polling connections. 
    /// Channel number 127 used for Joining to a base. 
    /// A join instance is a represented by a Join object.
    /// A join instance can be JoinType.SR, JoinType.SP, JoinType.UNKNOWN.
    /// One way of encapsulating the connection states is:
    /// I = INVALID   : e.g. -1 invalid state variables; a join must have: a) a valid channel, and b) a valid type (SR, SP, Unknown, but not INVALID)
    /// IJ = INVALIDJOIN  
    /// V = VALID     : e.g. state variables are == valid
    /// IJ --> V      : Connection becomes valid when any the client connects to a base
    /// ** This should not occur normally **
    /// IJ --> IJ     : INVALID JOIN to INVALID JOIN - device is removed from subscription, the device has a new channel number (may occur if manual is changed to auto and channels don't match)
    /// ** This should not occur normally **
    /// V --> IJ      : a manual join is changed to an Unknown (invalid channel) Join Channel. Join cannot be changed to auto join from this state.
    /// ** This may occur if the device had been removed and reinserted, or device connects for the first time **
    /// OUTCOME: join cannot be changed to auto join, must be manual join,  Configuration may be changed.
    /// V --> V       : The connection is Sensor Polling or Sensor Reporting (manual join or auto join)
    /// </summary>
    #region Class Join
    [org.simpleframework.xml.RootAttribute(name = "Join", strict = false)]
    public class Join : KeypadData, IJoin, IKeypadData
    {
        /// <summary>
        /// constructor
        /// </summary>
        public Join() : base() 
        {
            // A new Join starts on channel 0, which setChannel does not accept, so once a channel
            // is set it can never go back to 0.
            channel = 0;
            id = "";
            type = JoinType.UNKNOWN;
            mode = ClickerMode.UNKNOWN;
        }
        /// <summary>
        /// With required = false, parsing a Join element that lacks channel or id leaves the
        /// constructor defaults of 0 and "".
        /// </summary>
        [org.simpleframework.xml.AttributeAttribute(required = false)]
        private int channel;
        [org.simpleframework.xml.AttributeAttribute(required = false)]
        private string id;
        /// <summary>
        /// type and mode have no Simple XML annotation, so they are neither written to nor read
        /// from the Join element.
        /// </summary>
        private JoinType type;
        private ClickerMode mode;
        /// <summary>
        /// Not readonly, so assigning a new value here changes which channel setChannel accepts for
        /// every Join.
        /// </summary>
        public static int JOIN_CHANNEL = -1;

        #region IJoin Members

        /// <summary>
        /// get the channel for the current device
        /// </summary>
        /// <returns></returns>
        public virtual int getChannel()
        {
            return channel;
        }

        /// <summary>
        /// checks validity of parameter i before setting join class member channel
        /// </summary>
        /// <param name="i">i == (1-75) || i == JOIN_CHANNEL</param>
        public virtual void setChannel(int i)
        {
            
            // Values outside 1-75 that do not equal JOIN_CHANNEL are ignored without any error, so
            // the old channel stays, e.g. setChannel(76) or setChannel(0) leaves it unchanged. The
            // channel != i test only skips a write that would change nothing.
            if (channel != i)
            {
                if ((i >= 1 && i <= 75) || i == JOIN_CHANNEL)
                {
                    channel = i;
                }
            }
        }

        /// <summary>
        /// get the string id for this current device
        /// </summary>
        /// <returns></returns>
        public virtual string getId()
        {
            return id;
        }


        /// <summary>
        /// set the string id for the current device.
        /// </summary>
        /// <param name="str"></param>
        public virtual void setId(string str)
        {
            id = str;
        }


        /// <summary>
        /// get the join type (SR or SP) for this current device.
        /// </summary>
        /// <returns></returns>
        public virtual JoinType getType()
        {
            return type;
        }


        /// <summary>
        /// set the Join Type (SR or SP)
        /// </summary>
        /// <param name="jt"></param>
        public virtual void setType(JoinType jt)
        {
            // Compares by reference, so only the same JoinType instance counts as unchanged; a
            // null jt is stored as given.
            if((object)type != (object)jt)
            {
                type = jt;
            }
        }


        /// <summary>
        /// get the ClickerMode (Auto or manual) for this current device
        /// </summary>
        /// <returns></returns>
        public virtual ClickerMode getClickerMode()
        {
            return mode;
        }


        /// <summary>
        /// set the ClickerMode (Auto or Manual) for the current device
        /// </summary>
        /// <param name="cm"></param>
        public virtual void setClickerMode(ClickerMode cm)
        {
            if ((object)mode != (object)cm)
            {
                mode = cm;
            }
        }
        #endregion
        /// <summary>
        /// for debugging purposes, get a string representation of a Join object
        /// </summary>
        /// <returns>a string representation of a Join object</returns>
        public override string ToString()
        {
            java.lang.StringBuilder sb = new java.lang.StringBuilder();

            sb.append("\r\nJOIN\r\n");
            sb.append(base.ToString());
            sb.append("Channel: " + channel + "\r\n");
            sb.append("Id: " + id + "\r\n");
            sb.append("Type: " + type + "\r\n");
            sb.append("Mode: " + mode + "\r\n");

            return sb.toString();
        }
    }
	#endregion
    #region Class ConfirmSubscriptionMessage

    [org.simpleframework.xml.RootAttribute(name = "confirm-subscription", strict = false)]
    public class ConfirmSubscriptionMessage : messages.ClientMessage
    {
        public override string getXML() 
        {
            return getSimpleXml(this);
        }

        /// <summary>
        /// Leaves confirmType at 0 and message null until fields are filled, e.g. by
        /// deserialization.
        /// </summary>
        public ConfirmSubscriptionMessage() :base()
        {
        }

        public ConfirmSubscriptionMessage(ConfirmType ct, string str) : this()
        {
            confirmType = ct.getTypeID();
            message = str;
        }

        /// <summary>
        /// Without an explicit text the message attribute reads "Subscription successful".
        /// </summary>
        public ConfirmSubscriptionMessage(ConfirmType ct) : this(ct, "Subscription successful")
        {
        }

        /// <summary>
        /// Written as the numeric id from ConfirmType.getTypeID, not as a name. Like message, this
        /// attribute is required, so reading XML without it fails.
        /// </summary>
        [org.simpleframework.xml.AttributeAttribute(name = "type")]
        private int confirmType;

        [org.simpleframework.xml.AttributeAttribute]
        private string message;


        public override byte[] getBytes()
        {
 	        // The no-argument Java getBytes encodes with the JVM default charset, so the bytes can
 	        // differ between hosts.
 	        return java.lang.String.instancehelper_getBytes(getXML());
        }
        
        public virtual int getConfirmTypeID()
        {
            return confirmType;
        }

    }
    #endregion
}

namespace org.apache.commons.lang
{
    /// <summary>
    /// A <code>RuntimeException</code> representing a checked exception that should not
    /// have been thrown.
    /// </summary>
    public class UnhandledException : org.apache.commons.lang.exception.NestableRuntimeException
    {
        /**
         * Constructs a new <code>UnhandledException</code> and records the 
         * message and cause. 
         * @param message  the message
         * @param cause  the detected runtime exception
         */
        public UnhandledException(string message, Exception cause) : base(message, cause)
        {
        }

        /**
         * Constructs a new <code>UnhandledException</code> and records the 
         * cause. 
         * @param cause  the detected runtime exception
         */
        public UnhandledException(Exception cause) : base(cause)
        {
        }
    }
}

namespace org.apache.commons.lang.mutable
{
    /// <summary>
    /// A mutable <code>Short</code> wrapper.
    /// <para>
    /// Note that as MutableShort does not extend Short, it is not treated by String.format as a Short parameter.
    /// </para>
    /// </summary>
    public class MutableShort : java.lang.Number, java.lang.Comparable, Mutable, System.IComparable
    {
        /// <summary>
        /// Required for serialization support.
        /// </summary>
        private const long serialVersionUID = -2135791679L;

        /// <summary>
        /// The mutable value.
        /// </summary>
        private short value;

        /// <summary>
        /// Constructs a new MutableShort with the default value of zero.
        /// </summary>
        public MutableShort() : base() 
        { 
        }
        
        /// <summary>
        /// Constructs a new MutableShort with the specified value.
        /// </summary>
        /// <param name="value">The initial value to store</param>
	    public MutableShort(java.lang.Number value) : base()
        {
		    // shortValue narrows larger numbers, e.g. an Integer of 40000 is stored as 40000 -
		    // 65536 = -25536.
		    this.value = value.shortValue();
	    }

        /// <summary>
        /// Constructs a new MutableShort with the specified value.
        /// </summary>
        /// <param name="value">The initial value to store.</param>
        public MutableShort(short value) : base()
        {
            this.value = value;
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Gets the value as a Short instance.
        /// </summary>
        /// <returns>The value as a Short.</returns>
        public virtual object getValue() 
        {
		    // Returns a new Short on every call, so it does not follow later changes to this
		    // mutable.
		    return new java.lang.Short(value);
	    }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public virtual void setValue(short value)
        {
		    this.value = value;
	    }
	
        /// <summary>
        /// Sets the value from any Number instance.
        /// </summary>
        /// <param name="value">The value to set</param>
        public virtual void setValue(object value)
        {
            // Throws if value is null or is not a java.lang.Number. A non-short Number is narrowed
            // as in the constructor.
            setValue(((java.lang.Number)value).shortValue());
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Returns the value of this MutableShort as a short.
        /// </summary>
        /// <returns>The numeric value represented by this object after conversion to type short.</returns>
        public override short shortValue() 
        {
            return value;
        }

        /// <summary>
        /// Returns the value of this MutableShort as a int.
        /// </summary>
        /// <returns>The numeric value represented by this object after conversion to type int.</returns>
        public override int intValue() 
        {
            return value;
        }
	
        /// <summary>
        /// Returns the value of this MutableShort as a long.
        /// </summary>
        /// <returns>The numeric value represented by this object after conversion to type long.</returns>
        public override long longValue() 
        {
            return value;
        }
	
        /// <summary>
        /// Returns the value of this MutableShort as a float.
        /// </summary>
        /// <returns>The numeric value represented by this object after conversion to type float.</returns>
        public override float floatValue() 
        {
            return value;
        }

        /// <summary>
        /// Returns the value of this MutableShort as a double.
        /// </summary>
        /// <returns>The numeric value represented by this object after conversion to type double.</returns>
        public override double doubleValue() 
        {
            return value;
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Compares this object to the specified object.  The result is <code>true</code> if and only if the argument
        /// is not <code>null</code> and is a <code>MutableShort</code> object that contains the same
        /// <code>short</code> value as this object.
        /// </summary>
        /// <param name="obj">The object to compare with.</param>
        /// <returns> <code>true</code> if the objects are the same; <code>false</code> otherwise.</returns>
        public override bool equals(object obj) 
        {
            if (obj is MutableShort) 
            {
                // Only another MutableShort can be equal; a java.lang.Short holding the same value
                // is not.
                return value == ((MutableShort) obj).shortValue();
            }
            return false;
        }

        /// <summary>
        /// Returns a suitable hashcode for this mutable.
        /// </summary>
        /// <returns>A suitable hashcode</returns>
        public override int hashCode() 
        {
            // The hash is the value itself, so two MutableShorts that are equal always hash alike.
            return (int) value;
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Compares this mutable to another in ascending order.
        /// </summary>
        /// <param name="obj">The mutable to compare to</param>
        /// <returns>negative if this is less, zero if equal, positive if greater</returns>
        public virtual int compareTo(Object obj) 
        {
            // Both values are widened to int before comparing. A null obj, or one that is not a
            // MutableShort, throws at the cast.
            int thisValue = this.value;
            int thatValue = ((MutableShort)obj).value;
            return (thisValue < thatValue ? -1 : (thisValue == thatValue ? 0 : 1));
        }

        /// <summary>
        /// Lets .NET sorting and comparers use the same ascending order as compareTo.
        /// </summary>
        int System.IComparable.CompareTo(object obj)
        {
            return compareTo(obj);
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Returns the String value of this mutable.
        /// </summary>
        /// <returns>The mutable value as a string</returns>
        public override string ToString() {
            // The cast to int picks valueOf(int), so -5 gives "-5".
            return java.lang.String.valueOf((int) value);
        }
    }
}

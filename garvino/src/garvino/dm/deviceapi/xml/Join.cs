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
        /// checks validity of parameter channel before setting join class member channel
        /// </summary>
        /// <param name="channel">channel == (1-75) || channel == JOIN_CHANNEL</param>
        public virtual void setChannel(int channel)
        {
            
            // Values outside 1-75 that do not equal JOIN_CHANNEL are ignored without any error, so
            // the old channel stays, e.g. setChannel(76) or setChannel(0) leaves it unchanged. The
            // this.channel != channel test only skips a write that would change nothing.
            if (this.channel != channel)
            {
                if ((channel >= 1 && channel <= 75) || channel == JOIN_CHANNEL)
                {
                    this.channel = channel;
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
        /// <param name="id"></param>
        public virtual void setId(string id)
        {
            this.id = id;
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
            if(type != jt)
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
            if (mode != cm)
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
}

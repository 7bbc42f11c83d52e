using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// What a keypad reports about itself; base of Join. The values are optional XML attributes
	/// of the element of the derived class. The keypad type is not carried (see KeypadType).
	/// </summary>
	public class KeypadData : IKeypadData
	{
		[Attribute(required = false)]
		private int padID;

		[Attribute(required = false)]
		private string clickerId;

		[Attribute(required = false)]
		private string studentId;

		[Attribute(required = false)]
		private short batteryLevel;

		[Attribute(required = false)]
		private short keyPadVersion;

		private KeypadType keypadType;

		public KeypadData()
		{
		}

		public virtual int getPadID()
		{
			return padID;
		}

		public virtual void setPadID(int padID)
		{
			this.padID = padID;
		}

		public virtual string getClickerId()
		{
			return clickerId;
		}

		public virtual void setClickerId(string clickerId)
		{
			this.clickerId = clickerId;
		}

		public virtual string getStudentId()
		{
			return studentId;
		}

		public virtual void setStudentId(string studentId)
		{
			this.studentId = studentId;
		}

		public virtual short getBatteryLevel()
		{
			return batteryLevel;
		}

		public virtual void setBatteryLevel(short batteryLevel)
		{
			this.batteryLevel = batteryLevel;
		}

		public virtual short getKeyPadVersion()
		{
			return keyPadVersion;
		}

		public virtual void setKeyPadVersion(short keyPadVersion)
		{
			this.keyPadVersion = keyPadVersion;
		}

		public virtual KeypadType getKeypadType()
		{
			return keypadType;
		}

		public virtual void setKeypadType(KeypadType kt)
		{
			keypadType = kt;
		}

		/// <summary>
		/// One "Name: value" line per value, for the debug text of Join.
		/// </summary>
		public override string ToString()
		{
			return "PadID: " + padID + "\r\nClickerId: " + clickerId + "\r\nStudentId: " + studentId
				+ "\r\nBattery: " + batteryLevel + "\r\nVersion: " + keyPadVersion + "\r\n";
		}
	}
}

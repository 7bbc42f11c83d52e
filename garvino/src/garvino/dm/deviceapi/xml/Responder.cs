using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// A student of a roster as it goes to the Device Manager: a copy of the caller's IResponder,
	/// written as optional attributes. DmXmlStrategy creates it for IResponder elements.
	/// </summary>
	[Root(name = "responder", strict = false)]
	public class Responder : IResponder
	{
		[Attribute(required = false)]
		private int id;

		[Attribute(required = false)]
		private string firstName;

		[Attribute(required = false)]
		private string lastName;

		[Attribute(required = false)]
		private string clickerId;

		[Attribute(required = false)]
		private string cornerstoneId;

		public Responder()
		{
		}

		internal Responder(IResponder r)
		{
			id = r.getId();
			firstName = r.getFirstName();
			lastName = r.getLastName();
			clickerId = r.getClickerId();
			cornerstoneId = r.getCornerstoneId();
		}

		public virtual int getId()
		{
			return id;
		}

		public virtual string getFirstName()
		{
			return firstName;
		}

		public virtual string getLastName()
		{
			return lastName;
		}

		public virtual string getClickerId()
		{
			return clickerId;
		}

		public virtual string getCornerstoneId()
		{
			return cornerstoneId;
		}
	}
}

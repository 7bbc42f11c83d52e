using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// The students of a class as they go to the Device Manager: the roster type's name as an
	/// attribute and each responder, copied into a Responder, as an element of the responders list.
	/// </summary>
	public class Roster : IRoster
	{
		[Attribute(required = false)]
		private string type;

		[ElementList(entry = "responder", type = typeof(IResponder), required = false)]
		private java.util.List responders = new java.util.ArrayList();

		private RosterType rosterType;

		/// <summary>
		/// A roster of this type without responders, e.g. when they all went out in BuildRoster
		/// messages.
		/// </summary>
		public Roster(RosterType rt)
		{
			rosterType = rt;
			type = rt.ToString();
		}

		internal Roster(RosterType rt, java.util.Collection c) : this(rt)
		{
			for (java.util.Iterator it = c.iterator(); it.hasNext();)
			{
				responders.add(new Responder((IResponder)it.next()));
			}
		}

		/// <summary>
		/// A copy of the caller's roster that can be written as XML.
		/// </summary>
		internal Roster(IRoster r) : this(r.getType(), r.getResponders())
		{
		}

		public virtual java.util.Collection getResponders()
		{
			return responders;
		}

		public virtual RosterType getType()
		{
			return rosterType;
		}
	}
}

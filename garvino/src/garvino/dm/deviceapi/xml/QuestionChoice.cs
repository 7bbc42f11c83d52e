/*
 * Holds one answer choice of a question as four optional XML attributes: stem, credit value, order
 * and sequence order, under the "choice" root with strict set to false.
 */
using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// One answer choice of a question, written as optional attributes. The application builds
	/// these itself; DmXmlStrategy creates them for IQuestionChoice elements.
	/// </summary>
	[Root(name = "choice", strict = false)]
	public class QuestionChoice : IQuestionChoice
	{
		[Attribute(required = false)]
		private string stem;

		[Attribute(required = false)]
		private float creditValue;

		[Attribute(required = false)]
		private int order;

		[Attribute(required = false)]
		private int sequenceOrder;

		public QuestionChoice()
		{
		}

		/// <summary>
		/// Takes a snapshot of the caller's IQuestionChoice through its four getters, so later
		/// changes to the caller's object do not show in this copy.
		/// </summary>
		internal QuestionChoice(IQuestionChoice c)
		{
			stem = c.getStem();
			creditValue = c.getCreditValue();
			order = c.getOrder();
			sequenceOrder = c.getSequenceOrder();
		}

		public virtual void setStem(string stem)
		{
			this.stem = stem;
		}

		public virtual string getStem()
		{
			return stem;
		}

		public virtual void setCreditValue(float creditValue)
		{
			this.creditValue = creditValue;
		}

		public virtual float getCreditValue()
		{
			return creditValue;
		}

		public virtual void setOrder(int order)
		{
			this.order = order;
		}

		public virtual int getOrder()
		{
			return order;
		}

		public virtual void setSequenceOrder(int sequenceOrder)
		{
			this.sequenceOrder = sequenceOrder;
		}

		public virtual int getSequenceOrder()
		{
			return sequenceOrder;
		}
	}
}

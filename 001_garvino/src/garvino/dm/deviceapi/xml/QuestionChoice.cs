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

		internal QuestionChoice(IQuestionChoice c)
		{
			stem = c.getStem();
			creditValue = c.getCreditValue();
			order = c.getOrder();
			sequenceOrder = c.getSequenceOrder();
		}

		public virtual void setStem(string str)
		{
			stem = str;
		}

		public virtual string getStem()
		{
			return stem;
		}

		public virtual void setCreditValue(float f)
		{
			creditValue = f;
		}

		public virtual float getCreditValue()
		{
			return creditValue;
		}

		public virtual void setOrder(int i)
		{
			order = i;
		}

		public virtual int getOrder()
		{
			return order;
		}

		public virtual void setSequenceOrder(int i)
		{
			sequenceOrder = i;
		}

		public virtual int getSequenceOrder()
		{
			return sequenceOrder;
		}
	}
}

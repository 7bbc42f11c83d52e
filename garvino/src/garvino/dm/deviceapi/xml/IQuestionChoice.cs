/*
 * Declares a read-write answer choice with its stem, a float credit value, and two separate
 * integers, order and sequence order.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi.xml
{
	[SourceFile("IQuestionChoice.java")]
	public interface IQuestionChoice
	{
		void setStem(string stem);

		string getStem();


		void setCreditValue(float creditValue);

		float getCreditValue();


		void setOrder(int order);

		int getOrder();


		void setSequenceOrder(int sequenceOrder);

		int getSequenceOrder();
	}
}

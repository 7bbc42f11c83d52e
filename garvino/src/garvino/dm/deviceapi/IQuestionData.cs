/*
 * Declares per-question result data: question number, correct and incorrect counts, and a percent
 * correct read as a double or a string but set only as a double.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi
{
	[SourceFile("IQuestionData.java")]
	public interface IQuestionData
	{
		int getQuestionNumber();

		void setQuestionNumber(int questionNumber);

		int getNumCorrect();

		void setNumCorrect(int numCorrect);

		int getNumIncorrect();

		void setNumIncorrect(int numIncorrect);

		double getPercentCorrect();

		string getPercentCorrectStr();

		void setPercentCorrect(double percentCorrect);
	}
}

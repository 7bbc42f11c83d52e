using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi
{
	/// <summary>
	/// Per-question counts of correct and incorrect answers.
	/// </summary>
	[SourceFile("IQuestionData.java")]
	public interface IQuestionData
	{
		int getQuestionNumber();

		void setQuestionNumber(int i);

		int getNumCorrect();

		void setNumCorrect(int i);

		int getNumIncorrect();

		void setNumIncorrect(int i);

		/// <summary>
		/// The string form is meant for display.
		/// </summary>
		double getPercentCorrect();

		string getPercentCorrectStr();

		void setPercentCorrect(double d);
	}
}

/*
 * Declares read-only access to a question: stem, choices and correct answers, answer format, type,
 * id, custom keypad mask, number of chances, and flags for all-correct and temporary.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi.xml
{
	[SourceFile("IQuestion.java")]
	public interface IQuestion
	{
		java.util.List getCorrectAnswers();


		int getCustomKeypadMask();


		garvino.dm.deviceapi.xml.AnswerFormat getAnswerFormat();


		garvino.dm.deviceapi.xml.QuestionType getType();


		string getStem();


		java.util.List getChoices();


		int getId();


		bool requiresAllCorrect();


		bool isTemporary();


		int getNumberOfChances();
	}
}

/*
 * Extends IServiceAvailability with what a receiver supports: flags for numeric, symbolic numeric,
 * Sma, homework, short answer and essay answers and for global and individual messaging, integer
 * limits on choices, tests, questions, students, correct answers and answer lengths, and whether
 * the channel is shown.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi.xml
{
	[SourceFile("IReceiverCapabilities.java")]
	[Implements(new[] {
		"garvino.dm.deviceapi.xml.IServiceAvailability"
	})]
	public interface IReceiverCapabilities : garvino.dm.deviceapi.xml.IServiceAvailability
	{
		bool isNumericSupported();

		bool isSmaSupported();

		bool isSymbolicNumericSupported();

		bool isHomeworkSupported();

		int getMaxChoices();

		int getMaxNumberOfTest();


		int getMaxNumberOfQuestions();


		int getMaxNumberOfStudents();


		int getMaxNumberOfCorrectAnswers();


		bool isShortAnswerSupported();

		int getMaxNumberOfShortAnswerCharacters();


		bool shouldShowChannel();

		bool isEssayAnswerSupported();

		int getMaxNumberOfEssayAnswerCharacters();


		bool isGlobalMessagingSupported();


		bool isIndividualMessagingSupported();
	}
}

/*
 * Holds the receiver capability flags and limits that the Simple XML framework reads from a
 * ReceiverCapabilities element. Each annotated private field binds to a child element of the same
 * name. Every element is optional, so a missing one leaves a bool at false and an int at zero.
 * Because strict is false, unknown child elements are ignored instead of failing the read. The
 * accessors only read and write the fields and do no checking.
 */
using System;

using org.simpleframework.xml;
using org.simpleframework.xml.core;

namespace garvino.dm.deviceapi.xml
{



	using Element = org.simpleframework.xml.Element;
	using Root = org.simpleframework.xml.Root;

	/// <summary>
	/// A simple POJO for representing the <code>ReceiverCapabilities</code> element in
	/// an environment file.
	/// </summary>
	/// <seealso cref="EnvironmentFile"/>
	[Root(name = "ReceiverCapabilities", strict = false)]
	public class ReceiverCapabilities : global::java.lang.Object, IReceiverCapabilities, IServiceAvailability
	{

		/// <summary>
		/// No name is given, so the element name defaults to the field name, including its _Renamed
		/// suffix; renaming a field changes which XML element it binds to.
		/// </summary>
		[Element(required = false)]
		private bool isNumericSupported_Renamed;

		[Element(required = false)]
		private bool isSmaSupported_Renamed;

		[Element(required = false)]
		private bool isSymbolicNumericSupported_Renamed;

		/// <summary>
		/// An absent element leaves zero, so a zero limit cannot be told apart from a missing one.
		/// </summary>
		[Element(required = false)]
		private int maxChoices;

		[Element(required = false)]
		private bool shouldShowChannel_Renamed;

		[Element(required = false)]
		private bool isEssayAnswerSupported_Renamed;

		[Element(required = false)]
		private int maxNumberOfEssayAnswerCharacters;

		[Element(required = false)]
		private bool isAvailable_Renamed;

		[Element(required = false)]
		private int maxNumberOfStudents;

		[Element(required = false)]
		private int maxNumberOfTest;

		[Element(required = false)]
		private int maxNumberOfQuestions;

		[Element(required = false)]
		private int maxNumberOfCorrectAnswers;

		[Element(required = false)]
		private bool isShortAnswerSupported_Renamed;

		[Element(required = false)]
		private int maxNumberOfShortAnswerCharacters;

		[Element(required = false)]
		private bool isGlobalMessagingSupported_Renamed;

		[Element(required = false)]
		private bool isHomeworkSupported_Renamed;

		[Element(required = false)]
		private bool isIndividualMessagingSupported_Renamed;

		/// <summary>
		/// Setters store the value as given: negative limits are accepted, and no flag is tied to
		/// the limit that goes with it.
		/// </summary>
		public virtual void setNumericSupported(bool numericSupported)
		{
			isNumericSupported_Renamed = numericSupported;
		}

		public virtual bool isNumericSupported()
		{
			return isNumericSupported_Renamed;
		}

		public virtual void setSmaSupported(bool smaSupported)
		{
			isSmaSupported_Renamed = smaSupported;
		}

		public virtual bool isSmaSupported()
		{
			return isSmaSupported_Renamed;
		}

		public virtual void setSymbolicNumericSupported(bool symbolicNumericSupported)
		{
			isSymbolicNumericSupported_Renamed = symbolicNumericSupported;
		}

		public virtual bool isSymbolicNumericSupported()
		{
			return isSymbolicNumericSupported_Renamed;
		}

		public virtual void setMaxChoices(int maxChoices)
		{
			this.maxChoices = maxChoices;
		}

		public virtual int getMaxChoices()
		{
			return maxChoices;
		}

		public virtual void setShouldShowChannel(bool shouldShowChannel)
		{
			shouldShowChannel_Renamed = shouldShowChannel;
		}

		/// <summary>
		/// The framework binds fields, not methods, so this getter's unprefixed name has no effect
		/// on the XML.
		/// </summary>
		public virtual bool shouldShowChannel()
		{
			return shouldShowChannel_Renamed;
		}

		public virtual void setEssayAnswerSupported(bool essayAnswerSupported)
		{
			isEssayAnswerSupported_Renamed = essayAnswerSupported;
		}

		public virtual bool isEssayAnswerSupported()
		{
			return isEssayAnswerSupported_Renamed;
		}

		public virtual void setMaxNumberOfEssayAnswerCharacters(int maxNumberOfEssayAnswerCharacters)
		{
			this.maxNumberOfEssayAnswerCharacters = maxNumberOfEssayAnswerCharacters;
		}

		public virtual int getMaxNumberOfEssayAnswerCharacters()
		{
			return maxNumberOfEssayAnswerCharacters;
		}

		public virtual void setAvailable(bool available)
		{
			isAvailable_Renamed = available;
		}

		/// <summary>
		/// Returns false when the element is absent, so a file that omits it reports the receiver
		/// as unavailable.
		/// </summary>
		public virtual bool isAvailable()
		{
			return isAvailable_Renamed;
		}

		public virtual void setMaxNumberOfStudents(int maxNumberOfStudents)
		{
			this.maxNumberOfStudents = maxNumberOfStudents;
		}

		public virtual int getMaxNumberOfStudents()
		{
			return maxNumberOfStudents;
		}

		public virtual void setMaxNumberOfTest(int maxNumberOfTest)
		{
			this.maxNumberOfTest = maxNumberOfTest;
		}

		public virtual int getMaxNumberOfTest()
		{
			return maxNumberOfTest;
		}

		public virtual void setMaxNumberOfQuestions(int maxNumberOfQuestions)
		{
			this.maxNumberOfQuestions = maxNumberOfQuestions;
		}

		public virtual int getMaxNumberOfQuestions()
		{
			return maxNumberOfQuestions;
		}

		public virtual void setMaxNumberOfCorrectAnswers(int maxNumberOfCorrectAnswers)
		{
			this.maxNumberOfCorrectAnswers = maxNumberOfCorrectAnswers;
		}

		public virtual int getMaxNumberOfCorrectAnswers()
		{
			return maxNumberOfCorrectAnswers;
		}

		public virtual void setShortAnswerSupported(bool shortAnswerSupported)
		{
			isShortAnswerSupported_Renamed = shortAnswerSupported;
		}

		public virtual bool isShortAnswerSupported()
		{
			return isShortAnswerSupported_Renamed;
		}

		/// <summary>
		/// Kept separate from isShortAnswerSupported; a limit can be set while short answers are
		/// switched off.
		/// </summary>
		public virtual void setMaxNumberOfShortAnswerCharacters(int maxNumberOfShortAnswerCharacters)
		{
			this.maxNumberOfShortAnswerCharacters = maxNumberOfShortAnswerCharacters;
		}

		public virtual int getMaxNumberOfShortAnswerCharacters()
		{
			return maxNumberOfShortAnswerCharacters;
		}

		public virtual void setGlobalMessagingSupported(bool globalMessagingSupported)
		{
			isGlobalMessagingSupported_Renamed = globalMessagingSupported;
		}

		public virtual bool isGlobalMessagingSupported()
		{
			return isGlobalMessagingSupported_Renamed;
		}

		public virtual void setHomeworkSupported(bool homeworkSupported)
		{
			isHomeworkSupported_Renamed = homeworkSupported;
		}

		public virtual bool isHomeworkSupported()
		{
			return isHomeworkSupported_Renamed;
		}

		public virtual void setIndividualMessagingSupported(bool individualMessagingSupported)
		{
			isIndividualMessagingSupported_Renamed = individualMessagingSupported;
		}

		/// <summary>
		/// Like every flag here, this returns false unless the element was present and true or the
		/// setter was called.
		/// </summary>
		public virtual bool isIndividualMessagingSupported()
		{
			return isIndividualMessagingSupported_Renamed;
		}
	}

} // namespace garvino.dm.deviceapi.xml

/*
 * Declares a test as a name plus a list of questions.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi.xml
{
	[SourceFile("ITest.java")]
	public interface ITest
	{
		string getName();


		java.util.List getQuestions();
	}
}

/*
 * Declares read-only identity for a responder: first and last name, clicker id, getCornerstoneId's
 * value and an integer id.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi.xml
{
	[SourceFile("IResponder.java")]
	public interface IResponder
	{
		string getFirstName();


		string getLastName();


		string getClickerId();


		string getCornerstoneId();


		int getId();
	}
}

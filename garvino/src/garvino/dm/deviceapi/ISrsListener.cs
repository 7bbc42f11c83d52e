/*
 * Declares callbacks for clicker responses, clicker joins and broadcast info; only the response
 * callback returns a value, a ResponseEventFeedback.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi
{
	[SourceFile("ISrsListener.java")]
	public interface ISrsListener
	{
		garvino.dm.deviceapi.xml.ResponseEventFeedback clickerResponse(garvino.dm.deviceapi.ResponseEvent re);

		void clickerJoin(garvino.dm.deviceapi.JoinEvent je);

		void broadcastInfo(garvino.dm.deviceapi.BroadcastInfoEvent bie);
	}
}

/*
 * Handles a broadcast-info message from the device side: setMessage accepts only a
 * BroadcastInfoMessage and stores it, and execute copies it into a shared event and hands that
 * event to the DmListener singleton. setMessage must run first; otherwise execute sends the last
 * stored message, or null on a fresh handler.
 */
using System;

using garvino.dm.deviceapi.xml.messages;
using garvino.dm.deviceapi.xml.SrsListenerMessages;
using DmListener = garvino.dm.deviceapi.DmListener;

namespace garvino.dm.deviceapi
{


using Util = ikvm.runtime.Util;

using IClientMessage = garvino.dm.deviceapi.xml.messages.IClientMessage;
using BroadcastInfoMessage = garvino.dm.deviceapi.xml.SrsListenerMessages.BroadcastInfoMessage;

internal sealed class BroadcastInfoMessageHandler : MessageHandler
{
	private static readonly global::java.util.logging.Logger logger;

	protected internal BroadcastInfoMessage info;
	/// <summary>
	/// Static, so every handler instance writes into this one event object on each execute rather
	/// than creating a new one.
	/// </summary>
	private static readonly BroadcastInfoEvent e = new BroadcastInfoEvent(DmListener.getInstance());

	internal BroadcastInfoMessageHandler()
	{
	}

	public override void setMessage(IClientMessage message)
	{
		logger.info("Set message to BroadcastInfoMessage handler.");
		// The `is` test is false for null too, so a null message is logged at severe level and
		// rejected the same way as a wrong type.
		if (!(message is BroadcastInfoMessage))
		{
			string errorMessage = global::java.lang.String.format(MessageHandler.defaultErrorMessageFormat, "BroadcastInfoMessage");
			logger.severe(errorMessage);
			throw new global::java.lang.IllegalArgumentException(errorMessage);
		}
		info = (BroadcastInfoMessage) message;
	}

	public override void execute()
	{
		logger.info("Execute BroadcastInfoMessage handler.");
		e.setBroadcastInfo(info);
		DmListener.getInstance().broadcastInfo(e);
	}

	static BroadcastInfoMessageHandler()
	{
		logger = global::java.util.logging.Logger.getLogger(Util.getClassFromTypeHandle(typeof(BroadcastInfoMessageHandler).TypeHandle).getName());
	}
}

} // namespace garvino.dm.deviceapi

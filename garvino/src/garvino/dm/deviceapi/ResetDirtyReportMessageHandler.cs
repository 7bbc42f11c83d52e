namespace garvino.dm.deviceapi
{
    using System.Runtime.CompilerServices;

#if !COMPACT_FRAMEWORK
#endif

    using ikvm.lang;

    internal sealed class ResetDirtyReportMessageHandler : garvino.dm.deviceapi.MessageHandler
    {

        private static java.util.logging.Logger logger;
        private static garvino.dm.deviceapi.ReportEvent e;
        static ResetDirtyReportMessageHandler() {
        e = new garvino.dm.deviceapi.ReportEvent(garvino.dm.deviceapi.DmListener.getInstance(), garvino.dm.deviceapi.ReportEvent.RESET_DIRTY);
        logger = java.util.logging.Logger.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(garvino.dm.deviceapi.ResetDirtyReportMessageHandler).TypeHandle).getName());
        }
	[MethodImpl(MethodImplOptions.NoInlining)]
internal ResetDirtyReportMessageHandler(){
}
[MethodImpl(MethodImplOptions.NoInlining)]
public override void setMessage(garvino.dm.deviceapi.xml.messages.IClientMessage message) {
    logger.info("Set message to reset dirty message handler.");
    if (!(message is garvino.dm.deviceapi.xml.messages.ResetDirtyReportMessage)) {
        string errorMessage = @java.lang.String.format(garvino.dm.deviceapi.MessageHandler.defaultErrorMessageFormat, new object[] {"ResetDirtyReportMessage"});
        logger.severe(errorMessage);
        throw new java.lang.IllegalArgumentException(errorMessage);
    }
}
[MethodImpl(MethodImplOptions.NoInlining)]
public override void execute(){
    logger.info("Execute reset dirty message handler.");
    DmListener.getInstance().resetData(e);
}
}
}

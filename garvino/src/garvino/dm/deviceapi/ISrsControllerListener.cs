/*
 * Declares the requests a controller can raise against a session: starting and ending a class,
 * playing, pausing and stopping a question, adjusting the timer, and selecting a class or lesson,
 * all carrying a SrsControllerEvent. Three further requests, selecting a verbal question, setting
 * an answer and saving a note, carry their own event types.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi
{
	[SourceFile("ISrsControllerListener.java")]
	public interface ISrsControllerListener
	{
		void startClassRequested(garvino.dm.deviceapi.SrsControllerEvent sce);

		void endClassRequested(garvino.dm.deviceapi.SrsControllerEvent sce);

		void playQuestionRequested(garvino.dm.deviceapi.SrsControllerEvent sce);

		void pauseQuestionRequested(garvino.dm.deviceapi.SrsControllerEvent sce);

		void stopQuestionRequested(garvino.dm.deviceapi.SrsControllerEvent sce);

		void incrementTimerRequested(garvino.dm.deviceapi.SrsControllerEvent sce);

		void decrementTimerRequested(garvino.dm.deviceapi.SrsControllerEvent sce);

		void selectClassRequested(garvino.dm.deviceapi.SrsControllerEvent sce);

		void selectLessonRequested(garvino.dm.deviceapi.SrsControllerEvent sce);

		void selectVerbalQuestionRequested(garvino.dm.deviceapi.SelectVerbalQuestionEvent sqe);

		void setAnswerRequested(garvino.dm.deviceapi.SetAnswerEvent see);

		void saveNoteRequested(garvino.dm.deviceapi.SaveNoteEvent sne);
	}
}

/*
 * A controller event that carries an answer string, set after construction through setAnswer and
 * null until then.
 */
using System;

namespace garvino.dm.deviceapi {

	public sealed class SetAnswerEvent : SrsControllerEvent {
		
		private String answer;
		
		public SetAnswerEvent(Object source) : base(source) {
		}
		
		public void setAnswer(String answer) {
			this.answer = answer;
		}
		
		public String getAnswer() {
			return answer;
		}
	}

}

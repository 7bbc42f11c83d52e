using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// A copy of the caller's IVClickerSessionConfiguration, taken when the class starts, written
	/// as optional attributes; the delivery mode as its name. The tests are set separately,
	/// because their questions go out in BuildTests messages first.
	/// </summary>
	public class VClickerSessionConfiguration
	{
		[Attribute(required = false)]
		private string courseName;

		[Attribute(required = false)]
		private string teacherName;

		[Attribute(required = false)]
		private string uniqueSessionName;

		[Attribute(required = false)]
		private string assessmentDeliveryMode;

		[Attribute(required = false)]
		private string username;

		[Attribute(required = false)]
		private string password;

		[Attribute(required = false)]
		private string serverURL;

		[Attribute(required = false)]
		private bool selfPacedMode;

		[Attribute(required = false)]
		private bool allowRemoteSession;

		[Attribute(required = false)]
		private bool showCorrectAnswers;

		[Attribute(required = false)]
		private bool showAnswerDistributions;

		[ElementList(required = false)]
		private java.util.List tests;

		public VClickerSessionConfiguration(IVClickerSessionConfiguration c)
		{
			courseName = c.getCourseName();
			teacherName = c.getTeacherName();
			uniqueSessionName = c.getUniqueSessionName();
			assessmentDeliveryMode = c.getAssessmentDeliveryMode() == null ? null : c.getAssessmentDeliveryMode().ToString();
			username = c.getUsername();
			password = c.getPassword();
			serverURL = c.getServerURL();
			selfPacedMode = c.getSelfPacedMode();
			allowRemoteSession = c.allowRemoteSession();
			showCorrectAnswers = c.showCorrectAnswers();
			showAnswerDistributions = c.showAnswerDistributions();
		}

		public virtual void setTests(java.util.List tests)
		{
			this.tests = tests;
		}
	}
}

/*
 * Reads a teacher's id and name fields from XML attributes and renders the display name and id as
 * RTF lines in the same format as Section.
 */
using System.Text;

namespace quaraRel.Testing
{
	public class Teacher
	{
		private const string FORMAT_STRING = "{{\\fs20 {{\\b {0}: }}{1}\\par\r\n}}";

		public Teacher(System.Xml.XmlElement xeTeacher)
		{
			XmlElement = xeTeacher;
			// Id must be an integer or the constructor throws. LastName and FirstName are read but
			// not used by ToRtfString.
			TeacherId = int.Parse(xeTeacher.GetAttribute("Id"));
			DisplayName = xeTeacher.GetAttribute("DisplayName");
			LastName = xeTeacher.GetAttribute("LastName");
			FirstName = xeTeacher.GetAttribute("FirstName");
		}

	    public System.Xml.XmlElement XmlElement { get; set; }
	    public int TeacherId { get; set; }
	    public string DisplayName { get; set; }
	    public string LastName { get; set; }
	    public string FirstName { get; set; }

	    public string ToRtfString()
		{
			var str = new StringBuilder();

            str.AppendFormat(FORMAT_STRING, "Name", DisplayName);
            str.AppendFormat(FORMAT_STRING, "Teacher ID", TeacherId);

			return str.ToString();
		}
	}
}

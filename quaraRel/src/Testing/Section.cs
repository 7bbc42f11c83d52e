/*
 * Reads a course section's identifiers and descriptive fields from XML attributes and renders them
 * as a block of RTF lines.
 */
using System.Text;

namespace quaraRel.Testing
{
    public class Section
    {
        /// <summary>
        /// Doubled braces are literal RTF braces, so each field becomes a group with 10-point text
        /// (\fs20 counts half-points), a bold "label: " and a paragraph break. For example, label
        /// Period with value 3 gives {\fs20 {\b Period: }3\par}.
        /// </summary>
        private const string FORMAT_STRING = "{{\\fs20 {{\\b {0}: }}{1}\\par\r\n}}";

        public Section(System.Xml.XmlElement xeSection)
        {
			XmlElement = xeSection;
            // Id and CourseId must parse as integers or the constructor throws; the string fields
            // become empty when their attributes are absent.
            SectionId = int.Parse(xeSection.GetAttribute("Id"));
            CourseId = int.Parse(xeSection.GetAttribute("CourseId"));
            CourseName = xeSection.GetAttribute("CourseName");
            Subject = xeSection.GetAttribute("Subject");
            Period = xeSection.GetAttribute("Period");
        }
		
        public System.Xml.XmlElement XmlElement { get; set; }
        public int SectionId { get; set; }
        public int CourseId { get; set; }
        public string CourseName { get; set; }
        public string Subject { get; set; }
        public string Period { get; set; }

		public string ToRtfString()
		{
            var str = new StringBuilder();

            str.AppendFormat(FORMAT_STRING, @"Course Name", CourseName);
            str.AppendFormat(FORMAT_STRING, @"Section ID", SectionId);
            str.AppendFormat(FORMAT_STRING, @"Course ID", CourseId);
            str.AppendFormat(FORMAT_STRING, @"Subject", Subject);
            str.AppendFormat(FORMAT_STRING, @"Period", Period);

		    return str.ToString();
		}
    }
}

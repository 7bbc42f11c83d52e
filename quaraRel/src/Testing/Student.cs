/*
 * Reads a student's attributes from an XML element into settable properties once, at construction,
 * and renders some of them as RTF text; the properties do not track later changes to the stored
 * element.
 */
using System.Xml;

namespace quaraRel.Testing
{
    /// <summary>
    /// Represents a data container holding information about a Student
    /// </summary>
    public class Student
    {
        #region Constructors

        /// <summary>
        /// Creates and initializes a Student instance from an XmlElement
        /// </summary>
        public Student(XmlElement xeStudent)
        {
            XmlElement = xeStudent;
            // int.Parse throws if the Id attribute is missing or not an integer, while the string
            // attributes below become empty when absent.
            StudentId = int.Parse(xeStudent.GetAttribute("Id"));
            LocalId = xeStudent.GetAttribute("LocalId");
            DisplayName = xeStudent.GetAttribute("DisplayName");
            LastName = xeStudent.GetAttribute("LastName");
            FirstName = xeStudent.GetAttribute("FirstName");
            Gender = xeStudent.GetAttribute("Gender");
            Campus = xeStudent.GetAttribute("Campus");
        }

        #endregion

        #region Properties

        public XmlElement XmlElement { get; set; }

        public int StudentId { get; set; }

        public string LocalId { get; set; }

        public string DisplayName { get; set; }

        public string LastName { get; set; }

        public string FirstName { get; set; }

        public string Gender { get; set; }

        public string Campus { get; set; }

        #endregion

        /// <summary>
        /// Gets an RTF (Rich Text Format) representation of this object
        /// </summary>
        public string ToRtfString()
        {
            var sbResult = new System.Text.StringBuilder();
            // Doubled braces are literal RTF braces, so with DisplayName "Ann Lee" this appends
            // {\fs20 {\b Name: }Ann Lee\par} and a line break: 10-point text with a bold label.
            sbResult.AppendFormat("{{\\fs20 {{\\b {0}: }}{1}\\par\r\n}}", "Name", DisplayName);
            sbResult.AppendFormat("{{\\fs20 {{\\b {0}: }}{1}\\par\r\n}}", "Student ID", StudentId);
            sbResult.AppendFormat("{{\\fs20 {{\\b {0}: }}{1}\\par\r\n}}", "Local ID", LocalId);
            sbResult.AppendFormat("{{\\fs20 {{\\b {0}: }}{1}\\par\r\n}}", "Gender", Gender);
            sbResult.AppendFormat("{{\\fs20 {{\\b {0}: }}{1}\\par\r\n}}", "Campus", Campus);

            // FirstName and LastName are not written; only DisplayName stands for the name.
            return sbResult.ToString();
        }
    }

}

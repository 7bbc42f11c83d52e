/*
 * Wraps one test-entry XML element as a responder: it reads the entry's Id and its optional
 * student, teacher and section children, and keeps answers in a Responses map keyed by question
 * id. Test, CurrentIndex, PadType and PadId are set after construction. Navigation, answer entry,
 * progress figures and state all read Test.Questions through CurrentIndex. ToResponseXml writes
 * the collected valid answers back out, and ToRtfString renders the loaded people and section as a
 * small RTF document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using garvino.dm.deviceapi.xml;

namespace quaraRel.Testing
{
    public class TestEntry : garvino.dm.deviceapi.xml.IResponder
    {
        /// <summary>
        /// Data is loaded first, and Responses then starts empty, so a new entry has no answers.
        /// </summary>
        public TestEntry(XmlElement xeTestEntry)
        {
            LoadData(xeTestEntry);

            this.Responses = new Responses();
        }

        /// <summary>
        /// int.Parse throws on a missing or non-numeric Id, because GetAttribute returns an empty
        /// string then; each child element is optional, and its property stays null when absent.
        /// </summary>
        private void LoadData(XmlElement xeTestEntry)
        {
            this.XmlElement = xeTestEntry;
            this.TestEntryId = int.Parse(xeTestEntry.GetAttribute("Id"));

            XmlNode nodeStudent = xeTestEntry.SelectSingleNode("./Student");
            XmlNode nodeTeacher = xeTestEntry.SelectSingleNode("./Teacher");
            XmlNode nodeSection = xeTestEntry.SelectSingleNode("./Section");

            if (nodeStudent != null)
            {
                this.Student = new Student((XmlElement)nodeStudent);
            }

            if (nodeTeacher != null)
            {
                this.Teacher = new Teacher((XmlElement)nodeTeacher);
            }

            if (nodeSection != null)
            {
                this.Section = new Section((XmlElement)nodeSection);
            }
        }

        public XmlElement XmlElement
        { 
            get; 
            set; 
        }

        public int TestEntryId
        {
            get;
            set;
        }

        public Student Student
        {
            get;
            set;
        }

        public Teacher Teacher
        {
            get;
            set;
        }

        public Section Section
        {
            get;
            set;
        }

        public Responses Responses
        {
            get;
            set;
        }

        public string StudentDisplayName
        {
            get
            {
                return this.Student.DisplayName;
            }
        }
        
        /// <summary>
        /// Joins the display name with the entry's Status attribute, separated by " - ".
        /// </summary>
        public string Status
        {
            get
            {
                return string.Format("{0} - {1}", StudentDisplayName, this.XmlElement.GetAttribute("Status"));
            }
        }

        /// <summary>
        /// Sections appear only for the parts that were loaded, each under a bold heading at \fs24
        /// (12 point); the braces are doubled because AppendFormat and string.Format treat single
        /// braces as placeholders.
        /// </summary>
        public string ToRtfString()
        {
            StringBuilder sb = new StringBuilder();

            if (this.Student != null)
            {
                sb.AppendFormat("{{\\b\\fs24 {0}}}\\par\r\n", "Student");
                sb.Append(this.Student.ToRtfString());
                sb.Append("\\par\r\n");
            }

            if (this.Teacher != null)
            {
                sb.AppendFormat("{{\\b\\fs24 {0}}}\\par\r\n", "Teacher");
                sb.Append(this.Teacher.ToRtfString());
                sb.Append("\\par\r\n");
            }

            if (this.Section != null)
            {
                sb.AppendFormat("{{\\b\\fs24 {0}}}\\par\r\n", "Section");
                sb.Append(this.Section.ToRtfString());
                sb.Append("\\par\r\n");
            }

            // Wraps the collected sections in an RTF header with a single Arial font entry, then
            // ends with a paragraph at \fs17.
            return string.Format("{{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{{\\fonttbl{{\\f0\\fnil\\fcharset0 Arial;}}}}{0}\r\n\\viewkind4\\uc1\\pard\\f0\\fs17\\par\r\n}}\r\n", sb.ToString());
        }

        /// <summary>
        /// xeTestEntry must belong to a document, since OwnerDocument creates the children; only
        /// responses in the Valid state become Response elements, in the order of Responses.Keys.
        /// </summary>
        internal void ToResponseXml(XmlElement xeTestEntry)
        {
            xeTestEntry.SetAttribute("Id", this.TestEntryId.ToString());

            XmlElement xeResponse;
            Response response;
            foreach (string key in this.Responses.Keys)
            {
                response = this.Responses[key];
                if (response.State == ResponseState.Valid)
                {
                    xeResponse = xeTestEntry.OwnerDocument.CreateElement("Response");
                    // The element is attached before the response fills it in.
                    xeTestEntry.AppendChild(xeResponse);
                    response.ToResponseXml(xeResponse);
                }
            }
        }

        public Test Test
        {
            get; set;
        }

        public int CurrentIndex
        {
            get; set;
        }

        /// <summary>
        /// One-based form of CurrentIndex for display, so index 0 shows as question 1.
        /// </summary>
        public int CurrentQuestionNum
        {
            get
            {
                return CurrentIndex + 1;
            }
        }

        public int NumOfQuestions
        {
            get
            { 
                return Test.Questions.Count;
            }
        }

        public PadType PadType { 
            get; 
            set; 
        }
        
        public int PadId
        {
            get;
            set;
        }

        /// <summary>
        /// Yields one flag per question in Test.Questions order; an unsupported answer format
        /// counts as done, and any other question counts as done only when its stored response has
        /// a non-empty value.
        /// </summary>
        public List<bool> ToStatusBarData()
        {
            List<bool> completed = new List<bool>();
            foreach (Question q in Test.Questions)
            {
                garvino.dm.deviceapi.xml.AnswerFormat format = q.getAnswerFormat();
                if (format.isUnsupported())
                {
                    completed.Add(true);
                }
                else
                {
                    String answer = null;
                    if (this.Responses.ContainsKey(q.QuestionId))
                    {
                        answer = this.Responses[q.QuestionId].Value;
                    }
                    completed.Add(!String.IsNullOrEmpty(answer));
                }
            }
            return completed;
        }

        /// <summary>
        /// Looks up the current question in quaraRel.Settings.Test by CurrentIndex. Only
        /// multiple-choice questions accept an answer; a valid letter replaces any earlier response
        /// for that question, and every other case returns false without storing anything.
        /// </summary>
        public bool SetAnswer(String answer)
        {
            Question q = quaraRel.Settings.Test.Questions[this.CurrentIndex];
            if (q is QuestionTypes.MultipleChoice)
            {
                QuestionTypes.MultipleChoice mc = (QuestionTypes.MultipleChoice)q;
                // The letter is mapped to a zero-based choice, so "C" gives 2. A letter below 'A'
                // gives a negative position, which the check refuses, and an empty answer throws.
                int position = answer[0] - 'A';
                int numOfChoice = mc.Items.Count;
                if (position >= 0 && position < numOfChoice)
                {
                    Response r = new Response();
                    r.QuestionId = q.QuestionId;
                    r.Value = answer;
                    Responses[q.QuestionId] = r;

                    r.State = ResponseState.Valid;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns 1 for an answered multiple-choice question with at most six choices and 0 when
        /// it is unanswered; other question types and larger choice lists give -1.
        /// </summary>
        public int GetState()
        {
            Question q = this.Test.Questions[this.CurrentIndex];
            if (q is QuestionTypes.MultipleChoice)
            {
                QuestionTypes.MultipleChoice mc = (QuestionTypes.MultipleChoice)q;
                int numOfChoice = mc.Items.Count;
                if (numOfChoice <= 6)
                {
                    String answer = null;
                    if (Responses.ContainsKey(q.QuestionId))
                    {
                        answer = Responses[q.QuestionId].Value;
                    }
                    if (!String.IsNullOrEmpty(answer))
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Counts only questions with a supported answer format, treating one with a non-empty
        /// stored value as completed.
        /// </summary>
        public int GetPercentageComplete()
        {
            int completed = 0;
            int total = 0;
            foreach (Question q in this.Test.Questions)
            {
                if (!q.getAnswerFormat().isUnsupported())
                {
                    String answer = null;
                    if (Responses.ContainsKey(q.QuestionId))
                    {
                        answer = Responses[q.QuestionId].Value;
                    }
                    if (!String.IsNullOrEmpty(answer))
                    {
                        completed++;
                    }
                    total++;
                }
            }
            // Integer division already truncates, so 2 of 3 gives 66. When every question is
            // unsupported, none is left open, as in ToStatusBarData.
            if (total == 0)
                return 100;
            return (int)Math.Floor((double) (completed * 100 / total));
        }

        /// <summary>
        /// Wraps backwards: with 5 questions at index 0, the decrement gives -1, adding 5 gives 4,
        /// and 4 % 5 keeps it at the last question.
        /// </summary>
        public void MovePrev()
        {
            CurrentIndex--;
            CurrentIndex = (CurrentIndex + NumOfQuestions) % NumOfQuestions;
        }

        /// <summary>
        /// Wraps forwards: with 5 questions at index 4, the increment gives 5, and 5 % 5 returns to
        /// 0; both moves divide by NumOfQuestions, so Test needs at least one question.
        /// </summary>
        public void MoveNext()
        {
            CurrentIndex++;
            CurrentIndex %= NumOfQuestions;
        }

        /// <summary>
        /// IResponder identity comes from the pad number, not from TestEntryId.
        /// </summary>
        public int getId()
        {
            return PadId;
        }

        public string getFirstName()
        {
            return Student.FirstName;
        }

        public string getLastName()
        {
            return Student.LastName;
        }

        public string getClickerId()
        {
            return "";
        }

        public string getCornerstoneId()
        {
            return "";
        }
    }
}

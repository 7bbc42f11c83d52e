using System.Xml;

namespace quaraRel.Testing.QuestionTypes
{
    /// <summary>
    /// A question whose choices come from nested Item elements rather than a fixed count.
    /// </summary>
    public class ListQuestion : Question
    {
        public ListQuestion(XmlElement xmlData) : base(xmlData) { }

        protected override void LoadData(XmlElement xeQuestion)
        {
            base.LoadData(xeQuestion);

            // The descendant axis picks up Item elements at any depth under the question, not only
            // direct children.
            XmlNodeList xnlItems = xeQuestion.SelectNodes(".//Item");
            Items = new QuestionItems();
            foreach (XmlElement xeItem in xnlItems)
            {
                Items.Add(new QuestionItem(xeItem));
            }
        }

        public QuestionItems Items { get; set; }

        /// <summary>
        /// Throws if called before LoadData has set Items.
        /// </summary>
        public override int getNumberOfChoices() { return Items.Count; }

        /// <summary>
        /// Gets a list of the QuestionChoices for this Multiple Choice question.
        /// The type of the objects contained within the returned list is quaraRel.Testing.QuestionTypes.QuestionChoice.
        /// </summary>
        /// <returns>Making a list consisting of quaraRel.Testing.QuestionTypes 
        /// type of QuestionChoice for this Multiple Choice question.</returns>
        public override java.util.List getChoices()
        {
            // Choices are built only from item count and position; item content never reaches the
            // device, and stems read "Choice 1", "Choice 2" and so on.
            var list = new java.util.ArrayList();
            int i = 0;
            foreach (QuestionItem item in Items)
            {
                var choice = new garvino.dm.deviceapi.xml.QuestionChoice();

                // Order is zero-based while the stem number is one-based, so the third item gets
                // order 2 and stem "Choice 3".
                choice.setOrder(i);
                choice.setSequenceOrder(0);
                choice.setStem("Choice " + (i + 1));
                
                list.add(choice);
                i++;
            }
            return list;
        }
    }
}

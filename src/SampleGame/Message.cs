using System;
using System.Text;

namespace SampleGame
{
    public class Message : IMessage
    {
        #region Class Variables

        /// <summary>
        /// Name assigned to the message
        /// </summary>
        private string m_name = "";

        /// <summary>
        /// Type assigned to the message.
        /// Can be used for filtering.
        /// </summary>
        private string m_type = "";

        /// <summary>
        /// Body or content of the message
        /// </summary>
        private object m_body;

        #endregion

        #region IMessage Overrides

        /// <summary>
        /// Returns the string version of the message
        /// </summary>
        /// <returns>Message rendered as a string</returns>
        public override string ToString()
        {
            // An empty name and type leave nothing after their colons, e.g. {Name: Type:
            // Body:null}.
            StringBuilder lSB = new StringBuilder();
            lSB.Append("{");
            lSB.Append("Name:" + this.Name + " ");
            lSB.Append("Type:" + this.Type + " ");
            // A null Body prints as the text null, so ToString is never called on null.
            lSB.Append("Body:" + (this.Body != null ? this.Body.ToString() : "null"));
            lSB.Append("}");

            return lSB.ToString();
        }

        /// <summary>
        /// Name assigned to the message
        /// </summary>
        public virtual string Name
        {
            // There is no setter, so Name stays empty unless a subclass overrides this property.
            get { return this.m_name; }
        }

        /// <summary>
        /// Type assigned to the message.
        /// Can be used for filtering.
        /// </summary>
        public virtual string Type
        {
            get { return this.m_type; }
            set { this.m_type = value; }
        }

        /// <summary>
        /// Body or content of the message
        /// </summary>
        public virtual object Body
        {
            get { return this.m_body; }
            set { this.m_body = value; }
        }

        #endregion
    }
}

using System.Xml;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Requests
{
    /// <summary>
    /// Serialized as an element whose text is the user ID, with an optional Context attribute.
    /// </summary>
    [XmlType]
    public class RequestHeaderUser
    {
        private string userID;
        private int? context;

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestHeaderUser"/> class.
        /// </summary>
        public RequestHeaderUser()
        {
            
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestHeaderUser"/> class.
        /// </summary>
        /// <param name="userID">The user ID.</param>
        /// <param name="context">The context.</param>
        public RequestHeaderUser(string userID, int? context)
        {
            this.userID = userID;
            this.context = context;
        }

        /// <summary>
        /// Gets or sets the user ID.
        /// </summary>
        /// <value>The user ID.</value>
        [XmlText]
        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        /// <summary>
        /// Gets or sets the context.
        /// </summary>
        /// <value>The context.</value>
        [XmlAttribute]
        public int Context
        {
            // An unset context reads as 0, but ContextSpecified stays false, so the attribute is
            // not written.
            get { return (context.HasValue ? context.Value : 0); }
            set { context = value; }
        }

        /// <summary>
        /// Gets a value indicating whether [context specified].
        /// </summary>
        /// <value><c>true</c> if [context specified]; otherwise, <c>false</c>.</value>
        [XmlIgnore]
        public bool ContextSpecified
        {
            get { return context.HasValue; }
            // The setter does nothing, so ContextSpecified follows only whether a context was
            // assigned. When XmlSerializer reads a Context attribute it sets Context, which sets
            // the flag anyway.
            set { }
        }
    }
}

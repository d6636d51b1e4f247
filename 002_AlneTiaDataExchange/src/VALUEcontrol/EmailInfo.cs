namespace AlneTia.Data.Exchange.VALUEcontrol
{
    /// <summary>
    /// Information about if and where an email should be sent from component
    /// </summary>
    public class EmailInfo
    {
        /// <summary>
        /// Send email
        /// </summary>
        private bool send;
        
        /// <summary>
        /// Email
        /// </summary>
        private string email;
        
        /// <summary>
        /// Email body
        /// </summary>
        private string body;

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailInfo" /> class.
        /// </summary>
        public EmailInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailInfo" /> class.
        /// </summary>
        /// <param name="send">Send email</param>
        /// <param name="email">Email</param>
        /// <param name="body">Email body</param>
        public EmailInfo(bool send, string email, string body)
        {
            // No checks are made here: an address may be set while Send is false, and Send may be
            // true with a null address or body.
            this.send = send;
            this.email = email;
            this.body = body;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to send an email
        /// </summary>
        public bool Send
        {
            get
            {
                return this.send;
            }

            set
            {
                this.send = value;
            }
        }

        /// <summary>
        /// Gets or sets the email
        /// </summary>
        public string Email
        {
            get
            {
                return this.email;
            }

            set
            {
                this.email = value;
            }
        }

        /// <summary>
        /// Gets or sets the body
        /// </summary>
        public string Body
        {
            get
            {
                return this.body;
            }

            set
            {
                this.body = value;
            }
        }
    }
}

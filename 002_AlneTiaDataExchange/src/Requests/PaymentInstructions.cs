using System;
using System.Xml;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Requests
{
    /// <summary>
    /// Each value-type member is paired with a "...Specified" flag. XmlSerializer writes the
    /// element only when the flag is true, and sets the flag when the element is read.
    /// </summary>
    [Serializable()]
    [XmlType]
    public class PaymentInstructions
    {
        private string currency;
        /// <summary>
        /// Without its flag, an enum default would be written even when no method was chosen. The
        /// flag separates "not given" from the first enum value.
        /// </summary>
        private MethodOfPaymentValue methodOfPayment;
        private bool methodOfPaymentSpecified;
        private string bankCode;
        private string accountNumber;
        private string iban;
        private string bic;
        private string accountHolder;
        private string remarks;
        private string financialInstitute;
        /// <summary>
        /// Its flag separates an ID of 0 that was really sent from an element that was absent.
        /// </summary>
        private int privateCustomerID;
        private bool privateCustomerIDSpecified;
        /// <summary>
        /// Kept as text, so it is not parsed and no number format is enforced here.
        /// </summary>
        private string rate;
        private string reference;
        private string paymentTransactionID;

        /// <summary>
        /// Gets or sets the currency.
        /// </summary>
        /// <value>The currency.</value>
        [XmlElement]
        public string Currency
        {
            get { return this.currency; }
            set { this.currency = value; }
        }

        /// <summary>
        /// Gets or sets the method of payment.
        /// </summary>
        /// <value>The method of payment.</value>
        [XmlElement]
        public MethodOfPaymentValue MethodOfPayment
        {
            get { return this.methodOfPayment; }
            // Any assignment marks the value as present, even if it equals the default.
            set
            {
                this.methodOfPayment = value;
                this.methodOfPaymentSpecified = true;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [method of payment specified].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [method of payment specified]; otherwise, <c>false</c>.
        /// </value>
        [XmlIgnore()]
        public bool MethodOfPaymentSpecified
        {
            get { return this.methodOfPaymentSpecified; }
            set { this.methodOfPaymentSpecified = value; }
        }

        /// <summary>
        /// Gets or sets the bank code.
        /// </summary>
        /// <value>The bank code.</value>
        [XmlElement]
        public string BankCode
        {
            get { return this.bankCode; }
            set { this.bankCode = value; }
        }

        /// <summary>
        /// Gets or sets the account number.
        /// </summary>
        /// <value>The account number.</value>
        [XmlElement]
        public string AccountNumber
        {
            get { return this.accountNumber; }
            set { this.accountNumber = value; }
        }

        /// <summary>
        /// Gets or sets the IBAN.
        /// </summary>
        /// <value>The IBAN.</value>
        [XmlElement]
        public string IBAN
        {
            get { return this.iban; }
            set { this.iban = value; }
        }

        /// <summary>
        /// Gets or sets the BIC.
        /// </summary>
        /// <value>The bic.</value>
        [XmlElement]
        public string BIC
        {
            get { return this.bic; }
            set { this.bic = value; }
        }

        /// <summary>
        /// Gets or sets the name of the account holder.
        /// </summary>
        /// <value>The name of the account holder.</value>
        [XmlElement]
        public string AccountHolder
        {
            get { return this.accountHolder; }
            set { this.accountHolder = value; }
        }

        /// <summary>
        /// Gets or sets the remarks.
        /// </summary>
        /// <value>The remarks.</value>
        [XmlElement]
        public string Remarks
        {
            get { return this.remarks; }
            set { this.remarks = value; }
        }

        /// <summary>
        /// Gets or sets the financial institute.
        /// </summary>
        /// <value>The financial institute.</value>
        [XmlElement]
        public string FinancialInstitute
        {
            get { return this.financialInstitute; }
            set { this.financialInstitute = value; }
        }

        /// <summary>
        /// Gets or sets the private customer ID.
        /// </summary>
        /// <value>The private customer ID.</value>
        [XmlElement]
        public int PrivateCustomerID
        {
            get { return this.privateCustomerID; }
            // Assigning 0 still writes the element, because the flag is set here.
            set
            {
                this.privateCustomerID = value;
                this.privateCustomerIDSpecified = true;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [private customer ID specified].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [private customer ID specified]; otherwise, <c>false</c>.
        /// </value>
        [XmlIgnore]
        public bool PrivateCustomerIDSpecified
        {
            get { return this.privateCustomerIDSpecified; }
            set { this.privateCustomerIDSpecified = value; }
        }

        /// <summary>
        /// Gets or sets the rate.
        /// </summary>
        /// <value>The rate.</value>
        [XmlElement]
        public string Rate
        {
            get { return this.rate; }
            set { this.rate = value; }
        }

        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        /// <value>The reference.</value>
        [XmlElement]
        public string Reference
        {
            get { return this.reference; }
            set { this.reference = value; }
        }

        /// <summary>
        /// Gets or sets the payment transaction ID.
        /// </summary>
        /// <value>The payment transaction ID.</value>
        [XmlElement]
        public string PaymentTransactionID
        {
            get { return this.paymentTransactionID; }
            set { this.paymentTransactionID = value; }
        }
    }
}

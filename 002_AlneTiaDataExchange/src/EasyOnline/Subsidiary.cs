/*
 * Describes a subsidiary's address and contact data as plain read-write properties, and keeps
 * subsidiaries in a collection keyed by their integer Id. Id carries XmlAttribute, so
 * XmlSerializer writes it as an attribute while the other properties become child elements.
 * Because the collection's key type is Int32, its inherited int indexer would look up by key. The
 * class hides that indexer with a positional one and offers TryGetValue for key lookups instead.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.EasyOnline
{
    public class Subsidiary
    {
        #region fields

        /// <summary>
        /// Defaults to 0 under the parameterless constructor. That value also becomes the
        /// collection key, so two subsidiaries left at 0 collide when added.
        /// </summary>
        private Int32 id;
        private String name;
        private String additionalName;
        private String country;
        private String postCode;
        private String city;
        private String street;
        private String phone;
        private String customerServiceEmail;
        private String customerServicePhone;
        private String technicalServiceEmail;
        private String technicalServicePhone;
        private String homepageUrl;
        private String generalTermsUrl;
        private String imprintUrl;

        #endregion 

        #region constructors

        /// <summary>
        /// Leaves Id at 0 and every string null.
        /// </summary>
        public Subsidiary()
        { 
        
        }

        public Subsidiary(Int32 id, String name)
        {
            this.id = id;
            this.name = name;
        }

        #endregion 

        #region properties

        [XmlAttribute]
        public Int32 Id
        {
            get { return id; }
            set { id = value; }
        }

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public String AdditionalName
        {
            get { return additionalName; }
            set { additionalName = value; }
        }

        public String Country
        {
            get { return country; }
            set { country = value; }
        }

        public String PostCode
        {
            get { return postCode; }
            set { postCode = value; }
        }

        public String City
        {
            get { return city; }
            set { city = value; }
        }

        public String Street
        {
            get { return street; }
            set { street = value; }
        }

        public String Phone
        {
            get { return phone; }
            set { phone = value; }
        }

        public String CustomerServiceEmail
        {
            get { return customerServiceEmail; }
            set { customerServiceEmail = value; }
        }

        public String CustomerServicePhone
        {
            get { return customerServicePhone; }
            set { customerServicePhone = value; }
        }

        public String TechnicalServiceEmail
        {
            get { return technicalServiceEmail; }
            set { technicalServiceEmail = value; }
        }

        public String TechnicalServicePhone
        {
            get { return technicalServicePhone; }
            set { technicalServicePhone = value; }
        }

        public String HomepageUrl
        {
            get { return homepageUrl; }
            set { homepageUrl = value; }
        }

        public String GeneralTermsUrl
        {
            get { return generalTermsUrl; }
            set { generalTermsUrl = value; }
        }

        public String ImprintUrl
        {
            get { return imprintUrl; }
            set { imprintUrl = value; }
        }

        #endregion 
    }

    public class SubsidiaryCollection : KeyedCollection<Int32, Subsidiary>
    {
        /// <summary>
        /// Hides the base int indexer, which looks up by key, with a read-only positional one.
        /// Example: after adding items with Ids 7 and 3 in that order, this[0] returns the Id 7
        /// item, and this[7] throws ArgumentOutOfRangeException instead of finding it.
        /// </summary>
        public new Subsidiary this[Int32 index]
        {
            get { return Items[index]; }
        }

        /// <summary>
        /// Reads Id once at insertion; changing Id afterwards does not update the stored key.
        /// </summary>
        protected override Int32 GetKeyForItem(Subsidiary item)
        {
            return item.Id;
        }

        /// <summary>
        /// Checks Contains by key first, then reads base[key], which goes through the key lookup
        /// rather than the positional indexer above. On a miss it sets value to null and returns
        /// false instead of throwing.
        /// </summary>
        public Boolean TryGetValue(Int32 key, out Subsidiary value)
        {
            if (Contains(key))
            {
                value = base[key];
                return true;
            }
            value = null;
            return false;
        }
    }
}

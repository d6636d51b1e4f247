/*
 * Holds the contact and postal fields of an address and turns them into display text, alongside
 * two address subclasses that add a free-text remark and three bid document types that differ only
 * in their fixed base file name. FullName and PostcodeAndCity each join their trimmed, non-blank
 * parts and return null when nothing is filled. ToString builds on those two properties plus
 * street, state, phone, fax and email. Clone takes the copy from the base class's Clone and then
 * copies public writable properties onto it by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.ComponentModel;

namespace AlneTia.Data.VehicleData
{
    #region LocationAddress
    /// <summary>
    /// Clone reflects over the runtime type, so when a LocationAddress is cloned its Remarks
    /// property is among those copied.
    /// </summary>
    [Serializable]
    public class LocationAddress : Address
    {
        #region Ctor
        public LocationAddress()
        {
        }
        #endregion

        #region Properties
        public string Remarks { get; set; }
        #endregion
    }
    #endregion

    #region OwnerAddress
    /// <summary>
    /// Same shape as LocationAddress; its Remarks is likewise picked up by the reflection in Clone.
    /// </summary>
    [Serializable]
    public class OwnerAddress : Address
    {
        #region Ctor
        public OwnerAddress()
        {
        }
        #endregion

        #region Properties
        public string Remarks { get; set; }
        #endregion
    }
    #endregion

    #region Address

    [Serializable()]
    public class Address : AlneTia.Data.DataBindingBase
    {
        #region Local Vars

        private string name1;

        public string Name1
        {
            get { return name1; }
            set { name1 = value; }
        }

        private string name2;

        public string Name2
        {
            get { return name2; }
            set { name2 = value; }
        }

        private string name3;

        public string Name3
        {
            get { return name3; }
            set { name3 = value; }
        }

        private string contactName;

        public string ContactName
        {
            get { return contactName; }
            set { contactName = value; }
        }

        private string department;

        public string Department
        {
            get { return department; }
            set { department = value; }
        }

        private string street;

        public string Street
        {
            get { return street; }
            set { street = value; }
        }

        private string telephone;

        public string Telephone
        {
            get { return telephone; }
            set { telephone = value; }
        }

        private string fax;

        public string Fax
        {
            get { return fax; }
            set { fax = value; }
        }

        private string postcode;

        public string Postcode
        {
            get { return postcode; }
            set { postcode = value; }
        }

        private string emailAddress;

        public string EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }

        public string State { get; set; }

        private string country;

        public string Country
        {
            get { return country; }
            set { country = value; }
        }

        private string city;

        public string City
        {
            get { return city; }
            set { city = value; }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Name1, Name2 and Name3 are trimmed and joined with single spaces, skipping any that are
        /// null or whitespace; for example Name1 "  A ", Name2 null and Name3 "B" give "A B".
        /// </summary>
        [System.ComponentModel.Description("Der volle Name")]
        public string FullName
        {
            get
            {
                List<string> tmpList = new List<string>();
                // IsNullOrEmpty keeps Trim from running on null, and the length test after
                // trimming drops whitespace-only names.
                if (!string.IsNullOrEmpty(this.Name1) && this.Name1.Trim().Length > 0)
                {
                    tmpList.Add(this.Name1.Trim());
                }
                if (!string.IsNullOrEmpty(this.Name2) && this.Name2.Trim().Length > 0)
                {
                    tmpList.Add(this.Name2.Trim());
                }
                if (!string.IsNullOrEmpty(this.Name3) && this.Name3.Trim().Length > 0)
                {
                    tmpList.Add(this.Name3.Trim());
                }
                // Returns null rather than an empty string when no name part is filled; ToString
                // tests for null to decide whether to include the name.
                if (tmpList.Count > 0)
                {
                    return string.Join(" ", tmpList.ToArray());
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Works like FullName for postcode and city: Postcode "P" and City " C" give "P C", a city
        /// alone gives just "C", and null comes back when both are blank.
        /// </summary>
        [System.ComponentModel.Description("Gibt die PLZ und Stadt zurück")]
        public string PostcodeAndCity
        {
            get
            {
                List<string> tmpList = new List<string>();
                if (!string.IsNullOrEmpty(this.Postcode) && this.Postcode.Trim().Length > 0)
                {
                    tmpList.Add(this.Postcode.Trim());
                }
                if (!string.IsNullOrEmpty(this.City) && this.City.Trim().Length > 0)
                {
                    tmpList.Add(this.City.Trim());
                }
                if (tmpList.Count > 0)
                {
                    return string.Join(" ", tmpList.ToArray());
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Writable public properties are copied onto the object the base Clone returns, so fields
        /// the base does not copy still reach the clone.
        /// </summary>
        public Address Clone()
        {
            Address clone = (Address)base.Clone();

            // GetProperties also returns the computed FullName and PostcodeAndCity, but CanWrite
            // is false for them because they have no setter. A property named DynamicData is
            // skipped by name and keeps whatever value the base Clone gave it.
            foreach (PropertyInfo propertyInfo in this.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (propertyInfo.CanWrite && propertyInfo.Name != "DynamicData")
                {
                    object objValue = propertyInfo.GetValue(this, null);
                    propertyInfo.SetValue(clone, objValue, null);
                }
            }

            return clone;
        }

        /// <summary>
        /// Non-blank parts are joined with ", " in a fixed order: name, street, postcode and city,
        /// state, telephone, fax, email. For example Name1 "A", Street "S", Postcode "P" and City
        /// "C" give "A, S, P C".
        /// </summary>
        public override string ToString()
        {
            List<string> tmpList = new List<string>();

            string fullname = this.FullName;
            if (null != fullname)
            {
                tmpList.Add(fullname);
            }

            if (!string.IsNullOrEmpty(Street) && Street.Trim().Length > 0)
            {
                tmpList.Add(Street.Trim());
            }

            string postAndCity = this.PostcodeAndCity;
            if (null != postAndCity)
            {
                tmpList.Add(postAndCity);
            }

            if (!string.IsNullOrEmpty(this.State) && this.State.Trim().Length > 0)
            {
                tmpList.Add(this.State.Trim());
            }

            if (!string.IsNullOrEmpty(this.Telephone) && this.Telephone.Trim().Length > 0)
            {
                // The label before the number is read from Globals.ResourceHandler under this key,
                // so the wording depends on the loaded resources; each part comes out as the
                // label, a colon, a space and the trimmed number.
                tmpList.Add(Globals.ResourceHandler.GetString("Token_Telephone_Short") + ": " + this.Telephone.Trim());
            }

            if (!string.IsNullOrEmpty(this.Fax) && this.Fax.Trim().Length > 0)
            {
                tmpList.Add(Globals.ResourceHandler.GetString("Token_Fax_Short") + ": " + this.Fax.Trim());
            }

            if (!string.IsNullOrEmpty(this.EmailAddress) && this.EmailAddress.Trim().Length > 0)
            {
                tmpList.Add(this.EmailAddress.Trim());
            }

            // An address with every field blank yields null, not an empty string, matching
            // FullName and PostcodeAndCity.
            if (tmpList.Count > 0)
            {
                return string.Join(", ", tmpList.ToArray());
            }
            else
            {
                return null;
            }
        }
        #endregion
    }

    #endregion

    #region NationalBidDocument

    /// <summary>
    /// Only BaseFilename is overridden here, with a fixed string; all other behaviour comes from
    /// BidDocument.
    /// </summary>
    [Serializable]
    public class NationalBidDocument : BidDocument
    {
        #region Ctor

        #endregion

        #region Properties

        public override string BaseFilename
        {
            get { return "National Bids"; }
        }

        #endregion
    }

    #endregion

    #region OwnerBidDocument

    [Serializable]
    public class OwnerBidDocument : BidDocument
    {
        #region Ctor

        #endregion

        #region Properties

        public override string BaseFilename
        {
            get { return "Owner Bid"; }
        }

        #endregion
    }

    #endregion

    #region RegionalBidDocument

    /// <summary>
    /// Like the national and owner variants, it differs from BidDocument only in the constant its
    /// BaseFilename returns.
    /// </summary>
    [Serializable]
    public class RegionalBidDocument : BidDocument
    {
        #region Ctor

        #endregion

        #region Properties

        public override string BaseFilename
        {
            get { return "Regional Bids"; }
        }

        #endregion
    }

    #endregion
}

/*
 * Supplies two unrelated helpers: an empty table layout for vehicle search results, and a
 * classifier that turns free gearbox text into an automatic or manual category. Neither keeps any
 * state between calls.
 */
using AlneTia.Data;
using System;
using System.Collections.Specialized; 

namespace AlneTia.VALUEpilot.Pro.Model
{
    public class Helper
    {
        /// <summary>
        /// Builds a new, empty table named VehicleList with 17 columns on every call. Id is Int32
        /// and every other column is String, so values such as Price, Mileage and Distance are held
        /// as text and must be parsed before any arithmetic.
        /// </summary>
        public AODataTable CreateSearchResultDataTable()
        {
            AODataTable table = new AODataTable()
            {
                // colum mapping in form of list("SR result datatable column", data type);                
                TableName = "VehicleList",
                Columns ={                        
                            {"Id",typeof(Int32)},
                            {"Manufacturer",typeof(String)},
                            {"Type",typeof(String)},
                            {"Power",typeof(String)},
                            {"EngineType",typeof(String)},
                            {"Equipment",typeof(String)},
                            {"FirstRegistration",typeof(String)},
                            {"Mileage",typeof(String)},
                            {"Color",typeof(String)},
                            {"Dealer",typeof(String)},
                            {"Postcode",typeof(String)},
                            {"Street",typeof(String)},
                            {"Price",typeof(String)},
                            {"Distance",typeof(String)},
                            {"URL",typeof(String)},
                            {"IsDealer",typeof(String)},
                            {"VATshowable",typeof(String)},
                         },
            };
            return table;
        }

        /// <summary>
        /// Returns "Automatik" when the text contains any automatic term, otherwise
        /// "Schaltgetriebe" when it contains a gear-count term, otherwise an empty string. Null or
        /// empty input also gives an empty string. Both lists are rebuilt on each call.
        /// </summary>
        public string ParseGearCategory(string gear)
        {
            StringCollection gearDictionary = new StringCollection();

            // Entries appear both with a hyphen and with a space because matching is by plain
            // substring; the entry " Automatik" has a leading space, so it matches only after a
            // space, as in "6 Gang Automatik".
            gearDictionary.AddRange(new string[] { 
                        //Automatik
                        "Senso Drive", "Hypertronic", "C-Matic", "Sportomatic", "Sensonic", "Sprintshift", "Selespeed",
                        "Free-Tronic", "Hybrid Planet", "Dualogic", "Durashift", "Overdrive", "Sentronic",
                        "Direktschaltgetriebe", "Easy Speed", "Q-Tronic", "Tiptronic", "Multitronic", "DSG", "Sporttronic",
                        "S-Tronic", "R-Tronic", "Steptronic", "X-Tronic", "Geartronic", "Comfort-Matik", "Quickshift",
                        "Tecshift", "Easytronic", "Steershift", "Powershift", "I-Shift", "H-Matic", "Activematic",
                        "Easytronic", "Activeselect", "2-Tronic", "Commandshift", "Sequentronic", "Drivelogic", "Autotronic",
                        "Sequential Automatic", "Autostick", "F-Matic", "Multidrive", "Allshift",
                        "Senso-Drive", "C Matic", "Free Tronic", "Hybrid-Planet", "Easy-Speed", "Q Tronic", "S Tronic",
                        "R Tronic", "X Tronic", "Comfort Matik", "I Shift", "H Matic", "2 Tronic", "Sequential-Automatic", "F Matic",
                        "4-gang auto", "5-gang auto", "6-gang auto", "7-gang auto", "4 gang auto", "5 gang auto", "6 gang auto", 
                        "7 gang auto", "Automatik 4-gang", "Automatik 5-gang", "Automatik 6-gang", "Automatik 7-gang", 
                        "Automatik 4 gang", "Automatik 5 gang", "Automatik 6 gang", "Automatik 7 gang", "Automatikgetriebe",
                        "Automatikgetr", "Autom-Getr","Autom Getr", " Automatik"                                             
                });
            StringCollection manuelDictionary = new StringCollection();

            // Only 4 to 7 gears are listed, so text such as "8-gang" alone yields an empty string.
            manuelDictionary.AddRange(new string[] { "4-gang", "5-gang", "6-gang", "7-gang", "4 gang", "5 gang", "6 gang", "7 gang" });

            if (!string.IsNullOrEmpty(gear))
            {
                // The automatic list is checked first, so "Automatik 6-gang" gives "Automatik"
                // even though "6-gang" is also in the manual list. Both sides are upper-cased, so
                // case does not matter.
                foreach (string gd in gearDictionary)
                {
                    if (gear.ToUpper().Contains(gd.ToUpper()))
                    {
                        return "Automatik";
                    }
                }
                foreach (string gd in manuelDictionary)
                {
                    if (gear.ToUpper().Contains(gd.ToUpper()))
                    {
                        return "Schaltgetriebe";
                    }
                }
            }
            return string.Empty;
        }
    }
}

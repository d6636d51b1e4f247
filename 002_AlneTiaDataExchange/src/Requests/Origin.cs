/*
 * Request sources. XML carries the member names, so renaming a member changes the text.
 */
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Requests
{
	public enum Origin
	{
		DamageAddress,

		GarvidorCH,

		DSN,

		PA2,

		Sidexa,

		GDV,
	}
}

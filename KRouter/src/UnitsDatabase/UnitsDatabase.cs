/*
 * Loads the device catalogue from devices.xml in the application folder into memory and answers
 * model lookups from it. Separate methods compare the local file's version with one published
 * online and download a replacement file. The in-memory array is read only at construction, so a
 * downloaded file takes effect only in a new instance.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
namespace KRouter.UnitsDatabase
{
	public class UnitsDatabase
	{
		private UnitInfo[] units;
		private string updateUrl = "http://updates.example/desktop/devicedata/";
		public UnitsDatabase ()
		{
			XmlSerializer x = new XmlSerializer (typeof (UnitInfo[]));
			using (TextReader reader = new StreamReader (Path.Combine(Globals.applicationPath, "devices.xml")))
				units = (UnitInfo[]) x.Deserialize(reader);
		}

		/// <summary>
		/// Returns the first quoted value after the text xmlversion, so xmlversion="7" yields 7. If
		/// the marker or its quotes are missing, Substring throws.
		/// </summary>
		public string getXMLVersion()
		{
			TextReader reader = new StreamReader (Path.Combine(Globals.applicationPath, "devices.xml"));
			string data = reader.ReadToEnd();
			data = data.Substring(data.IndexOf("xmlversion"));
			data = data.Substring(data.IndexOf("\"") + 1);
			data = data.Substring(0, data.IndexOf("\""));
			reader.Close();
			return data;
		}
		
		public string[] getSupportedDevices (){
			string[] retval = new string[units.Length];
			for(int i = 0; i < units.Length; i ++){
				retval[i] = units[i].modelName;
			}
			// Sorting with the invariant culture keeps the order independent of the machine's
			// locale; duplicate names are kept.
			Array.Sort(retval,StringComparer.InvariantCulture);
			return retval;
		}
		
		public bool checkForXMLUpdate(string actualVersion){
            try
            {
                string xmlString;
                using (WebClient client = new WebClient())
                using (Stream stream = client.OpenRead(updateUrl + "ksaraversions.xml"))
                using (StreamReader sr = new StreamReader(stream))
                    xmlString = sr.ReadToEnd();
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.LoadXml(xmlString);
                string ksaraVer = xml.GetElementsByTagName("KsaraVersion")[0].InnerText;
                string deviceXml = xml.GetElementsByTagName("DeviceXML")[0].InnerText;
                // Returns true only when the remote DeviceXML number is greater than
                // actualVersion. Network errors, parse errors and missing elements are all caught
                // and give false.
                if (int.Parse(actualVersion) < int.Parse(deviceXml))
                {
                    return true;
                }
            }catch{}
            return false;
		}
		
		/// <summary>
		/// Overwrites the local devices.xml and returns false on any download error.
		/// </summary>
		public bool downloadNewXml(){
            try
            {
                using (WebClient client = new WebClient())
                    client.DownloadFile(updateUrl + "devices.xml", Path.Combine(Globals.applicationPath, "devices.xml"));
            }catch{
                return false;
            }
            return true;
		}
		
		/// <summary>
		/// Uses a case-sensitive exact match and returns the first unit with that model name, or
		/// null if none matches.
		/// </summary>
		public UnitInfo getUnitByModel(string model){
			for (int i = 0; i < units.Length; i ++)
				if (units[i].modelName == model)
					return units[i];
			return null;
		}
	}
	
}

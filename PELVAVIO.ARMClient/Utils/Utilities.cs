/*
 * Groups helper methods for the client. They check configured directories, test whether a string
 * is numeric, turn image bytes into an Image, find the local IP address, and probe the configured
 * web server. They also show or toggle the tablet on-screen keyboard. Most settings come from
 * AppSettings on every call.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Drawing;
using System.Drawing.Imaging;

namespace PELVAVIO.ARMClient.Utils
{
	/// <summary>
	/// Summary description for Utilities.
	/// </summary>
	public class Utilities
	{
		public Utilities()
		{
		}

		public bool SetupValidation()
		{
			// Returns true only when both directories exist; a missing setting gives null, which
			// Directory.Exists reports as false.
			if(Directory.Exists(ConfigurationSettings.AppSettings["WORKING_DIRECTORY"])
				&& Directory.Exists(ConfigurationSettings.AppSettings["ARCHIVE_DIRECTORY"]))
				return true;
			else
				return false;
		}

		public bool IsNumeric(string strNumber)
		{
			bool numeric = false;
			try
			{
				// Uses the current culture, so the accepted decimal separator depends on the
				// machine's settings. A null string throws, so it is not numeric.
				double test = double.Parse(strNumber);
				numeric = true;
			}
			catch (Exception) { numeric = false; }

			return numeric;
		}

		public System.Drawing.Image ConvertBmpToImage(byte[] bmpData)
		{
			// The stream is not closed here; Image.FromStream needs its stream to stay open for as
			// long as the Image is used.
			MemoryStream imgStream = new MemoryStream(bmpData, 0, bmpData.Length);
			Image img = Image.FromStream(imgStream);
			return img;
		}

		private static ImageCodecInfo GetEncoderInfo(string mimeType)
		{
			int j;
			ImageCodecInfo[] encoders;
			encoders = ImageCodecInfo.GetImageEncoders();
			for(j = 0; j < encoders.Length; ++j)
			{
				// Exact string match against the MIME types of the installed encoders; returns
				// null when none matches.
				if(encoders[j].MimeType == mimeType)
					return encoders[j];
			}
			return null;
		}

		public IPAddress GetMachineIPAddress()
		{
			String hostName = Dns.GetHostName(); // Retrive the Name of HOST
			// Get the IP
			IPAddress ipaddress = Dns.Resolve(hostName).AddressList[0];
			return ipaddress;
		}

        public bool ServerStatus()
        {
            HttpWebResponse response = null;
            try
            {
                WebRequest request = WebRequest.Create(ConfigurationSettings.AppSettings["ARM_WEB_SERVER_URL"]);
                // WebRequest.Timeout is in milliseconds.
                request.Timeout = int.Parse(ConfigurationSettings.AppSettings["ARM_WEB_SERVER_CONNECTIVITY_TEST_TIMEOUT"]);
                // The value NT selects explicit credentials from configuration; any other value
                // uses the current process user's default credentials.
                if ( ConfigurationSettings.AppSettings["ARM_WEB_SERVER_AUTHENTICATION"] == "NT" ) 
                {
                    request.Credentials = new NetworkCredential(ConfigurationSettings.AppSettings["ARM_WEB_SERVER_USERNAME"],
                        ConfigurationSettings.AppSettings["ARM_WEB_SERVER_PASSWORD"],
                        ConfigurationSettings.AppSettings["ARM_WEB_SERVER_DOMAIN"]);
                }
                else
                {
                    request.Credentials = CredentialCache.DefaultCredentials;
                }
                
                // GetResponse throws a WebException for error statuses and on timeout; the catch
                // below turns that into false.
                response = (HttpWebResponse)request.GetResponse();
                HttpStatusCode statusCode = response.StatusCode;

                if ( statusCode == HttpStatusCode.OK )
                {
                    return true;
                } 
                else
                {
                    return false;
                }

            }
            catch ( Exception ) {
                return false;
            }
            finally {
                // Runs on every path, including the true return, so the connection is always
                // released.
                if ( response != null )
                    response.Close();
            }
        }

        public string ReplaceAmpersand(string replacestring)
        {
            // Both null and empty input return null. Doubling each & makes WinForms labels show a
            // literal ampersand instead of treating it as a mnemonic prefix.
            if (replacestring != "" && replacestring != null)
            {
                return replacestring.Replace("&", "&&");
            }
            else
                return null;
        }

        public void ToggleKeyboard()
        {
            try
            {
                // Any failure, for example the COM class not being available, is swallowed, so
                // nothing tells the caller the keyboard did not appear.
                TABLETTIPLib.UIHost KEYBOARD = new TABLETTIPLib.UIHostClass();
                KEYBOARD.PositionTipCentered(1024, 768);
                KEYBOARD.ToggleWnd();
            }
            catch (Exception) { }
        }

        public void ShowKeyboard(bool Status)
        {
            try
            {
                TABLETTIPLib.UIHost KEYBOARD = new TABLETTIPLib.UIHostClass();
                KEYBOARD.ShowWnd(Status);
            }
            catch(Exception) { }
        }
	}
}

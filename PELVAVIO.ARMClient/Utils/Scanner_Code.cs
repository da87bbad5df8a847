/*
 * Picks barcode scans out of a stream of key presses that the caller feeds one at a time to
 * ProcessScan. A preamble character starts a scan, and the characters after it are buffered and
 * marked handled so they do not reach the control. The postamble character ends the scan and
 * raises ScanComplete. A scan is dropped once SCAN_TIMEOUT seconds have passed since its preamble,
 * or once its buffer grows past MAX_SCAN_LENGTH.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using log4net;

namespace PELVAVIO.ARMClient.Utils
{
	public class Scanner
	{
		public delegate void ScanEventHandler(object sender, ScanEventArgs e);
		private ScanEventHandler _ScanCompleteHandler;
		public event ScanEventHandler ScanComplete 
		{
			add { _ScanCompleteHandler += value; }
			remove { _ScanCompleteHandler -= value; }
		}


		/// <summary>
		/// These settings are read when a Scanner is constructed; a missing or non-numeric value
		/// makes int.Parse throw there.
		/// </summary>
		private int SCAN_TIMEOUT = int.Parse(ConfigurationSettings.AppSettings["SCAN_TIMEOUT"]);
		private int MAX_SCAN_LENGTH = int.Parse(ConfigurationSettings.AppSettings["MAX_SCAN_LENGTH"]);

		private string SCAN_PREAMBLE = ConfigurationSettings.AppSettings["SCAN_PREAMBLE"];
		/// <summary>
		/// The postamble is configured as a decimal character code, not as the character itself.
		/// </summary>
		private char SCAN_POSTAMBLE = (char)int.Parse(ConfigurationSettings.AppSettings["SCAN_POSTAMBLE"]);

        private DateTime startScanTime = DateTime.MinValue;
        private string scannedData = "";		
		public bool scanning = false;
        
		public Scanner()
		{
			ResetScan();
		}

		public void ProcessScan(KeyPressEventArgs e)
		{
			if(scanning) 
			{			
				// The timeout counts from the preamble, not from the last key.
				DateTime expiration = startScanTime.AddSeconds(SCAN_TIMEOUT);
				if(expiration < DateTime.Now)
				{
					ResetScan();
					// After the reset, the same key is processed again with scanning off, so it
					// can start a new scan if it is the preamble.
					ProcessScan(e);
					return;
				}

				// Length is checked before appending, so the buffer can reach MAX_SCAN_LENGTH + 1
				// characters; the key that triggers this reset is not marked handled.
				if(scannedData.Length > MAX_SCAN_LENGTH)
				{
					ResetScan();
					return;
				}			 
			}

			// A postamble right after the preamble is a misread scan: it is dropped with no scan.
			if(scanning && e.KeyChar == SCAN_POSTAMBLE && scannedData.Length == 0)
			{
				e.Handled = true;
				ResetScan();
				return;
			}

			//process scan postamble     
			if(scanning && e.KeyChar == SCAN_POSTAMBLE)
			{
				ScanEventArgs se = new ScanEventArgs();
				se.BarCode = scannedData;
				// First character is the type and the rest the data.
				se.BarCodeType = scannedData.Substring(0,1);
				se.BarCodeData = scannedData.Substring(1);			
				OnScanComplete(se);

				e.Handled = true;
				// With scanning now off, the blocks below do not add the postamble to a buffer.
				ResetScan();
			}

			//build scan data buffer
			if(scanning)
			{
				scannedData = scannedData + e.KeyChar;
				e.Handled = true;
			}
	        
			//process scan preamble
			if(e.KeyChar.ToString() == SCAN_PREAMBLE)
			{
				scanning = true;
				startScanTime = DateTime.Now;				
				e.Handled = true;
			}		

		}		

		private void ResetScan()
		{			
			scanning = false;
			scannedData = "";
		}

		protected virtual void OnScanComplete(ScanEventArgs e)
		{
			if(_ScanCompleteHandler != null)
				_ScanCompleteHandler(this, e);
		}

	}	

	public class ScanEventArgs
	{
		public ScanEventArgs()
		{
		}
		
		public string BarCode="";
		public string BarCodeType="";
		public string BarCodeData="";
	}
}

/*
 * Drives one stop's ARM data on the client. It fetches a stop's trip document through
 * ARMClientProxy, with each remote call made through a WorkingDlg, wraps the document in an ArmDoc
 * and builds an ARMConfiguration from the stop's update settings. It also keeps a working XML copy
 * named after the stop id. Later calls share m_armDoc, m_stopInstanceId and m_armConfig, so a stop
 * must be loaded with GetARMDoc or LoadExistingTripByStopId before SaveARMData, SendARMData or
 * SetupStopConfiguration have anything to act on. Most public methods catch their own exceptions,
 * log them with log4net and show them in a message box.
 */
using System;
using System.IO;
using System.Configuration;
using PELVAVIO.ARMClient;
using PELVAVIO.ARMClient.ProxyObjects;
using PELVAVIO.ARMClient.ARMDataObjects;
using PELVAVIO.ARMClient.Dialogs;
using PELVAVIO.ARMClient.Utils;
using PELVAVIO.Common.UI.WinForms;
using PELVAVIO.ARM.DomainObjects;
using log4net;
using CommonMessageBox = PELVAVIO.Common.UI.WinForms.CommonMessageBox;
using CommonMessageBoxQuestion = PELVAVIO.Common.UI.WinForms.CommonMessageBoxQuestion;



namespace PELVAVIO.ARMClient.Controllers
{
	public class ARMController
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(ARMController));
		/// <summary>
		/// Replaced by a new WorkingDlg on each remote call, so it only ever holds the dialog of
		/// the latest call.
		/// </summary>
		WorkingDlg	workingDlg;
		private string errorMssgBoxCaption = "ARM Exception";
	
		private PELVAVIO.ARMClient.Utils.Utilities m_utilities =new Utilities();
		private ARMClientProxy m_proxy = new ARMClientProxy();

		private ArmDoc			m_armDoc = null;
		private ARMConfiguration m_armConfig = null;
		/// <summary>
		/// 0 means no stop is loaded. Otherwise it names the working file (for example, id 1234
		/// gives WORKING_DIRECTORY + "1234.xml") and selects the stop whose upload and
		/// configuration are built.
		/// </summary>
		private int			m_stopInstanceId = 0;

		public ArmDoc ARMDoc
		{
			get{return m_armDoc;}
			set{m_armDoc = value;}
		}

		public int StopInstanceId
		{
			get{return m_stopInstanceId;}
			set{m_stopInstanceId = value;}
		}

		public ARMConfiguration ARMConfig
		{
			get{return m_armConfig;}
			set{m_armConfig = value;}
		}


		#region Public Methods
		/// <summary>
		/// Returns the summary fetched through the proxy, or null after logging and showing the
		/// error, so callers must check for null before passing it to ValidateStopStatus.
		/// </summary>
		public ArmStopSummary GetARMStopSummary(int stopId)
		{
			string title = "Retrieving Stop Summary Data";
			string message = "Loading Data.  Please Wait...";
			workingDlg = new WorkingDlg(title, message);

			try
			{
				return workingDlg.GetARMStopSummary(m_proxy, stopId);
			}
			catch(Exception er)
			{
				log.Error("Error Retrieving Stop Summary Data for Stop: " + stopId, er);		
				System.Windows.Forms.MessageBox.Show(er.Message,errorMssgBoxCaption,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				return null;
			}
		}

		/// <summary>
		/// Loads a stop from the server, makes it the current stop, then writes its working file so
		/// WorkingStopExists and LoadExistingTripByStopId can resume it later. If a later step
		/// throws, m_armDoc and m_stopInstanceId may already point at the new stop when the error
		/// is shown.
		/// </summary>
		public void GetARMDoc(int stopId)
		{
			
			string title = "Retrieving Stop Data";
			string message = "Loading Data.  Please Wait...";
			workingDlg = new WorkingDlg(title, message);

			try
			{
				ArmTripDoc tripDoc = workingDlg.GetARMDoc(m_proxy, stopId);
				
				ArmDoc armDoc =new ArmDoc();
				armDoc.Initialize(tripDoc);
				m_armDoc = armDoc;
				m_stopInstanceId = stopId;

				//We must setup configuration after m_armDoc and m_stopInstanceId are set
				SetupStopConfiguration();

				SaveARMData();
			}
			catch(Exception er)
			{
				log.Error("Error Retrieving Data for Stop: " + stopId, er);		
				System.Windows.Forms.MessageBox.Show(er.Message,errorMssgBoxCaption,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Does nothing when no stop is loaded. Exceptions from CreateTripDoc or Save are not
		/// caught here, so GetARMDoc and LoadExistingTripByStopId report them through their own
		/// handlers.
		/// </summary>
		public void SaveARMData()
		{
			if(m_armDoc == null)
			{
				return;
			}

			ArmTripDoc tripDoc = m_armDoc.CreateTripDoc();
			// The path is built by plain concatenation, so WORKING_DIRECTORY must end with a path
			// separator. WorkingStopExists, LoadExistingTripByStopId and ArchiveFile build the
			// same name, so they all address this one file.
			string filename = ConfigurationSettings.AppSettings["WORKING_DIRECTORY"] + m_stopInstanceId + ".xml";;
			m_proxy.Save(tripDoc, filename);
		}

		/// <summary>
		/// Sends the arrival for the stop id passed in, not for the loaded stop. A failure only
		/// shows the message asking the user to call dispatch; nothing is returned or retried.
		/// </summary>
		public void ArriveStop(int stopId, DateTime arrivalTime)
		{
			string title = "Arriving Stop";
			string message = "Sending Data.  Please Wait...";
			workingDlg = new WorkingDlg(title, message);

			try
			{
				workingDlg.ArriveStop(m_proxy, stopId, arrivalTime);
			}
			catch(Exception er)
			{
				log.Error("Error Arriving Stop : " + stopId, er);		
				System.Windows.Forms.MessageBox.Show("Unable to arrive stop!  Please call your dispatcher to update your arrival time!" + er.Message,
					errorMssgBoxCaption,
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Unlike the other lookups, a failure here is only logged and not shown, so a null result
		/// cannot be told apart from the proxy itself returning null.
		/// </summary>
		public ArmPartPackaging GetPartPackaging(int customerId, string partNumber, string originAlias, string destinationAlias)
		{
			string title = "Retrieving Part Packaging Data";
			string message = "Loading Data.  Please Wait...";
			workingDlg = new WorkingDlg(title, message);

			try
			{
				return workingDlg.GetPartPackaging(m_proxy, customerId, partNumber, originAlias, destinationAlias);
			}
			catch(Exception er)
			{
				log.Error("Error Retrieving Part Packaging Data for PartNumber " + partNumber + ", from " + originAlias + " to " + destinationAlias + "!", er);		
				return null;
			}
		}



		/// <summary>
		/// Uploads the current stop and returns the proxy's result, or -1 when no document is
		/// loaded or any step fails. The upload document covers only m_stopInstanceId and is built
		/// by m_armDoc's UploadManager.
		/// </summary>
		public int SendARMData()
		{
			int returnValue = -1;

			if(m_armDoc == null)
			{
				return returnValue;
			}

			try
			{
				ArmTripDoc tripDoc = null;

				if(m_stopInstanceId != 0)
				{
					tripDoc = m_armDoc.UploadManager.CreateUploadDocForStop(m_stopInstanceId);
				}
				else
				{
					throw new ApplicationException("Alex: you need to put tripinstanceid in context somewhere!");
				}

				// Only the bare file name is kept because ArchiveFile adds both the working and
				// the archive directory in front of it.
				string filename = m_stopInstanceId + ".xml";

				string title = "Sending Stop Update Data";
				string message = "Sending Data.  Please Wait...";
				workingDlg = new WorkingDlg(title, message);

				if(m_stopInstanceId != 0)
				{
					returnValue =  workingDlg.SendStopUpdate(m_proxy, tripDoc, m_stopInstanceId);
				}
				else 
				{
					returnValue =  workingDlg.SendRouteUpdate(m_proxy, tripDoc);

				}

				// ArchiveFile handles its own errors, so a failed move still leads to the success
				// message and the state reset below.
				ArchiveFile(filename);

				log.Info("Stop "+		 m_stopInstanceId.ToString( )  + " sent successfully!");
				CommonMessageBox.Show("Stop "+ m_stopInstanceId.ToString() + " sent sucessfully!", "Finished");
				
				//Re-initialize metadata
				m_armDoc = null;
				// With the state cleared, a second call returns -1 until another stop is loaded,
				// and the fresh ARMConfiguration has every flag off.
				m_stopInstanceId = 0;
				m_armConfig = new ARMConfiguration();
				return returnValue;
			}
			catch(Exception er)
			{
				log.Error("Failed to Send/Archive Stop!", er);
				System.Windows.Forms.MessageBox.Show("Failed to Send/Archive: " + er.Message,
					errorMssgBoxCaption,
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error);
				return returnValue;
			}
		}

		/// <summary> 
		/// Moves file from working directory to archive directory
		/// </summary>
		/// <param name="filename"></param>
		public void ArchiveFile(string filename)
		{
			try
			{
				// File.Move throws if the destination already exists, so an older archive copy of
				// the same stop is deleted first and the newest send replaces it.
				if(System.IO.File.Exists(ConfigurationSettings.AppSettings["ARCHIVE_DIRECTORY"] + filename))
				{
					System.IO.File.Delete(ConfigurationSettings.AppSettings["ARCHIVE_DIRECTORY"] + filename);
				}
			
				System.IO.File.Move(ConfigurationSettings.AppSettings["WORKING_DIRECTORY"] + filename, 
					ConfigurationSettings.AppSettings["ARCHIVE_DIRECTORY"] + filename);

			}
			catch (Exception er)
			{
				log.Error("Error Archiving File!", er);
				System.Windows.Forms.MessageBox.Show("Failed to Archive " + er.Message,
					errorMssgBoxCaption,
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error);
			}
		}


		/// <summary>
		/// Checks whether a working file exists for the given stop
		/// </summary>
		/// <param name="stopInstanceId"></param>
		/// <returns>bool</returns>
		public bool WorkingStopExists(Int32 stopInstanceId)
		{
			// Returns true only when the file that SaveARMData writes for this id exists; its
			// content is not checked.
			string filename = ConfigurationSettings.AppSettings["WORKING_DIRECTORY"] + stopInstanceId + ".xml";;
			if(File.Exists(filename))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Resumes a stop from its working file instead of the server, then runs the same
		/// configuration and re-save steps as GetARMDoc.
		/// </summary>
		public void LoadExistingTripByStopId(Int32 stopInstanceId)
		{
			try
			{
				string filename = ConfigurationSettings.AppSettings["WORKING_DIRECTORY"] + stopInstanceId + ".xml";;
				ArmTripDoc tripDoc = m_proxy.LoadFromFile(filename);
				ArmDoc armDoc =new ArmDoc();
				armDoc.Initialize(tripDoc);
				m_armDoc = armDoc;
				m_stopInstanceId = stopInstanceId;

				//We must setup configuration after m_armDoc and m_stopInstanceId are set
				SetupStopConfiguration();

				// Rewrites the working file from the ArmDoc just built.
				SaveARMData();
			}
			catch (Exception er)
			{
				log.Error("Error Loading Existing Trip by Stop Id!", er);
				System.Windows.Forms.MessageBox.Show(er.Message,errorMssgBoxCaption,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// This clears the stop id and configuration of the stop loaded before, so SendARMData
		/// refuses to send while the id is 0; the caller sets them for the file's stop.
		/// </summary>
		public void LoadExistingTrip(string filename)
		{
			try
			{
				ArmTripDoc tripDoc = m_proxy.LoadFromFile(filename);
				ArmDoc armDoc =new ArmDoc();
				armDoc.Initialize(tripDoc);
				m_armDoc = armDoc;
				m_stopInstanceId = 0;
				m_armConfig = new ARMConfiguration();
			}
			catch (Exception er)
			{
				log.Error("Error Loading Existing Trip by File!", er);
				// This error shows only the bare exception text, without the caption used by the
				// other handlers.
				System.Windows.Forms.MessageBox.Show(er.Message);
			}
		}

		/// <summary>
		/// Returns true without any check when VALIDATE_STOP_STATUS is false. bool.Parse throws if
		/// that setting is missing or is not true or false, and that exception is not caught here.
		/// </summary>
		public bool ValidateStopStatus(ArmStopSummary stopSummary)
		{
			
			if(bool.Parse(ConfigurationSettings.AppSettings["VALIDATE_STOP_STATUS"]))
			{
				// Starts as null so the null test below tells whether any check failed; appending
				// to a null string in C# yields just the appended text. For example, a stop
				// already arrived and departed collects two bullet lines, and the method shows
				// them and returns false.
				string formatedErrorMessage = null;
				
				if (!stopSummary.ACTUAL_END_DATETIMEIsNull() || stopSummary.CURRENT_STATUS == (int)ArmStopCurrentStatus.TerminatedStop)
				{
					formatedErrorMessage += "\r\n  * Trip has already been completed!";
				}
				if (stopSummary.CURRENT_STATUS == (int)ArmStopCurrentStatus.StopByPassed)
				{
					formatedErrorMessage += "\r\n  * Trip has been by-passed!";
				}
				// Any arrive status other than Pending fails this check.
				if ( stopSummary.IMC_ARRIVE_STATUS != (int)ArmStopIMCActivityStatus.Pending)
				{
					formatedErrorMessage += "\r\n  * The Stop is not Pending!";
				}
				if (!stopSummary.ACTUAL_ARRV_DATETIMEIsNull())
				{
					formatedErrorMessage += "\r\n  * Stop has already been arrived!";
				}
				if (!stopSummary.ACTUAL_DEPART_DATETIMEIsNull())
				{
					formatedErrorMessage += "\r\n  * Stop has already been departed!";
				}
				if (stopSummary.IMC_ARRIVE_STATUS == (int)ArmStopIMCActivityStatus.StopByPassed && stopSummary.IMC_DEPART_STATUS == (int)ArmStopIMCActivityStatus.StopByPassed)
				{
					formatedErrorMessage += "\r\n  * Stop has been by-passed!";
				}
        
				if (formatedErrorMessage != null)
				{
					// The same text is both logged and shown, ending with the number taken from
					// DISPATCH_CONTACT_NUMBER.
					formatedErrorMessage = "The following error(s) occured accessing stop " +
						stopSummary.STOP_DETAIL_INSTANCE_ID + ":" +
						formatedErrorMessage +
						"\r\n\r\nPlease contact a dispatcher at: " + 
						ConfigurationSettings.AppSettings["DISPATCH_CONTACT_NUMBER"] + " for assistance.";
					
					log.Error(formatedErrorMessage);
					CommonMessageBox.Show(formatedErrorMessage,"Stop Status Error");
					return false;
				}
        
				return true;
			}
			return true;
		}

		/// <summary>
		/// Rebuilds m_armConfig from the loaded stop's update settings. A null m_armDoc, or a null
		/// flag string in the update configuration, throws out of this method, because nothing here
		/// catches it.
		/// </summary>
		public void SetupStopConfiguration()
		{
			m_armConfig = new ARMConfiguration();
			ArmStopUpdateConfiguration udpateConfiguration = m_armDoc.StopManager.GetStopUpdateConfiguration(m_stopInstanceId);

			m_armConfig.BusinessUnitId = m_armDoc.RouteManager.GetBusinessUnit();

			// Flags are compared after ToUpper, so both "y" and "Y" enable a setting; any other
			// value leaves the default of false.
			if (udpateConfiguration.ADD_REQMNTS_ON_FLY.ToUpper() == "Y")
			{
				m_armConfig.AllowNewRequirements = true;
			}

			if (udpateConfiguration.ADD_PARTS_ON_FLY.ToUpper() == "Y")
			{
				m_armConfig.AllowNewParts = true;
			}

			// Business unit 82 turns on arrival updates and container info and, further down, is
			// the only unit that keeps leading zeros.
			if(m_armConfig.BusinessUnitId == 82)
			{
				m_armConfig.SendArrivalUpdate = true;
				m_armConfig.ContainerInfoRequired = true;
			}

			if (udpateConfiguration.REQUIRE_214.ToUpper() == "Y")
			{				
					m_armConfig.Require214 = true;
			}

			// BOL wins when both BOL and delivery note are required; when neither is,
			// ReferenceType stays 0 and both labels stay null.
			if ( udpateConfiguration.REQUIRE_BOL.ToUpper() == "Y")
			{
				m_armConfig.ReferenceLabel = "BOL";
				m_armConfig.ReferencesLabel = "BOLs";
				m_armConfig.ReferenceType = (int)ArmReferenceType.BOL;
			}
			else if (udpateConfiguration.REQUIRE_DELIVERY_NOTE.ToUpper() == "Y")
			{
				m_armConfig.ReferenceLabel = "Delivery Note";
				m_armConfig.ReferencesLabel = "Delivery Notes";
				m_armConfig.ReferenceType = (int)ArmReferenceType.DeliveryNote;
			}
			
			if(m_armConfig.BusinessUnitId != 82)
			{
				m_armConfig.StripLeadingZeros = true;
			}
		}

		#endregion Public Methods

	}
}

/*
 * Drives the stop's dialogs and checks the controller's ArmDoc afterwards. Some dialogs are shown
 * modally while DialogAnswers steps select rows, type into named controls and press buttons;
 * others are driven by calling their public methods directly. Message boxes are answered with Ok,
 * and their text is kept in Shown for checking. The References and ETA cases also expect a file
 * named after the stop id to be written in the working folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.ARMClient.ARMDataObjects;
using PELVAVIO.ARMClient.Controllers;
using PELVAVIO.ARMClient.Dialogs;
using Xunit;

namespace ARMClient.Tests
{
	/// <summary>
	/// The dialogs of the stop: what is set and typed reaches the data as ARM passes it on.
	/// </summary>
	public class DialogTests : InWorkFolder
	{
		[Fact]
		public void References_adds_a_bol_or_a_delivery_note_to_the_leg_and_refuses_an_empty_number()
		{
			// Stop 5002 uses delivery notes, so the dialog shows "Delivery Notes" and adds
			// references of the note type.
			ARMController noteStop = TestData.Controller(1001, 5002);
			using (References references = new References())
			using (DialogAnswers answers = new DialogAnswers().Then(DialogAnswers.Steps(f => ((ListView)DialogAnswers.Find(f, "lv_OrderLegs")).Items[0].Selected = true, DialogAnswers.Type("txt_Number", "DN-5521"), DialogAnswers.Type("txt_Weight", "310.5"), DialogAnswers.Press("btn_Add"), DialogAnswers.Press("btn_OK"))))
			{
				references.ARMController = noteStop;
				references.ShowDialog();
				Assert.Equal("Delivery Notes", references.Text);
			}
			ArmStopReference note = noteStop.ARMDoc.StopReferenceManager.GetStopReferenceForOrderLeg(100102);
			Assert.Equal("DN-5521", note.REFERENCE_NUMBER);
			Assert.Equal((int)ArmReferenceType.DeliveryNote, note.REFERENCE_TYPE_ID);
			Assert.Equal(310.5, note.WEIGHT);
			// After OK, the stop is written to its file, named after the stop id.
			Assert.True(File.Exists(Working("5002.xml")));

			ARMController bolStop = TestData.Controller(1001, 5001);
			ArmOrderLeg leg = bolStop.ARMDoc.OrderManager.GetOrderLegs(5001).Single();
			using (References references = new References())
			using (DialogAnswers answers = new DialogAnswers().Ok().Ok())
			{
				references.ARMController = bolStop;
				// A blank number and a weight that is not a number both return false. Each shows
				// one box, answered by one of the two Ok calls.
				Assert.False(references.AddReference(leg, " ", "2", "120"));
				Assert.False(references.AddReference(leg, "B-77", "2", "heavy"));
				// The two refusal messages, as category and text, in the order they were shown.
				Assert.Equal(new[] { "Number Required: Please enter a number!", "Invalid Weight: The weight must be a number!" }, answers.Shown.ToArray());
				// Valid input is stored as a BOL, because stop 5001 uses BOLs, and pieces "2"
				// becomes 2.
				Assert.True(references.AddReference(leg, "B-77", "2", "120"));
			}
			ArmStopReference bol = bolStop.ARMDoc.StopReferenceManager.GetStopReferenceForOrderLeg(100101);
			Assert.Equal((int)ArmReferenceType.BOL, bol.REFERENCE_TYPE_ID);
			Assert.Equal(2, bol.PIECES);
		}

		[Fact]
		public void Signatures_of_driver_and_supplier_satisfy_the_validators_signature_checks()
		{
			ARMController controller = TestData.Controller(1001, 5001);
			using (Signatures signatures = new Signatures())
			{
				signatures.ARMController = controller;
				// A driver signature with a name and image is stored without any dialog.
				Assert.True(signatures.StoreSignature(ArmStopManager.SIGNATURE_TYPE.DriverSignature, "Jim Miller", new byte[] { 1, 2 }));
				// An empty printed name is refused with one message box.
				using (DialogAnswers answers = new DialogAnswers().Ok())
					Assert.False(signatures.StoreSignature(ArmStopManager.SIGNATURE_TYPE.SupplierSignature, "", new byte[] { 3 }));
				Assert.True(signatures.StoreSignature(ArmStopManager.SIGNATURE_TYPE.SupplierSignature, "Pat Shaw", new byte[] { 3 }));
			}
			controller.ARMDoc.Validator.Validate();
			Assert.DoesNotContain(controller.ARMDoc.Validator.Errors, e => e.Category == "Signatures");
			// The stored supplier signature keeps its printed name, and with both signatures
			// stored the validator reports nothing under "Signatures".
			Assert.Equal("Pat Shaw", controller.ARMDoc.StopManager.GetSignature(5001, ArmStopManager.SIGNATURE_TYPE.SupplierSignature).PRINTED_NAME);
		}

		[Fact]
		public void An_eta_set_and_cancelled_is_undone_and_one_set_with_ok_goes_into_the_stop_upload()
		{
			ARMController controller = TestData.Controller(1001, 5001);
			DateTime eta = new DateTime(2026, 12, 14, 11, 30, 0);
			// Joins each ETA's time, reason code, city and reporting stop into one string, so the
			// whole list can be compared before and after.
			Func<string> etas = () => string.Join("|", controller.ARMDoc.StopManager.GetETAList(5001).Select(e => e.ETA + ":" + e.ETA_REASON_CODE + ":" + e.CURRENT_CITY + ":" + e.CURRENT_STOP_DETAIL_INSTANCE_ID));
			string before = etas();
			// The same steps run twice: first closed with Cancel, then closed with OK.
			foreach (string close in new[] { "btn_Cancel", "btn_OK" })
			{
				using (ETA dialog = new ETA())
				using (new DialogAnswers().Then(DialogAnswers.Steps(
					f => ((ListView)DialogAnswers.Find(f, "lv_Stops")).Items[1].Selected = true,
					f => ((DateTimePicker)DialogAnswers.Find(f, "dtp_ETA")).Value = eta,
					DialogAnswers.Type("txt_ReasonCode", "12"), DialogAnswers.Type("txt_City", "Toledo"), DialogAnswers.Type("txt_State", "OH"),
					DialogAnswers.Press("btn_Set"), DialogAnswers.Press(close))))
				{
					dialog.ARMController = controller;
					// Cancel returns DialogResult.Cancel and OK returns DialogResult.OK.
					Assert.Equal(close == "btn_OK" ? DialogResult.OK : DialogResult.Cancel, dialog.ShowDialog());
				}
				// After Cancel the list must match the snapshot, so what Set changed is undone.
				if (close == "btn_Cancel")
					Assert.Equal(before, etas());
			}
			// After OK, the upload for stop 5001 holds one ETA: the one for stop 5003, which was
			// the second row selected, reported from 5001, with reason code 12 parsed from the
			// text typed.
			ArmETA sent = controller.ARMDoc.UploadManager.CreateUploadDocForStop(5001).ETAList.Single();
			Assert.Equal(5003, sent.STOP_DETAIL_INSTANCE_ID);
			Assert.Equal(eta, sent.ETA);
			Assert.Equal(12, sent.ETA_REASON_CODE);
			Assert.Equal("Toledo", sent.CURRENT_CITY);
			Assert.Equal(5001, sent.CURRENT_STOP_DETAIL_INSTANCE_ID);
			Assert.True(File.Exists(Working("5001.xml")));
		}
	}
}

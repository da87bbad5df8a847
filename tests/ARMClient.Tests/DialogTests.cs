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
		public void Driver_info_and_arrival_departure_give_back_what_was_set_and_typed()
		{
			using (DriverInfo driverInfo = new DriverInfo())
			{
				DriverInfo.DriverInfoData data = new DriverInfo.DriverInfoData();
				data.DriverName = "Jim Miller";
				data.TrailerNumber = "TR-8841";
				data.PowerUnitNumber = "PU-311";
				driverInfo.SetData(data);
				using (new DialogAnswers().Then(DialogAnswers.Steps(DialogAnswers.Type("txt_TrailerNumber", "TR-9000"), DialogAnswers.Press("btn_OK"))))
					Assert.Equal(DialogResult.OK, driverInfo.ShowDialog());
				DriverInfo.DriverInfoData typed = driverInfo.GetData();
				Assert.Equal(new[] { "Jim Miller", "TR-9000", "PU-311" }, new[] { typed.DriverName, typed.TrailerNumber, typed.PowerUnitNumber });
			}

			using (ArrivalDeparture departure = new ArrivalDeparture())
			{
				ArrivalDeparture.ArrivalDepartureData data = new ArrivalDeparture.ArrivalDepartureData();
				Assert.True((DateTime.Now - data.ActualDateTime).TotalMinutes < 1);
				data.adType = ArrivalDeparture.ArrivalDepartureType.Departure;
				data.ScheduledDateTime = new DateTime(2026, 12, 14, 7, 45, 0);
				departure.SetData(data);
				Assert.Equal("Departure Info", departure.Text);
				Assert.Equal("12/14/2026 07:45", DialogAnswers.Find(departure, "lbl_ScheduledValue").Text);
				DateTime actual = new DateTime(2026, 12, 14, 8, 10, 0);
				using (new DialogAnswers().Then(DialogAnswers.Steps(f => ((DateTimePicker)DialogAnswers.Find(f, "dtp_Actual")).Value = actual, DialogAnswers.Press("btn_OK"))))
					Assert.Equal(DialogResult.OK, departure.ShowDialog());
				Assert.Equal(actual, departure.GetData().ActualDateTime);
				Assert.Equal(ArrivalDeparture.ArrivalDepartureType.Departure, departure.GetData().adType);
			}
		}

		[Fact]
		public void References_adds_a_bol_or_a_delivery_note_to_the_leg_and_refuses_an_empty_number()
		{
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
			Assert.True(File.Exists(Working("5002.xml")));

			ARMController bolStop = TestData.Controller(1001, 5001);
			ArmOrderLeg leg = bolStop.ARMDoc.OrderManager.GetOrderLegs(5001).Single();
			using (References references = new References())
			using (DialogAnswers answers = new DialogAnswers().Ok().Ok())
			{
				references.ARMController = bolStop;
				Assert.False(references.AddReference(leg, " ", "2", "120"));
				Assert.False(references.AddReference(leg, "B-77", "2", "heavy"));
				Assert.Equal(new[] { "Number Required: Please enter a number!", "Invalid Weight: The weight must be a number!" }, answers.Shown.ToArray());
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
				Assert.True(signatures.StoreSignature(ArmStopManager.SIGNATURE_TYPE.DriverSignature, "Jim Miller", new byte[] { 1, 2 }));
				using (DialogAnswers answers = new DialogAnswers().Ok())
					Assert.False(signatures.StoreSignature(ArmStopManager.SIGNATURE_TYPE.SupplierSignature, "", new byte[] { 3 }));
				Assert.True(signatures.StoreSignature(ArmStopManager.SIGNATURE_TYPE.SupplierSignature, "Pat Shaw", new byte[] { 3 }));
			}
			controller.ARMDoc.Validator.Validate();
			Assert.DoesNotContain(controller.ARMDoc.Validator.Errors, e => e.Category == "Signatures");
			Assert.Equal("Pat Shaw", controller.ARMDoc.StopManager.GetSignature(5001, ArmStopManager.SIGNATURE_TYPE.SupplierSignature).PRINTED_NAME);
		}

		[Fact]
		public void An_eta_entered_for_a_later_stop_goes_into_the_stop_upload()
		{
			ARMController controller = TestData.Controller(1001, 5001);
			DateTime eta = new DateTime(2026, 12, 14, 11, 30, 0);
			using (ETA dialog = new ETA())
			using (new DialogAnswers().Then(DialogAnswers.Steps(
				f => ((ListView)DialogAnswers.Find(f, "lv_Stops")).Items[1].Selected = true,
				f => ((DateTimePicker)DialogAnswers.Find(f, "dtp_ETA")).Value = eta,
				DialogAnswers.Type("txt_ReasonCode", "12"), DialogAnswers.Type("txt_City", "Toledo"), DialogAnswers.Type("txt_State", "OH"),
				DialogAnswers.Press("btn_Set"), DialogAnswers.Press("btn_OK"))))
			{
				dialog.ARMController = controller;
				Assert.Equal(DialogResult.OK, dialog.ShowDialog());
			}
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

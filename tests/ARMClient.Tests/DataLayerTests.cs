/*
 * Tests the trip document and its managers directly, without forms, on trip 1001. LoadFor and
 * Numbered build the unit loads that UnitloadManager takes: a pallet load with a stop reference,
 * scan items that each carry one member, and a number set by the test. The tests check that
 * building and deleting unit loads moves requirement quantities up and back down, and that refused
 * builds leave them unchanged. They also check what the per-stop upload takes in, the messages of
 * the data and scan validators, and the number generator across a reload.
 */
using System;
using System.Linq;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.ARMClient.ARMDataObjects;
using PELVAVIO.Common.DomainObjects;
using PELVAVIO.Validation.Validators;
using Xunit;

namespace ARMClient.Tests
{
	/// <summary>
	/// 005: ArmDoc and its managers, filters, validators and unit-load numbers on trip 1001
	/// (stops 5001 Acme with BOL, 5002 Delta with delivery note, 5003 Plant 2).
	/// </summary>
	public class DataLayerTests
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so each test gets its own document and may
		/// change it freely.
		/// </summary>
		private ArmDoc m_doc = TestData.Doc(1001);

		/// <summary>
		/// Reuses the leg's reference if it has one; otherwise it adds a BOL numbered "BOL-" plus
		/// the leg id (for example "BOL-100101") with 4 pieces and weight 250. Repeated calls for
		/// one leg therefore share one reference. With no items the load stays empty.
		/// </summary>
		private Load LoadFor(int stopId, int legId, params ScanItem[] items)
		{
			ArmStopReference stopRef = m_doc.StopReferenceManager.GetStopReferenceForOrderLeg(legId)
				?? m_doc.StopReferenceManager.AddStopReference((int)ArmReferenceType.BOL, "BOL-" + legId, stopId, legId, 4, 250.0);
			Load load = new Load(stopId, 401, 900, stopRef, Load.ContainmentType.Pallet);
			foreach (ScanItem item in items)
			{
				// Each item gets one member with serial "SN-" plus its part number, for example
				// "SN-104455".
				item.AddMember(1, "SN-" + item.Requirement.PART_NUMBER);
				load.AddItem(item);
			}
			return load;
		}

		/// <summary>
		/// Picks the origin alias from the part number: parts starting with "3", and part
		/// "0040021", use leg 100102's origin, and all other parts use the other alias. The
		/// destination is always PLANT2.
		/// </summary>
		private ArmRequirement Req(string part)
		{
			return m_doc.OrderManager.FindRequirement(part, part.StartsWith("3") || part == "0040021" ? "DELTA" : "ACME", "PLANT2");
		}

		[Fact]
		public void The_managers_return_the_stops_orders_legs_requirements_references_and_etas_of_a_stop()
		{
			// Stop 5001 has one order, 10011, and one leg, 100101. Stop 5003 has no legs of its
			// own.
			Assert.Equal(3, m_doc.RouteManager.GetStops().Length);
			Assert.Equal("Delta Plastics", m_doc.RouteManager.GetStop(5002).ENTITY_NAME);
			Assert.Equal(82, m_doc.RouteManager.GetBusinessUnit());
			Assert.Equal(10011, m_doc.OrderManager.GetOrders(5001).Single().ORDER_ID);
			Assert.Equal(10011, m_doc.OrderManager.GetOrder(10011).ORDER_ID);
			Assert.Equal(100101, m_doc.OrderManager.GetOrderLegs(5001).Single().ORDER_LEG_ID);
			Assert.Equal("DELTA", m_doc.OrderManager.GetOrderLeg(100102).ORIGIN_ALIAS);
			Assert.Equal(100101, m_doc.OrderManager.GetOrderAssignment(10011).ORDER_LEG_ID);
			Assert.Equal(new[] { "0035512", "104455", "207781" }, m_doc.OrderManager.GetRequirementsForStop(5001).Select(r => r.PART_NUMBER).ToArray());
			Assert.Equal(96, m_doc.OrderManager.GetRequirement(10011, "104455").REQ_PART_QTY);
			Assert.Equal("104455", m_doc.OrderManager.GetRequirement(100102).PART_NUMBER);
			Assert.Empty(m_doc.OrderManager.GetOrderLegs(5003));

			// Leg 100102 starts with no reference. Once a delivery note is added, the same object
			// can be found both by leg and by stop.
			Assert.Null(m_doc.StopReferenceManager.GetStopReferenceForOrderLeg(100102));
			ArmStopReference note = m_doc.StopReferenceManager.AddDeliveryNote(5002, 100102, "DN-77", 310.5);
			Assert.Same(note, m_doc.StopReferenceManager.GetStopReferenceForOrderLeg(100102));
			Assert.Equal((int)ArmReferenceType.DeliveryNote, note.REFERENCE_TYPE_ID);
			Assert.Same(note, m_doc.StopManager.GetStopReferences(5002).Single());

			// Stop 5001's ETA list holds stops 2 and 3. Marking the second entry as reported from
			// 5001 keeps it in 5001's list.
			Assert.Equal(new short[] { 2, 3 }, m_doc.StopManager.GetETAList(5001).Select(e => e.STOP_NUMBER).ToArray());
			m_doc.StopManager.GetETAList(5001)[1].CURRENT_STOP_DETAIL_INSTANCE_ID = 5001;
			Assert.Equal(2, m_doc.StopManager.GetETAList(5001).Length);
			// After that change, the list for stop 5002 is expected to be empty.
			Assert.Empty(m_doc.StopManager.GetETAList(5002));
		}

		[Fact]
		public void Build_unitload_raises_the_actual_quantity_and_delete_takes_it_back_also_without_a_requirement_id()
		{
			ArmRequirement req = Req("104455");
			// Scanning 24 raises ACTUAL_PART_QTY from 0 to 24. Deleting by unit load number takes
			// it back to 0.
			ScanItem scan = new ScanItem(5001, req, 24, Load.ContainmentType.Pallet);
			ArmUnitload ul = m_doc.UnitloadManager.BuildUnitload(Numbered("5001001", LoadFor(5001, 100101, scan)));
			// The scan item must be binary serializable, and the result must not be empty.
			Assert.NotEmpty(SerializationUtility.BinarySerialize(scan));
			Assert.Equal(24, req.ACTUAL_PART_QTY);
			Assert.Equal("104455", ul.UNITLOAD_DETAILS[0].PART_NUMBER);
			Assert.Equal("SN-104455", ul.UNITLOAD_DETAILS[0].UNITLOAD_DETAIL_REFERENCES[0].REFERENCE_NUMBER);
			Assert.Same(ul, m_doc.UnitloadManager.GetUnitloadsForStop(5001).Single());

			m_doc.UnitloadManager.DeleteUnitload("5001001");
			Assert.Equal(0, req.ACTUAL_PART_QTY);
			Assert.Empty(m_doc.UnitloadManager.GetUnitloadsForStop(5001));

			// A requirement added in the client, under order 10011, is counted like a loaded one.
			ArmRequirement added = m_doc.OrderManager.AddRequirement(m_doc.OrderManager.GetOrder(10011), "777001", "ACME", "PLANT2");
			m_doc.UnitloadManager.BuildUnitload(Numbered("5001002", LoadFor(5001, 100101, new ScanItem(5001, added, 5, Load.ContainmentType.Pallet))));
			Assert.Equal(5, added.ACTUAL_PART_QTY);
			// This requirement shares order and part with the one above and differs only in
			// destination. It is added after the build, and after the delete it must still be 0,
			// so the delete undoes the build only on the requirement that was scanned.
			ArmRequirement sameOrderAndPart = m_doc.OrderManager.AddRequirement(m_doc.OrderManager.GetOrder(10011), "777001", "ACME", "PLANT9");
			m_doc.UnitloadManager.DeleteUnitload("5001002");
			Assert.Equal(0, added.ACTUAL_PART_QTY);
			Assert.Equal(0, sameOrderAndPart.ACTUAL_PART_QTY);
		}

		private static Load Numbered(string number, Load load)
		{
			load.UnitloadNumber = number;
			return load;
		}

		[Fact]
		public void Build_unitload_refuses_a_repeated_number_a_load_without_reference_and_an_empty_load()
		{
			ArmRequirement req = Req("0035512");
			m_doc.UnitloadManager.BuildUnitload(Numbered("5001001", LoadFor(5001, 100101, new ScanItem(5001, req, 12, Load.ContainmentType.Pallet))));

			// A number that is already in use throws ApplicationException.
			Assert.Throws<ApplicationException>(delegate { m_doc.UnitloadManager.BuildUnitload(Numbered("5001001", LoadFor(5001, 100101, new ScanItem(5001, req, 12, Load.ContainmentType.Pallet)))); });
			Load noRef = new Load(5001, 401, 900, null, Load.ContainmentType.Pallet);
			noRef.AddItem(new ScanItem(5001, req, 12, Load.ContainmentType.Pallet));
			// A load with no reference, and a load with no items, throw CheckException with these
			// messages.
			Assert.Equal("Stop Reference has not been initialized.", Assert.Throws<CheckException>(delegate { m_doc.UnitloadManager.BuildUnitload(noRef); }).Message);
			Assert.Equal("Load has no detail items.", Assert.Throws<CheckException>(delegate { m_doc.UnitloadManager.BuildUnitload(Numbered("5001009", LoadFor(5001, 100101))); }).Message);
			// Only the first build is counted (12), so each refused build leaves the quantity
			// unchanged.
			Assert.Equal(12, req.ACTUAL_PART_QTY);
		}

		[Fact]
		public void The_stop_upload_holds_only_that_stop_and_its_etas_reported_from_it()
		{
			m_doc.StopReferenceManager.AddDeliveryNote(5002, 100102, "DN-1", 10);
			ArmRequirement req = Req("318802");
			m_doc.UnitloadManager.BuildUnitload(Numbered("5002001", LoadFor(5002, 100102, new ScanItem(5002, req, 12, Load.ContainmentType.Pallet))));
			m_doc.UnitloadManager.BuildUnitload(Numbered("5001001", LoadFor(5001, 100101, new ScanItem(5001, Req("104455"), 24, Load.ContainmentType.Pallet))));
			// Both stops get unit loads and signatures, so the upload test can check that it keeps
			// only stop 5002's.
			m_doc.StopManager.AddSignature(5002, ArmStopManager.SIGNATURE_TYPE.DriverSignature, DateTime.Now, "Jim Miller", new byte[] { 1 });
			m_doc.StopManager.AddSignature(5001, ArmStopManager.SIGNATURE_TYPE.DriverSignature, DateTime.Now, "Jim Miller", new byte[] { 1 });
			// Marks stop 5002's first ETA entry as reported from 5002.
			m_doc.StopManager.GetETAList(5002)[0].CURRENT_STOP_DETAIL_INSTANCE_ID = 5002;
			// A requirement added under order 10012 is expected to be left out of the upload.
			m_doc.OrderManager.AddRequirement(m_doc.OrderManager.GetOrder(10012), "999999", "DELTA", "PLANT2");

			ArmTripDoc upload = m_doc.UploadManager.CreateUploadDocForStop(5002);

			Assert.Equal(5002, upload.Stops.Single().STOP_DETAIL_INSTANCE_ID);
			// Only the requirements for stop 5002, in this order.
			Assert.Equal(new[] { "318802", "0040021" }, upload.Requirements.Select(r => r.PART_NUMBER).ToArray());
			Assert.Equal("5002001", upload.Unitloads.Single().UNITLOAD_NUMBER);
			Assert.Equal(5002, upload.Signatures.Single().STOP_DETAIL_INSTANCE_ID);
			Assert.Equal("DN-1", upload.StopReferences.Single().REFERENCE_NUMBER);
			// The only ETA sent is the one for stop 5003 reported from 5002.
			Assert.Equal(5003, upload.ETAList.Single().STOP_DETAIL_INSTANCE_ID);
		}

		[Fact]
		public void The_data_validator_lists_what_is_missing_and_nothing_for_a_complete_stop()
		{
			ArmTrip trip = m_doc.RouteManager.GetTrip();
			// Blank strings count as not entered, just as missing values do.
			trip.ROUTE_MGR1_NAME = "";
			trip.CONVEYANCE_ID_NUMBER = "";
			// 90 against the required 96 leaves an unapproved variance.
			Req("104455").ACTUAL_PART_QTY = 90;
			m_doc.Validator.Validate();
			string[] errors = m_doc.Validator.Errors.Select(e => e.Category + ": " + e.Message).ToArray();
			Assert.Contains("Driver Summary: Driver name has not been entered", errors);
			Assert.Contains("Driver Summary: Trailer number has not been entered", errors);
			Assert.Contains("Arrival Info: Arrival information has not been completed", errors);
			Assert.Contains("Departure Info: Departure information has not been completed", errors);
			Assert.Contains("Signatures: Driver signature has not been completed", errors);
			Assert.Contains("Signatures: Supplier signature has not been completed", errors);
			Assert.Contains("Variances: Variances exist that have not yet been approved", errors);

			trip.ROUTE_MGR1_NAME = "Jim Miller";
			trip.CONVEYANCE_ID_NUMBER = "TR-8841";
			// Setting STATUS 1 on every requirement approves all variances.
			foreach (ArmRequirement req in m_doc.CreateTripDoc().Requirements)
				req.STATUS = 1;
			foreach (ArmStop stop in m_doc.RouteManager.GetStops())
			{
				stop.ACTUAL_ARRV_DATETIME = stop.SCHED_ARRV_DATETIME;
				stop.ACTUAL_DEPART_DATETIME = stop.SCHED_DEPART_DATETIME;
				m_doc.StopManager.AddSignature(stop.STOP_DETAIL_INSTANCE_ID, ArmStopManager.SIGNATURE_TYPE.DriverSignature, DateTime.Now, "Jim Miller", new byte[] { 1 });
				m_doc.StopManager.AddSignature(stop.STOP_DETAIL_INSTANCE_ID, ArmStopManager.SIGNATURE_TYPE.SupplierSignature, DateTime.Now, "Pat Shaw", new byte[] { 1 });
			}
			// With names filled in, actual times copied from the scheduled ones, and driver and
			// supplier signatures on every stop, validation must give no errors.
			m_doc.Validator.Validate();
			Assert.Empty(m_doc.Validator.Errors);
			Assert.IsType<DefaultDataValidator>(m_doc.Validator);
		}

		[Fact]
		public void The_scan_validator_refuses_another_stops_part_a_quantity_below_one_and_another_destination()
		{
			Load load = LoadFor(5001, 100101);
			// A part of this stop with quantity 24 passes without any exception.
			m_doc.ScanItemDataValidator.Validate(load, new ScanItem(5001, Req("104455"), 24, Load.ContainmentType.Pallet));

			// A part that belongs to stop 5002 is refused for a stop 5001 load.
			Assert.Contains("not a requirement of this stop", Assert.Throws<ScanValidationException>(delegate { m_doc.ScanItemDataValidator.Validate(load, new ScanItem(5001, Req("318802"), 24, Load.ContainmentType.Pallet)); }).Message);
			Assert.Contains("greater than zero", Assert.Throws<ScanValidationException>(delegate { m_doc.ScanItemDataValidator.Validate(load, new ScanItem(5001, Req("104455"), 0, Load.ContainmentType.Pallet)); }).Message);
			// Same order and part, but bound for PLANT9, which does not match the load's
			// destination.
			ArmRequirement elsewhere = m_doc.OrderManager.AddRequirement(m_doc.OrderManager.GetOrder(10011), "104455", "ACME", "PLANT9");
			Assert.Contains("destination of this unit load", Assert.Throws<ScanValidationException>(delegate { m_doc.ScanItemDataValidator.Validate(load, new ScanItem(5001, elsewhere, 24, Load.ContainmentType.Pallet)); }).Message);
		}

		[Fact]
		public void The_number_generator_never_hands_out_a_number_in_use_also_after_a_reload()
		{
			// Takes the number for stop 5001 and uses it for a unit load, so it is in use when the
			// document is reloaded.
			string first = m_doc.UnitloadNumberGenerator.GenerateUnitloadNumber(m_doc.UnitloadManager, 5001);
			m_doc.UnitloadManager.BuildUnitload(Numbered(first, LoadFor(5001, 100101, new ScanItem(5001, Req("104455"), 24, Load.ContainmentType.Pallet))));

			// A new ArmDoc built from the saved trip has no generator state of its own. A
			// different, unused number afterwards shows that the generator checks the unit loads
			// it is given.
			ArmDoc reloaded = new ArmDoc();
			reloaded.Initialize(m_doc.CreateTripDoc());
			string second = reloaded.UnitloadNumberGenerator.GenerateUnitloadNumber(reloaded.UnitloadManager, 5001);
			Assert.NotEqual(first, second);
			Assert.Null(reloaded.UnitloadManager.GetUnitload(second));
			// Numbers are at most 15 characters long.
			Assert.True(second.Length <= 15);
		}
	}
}

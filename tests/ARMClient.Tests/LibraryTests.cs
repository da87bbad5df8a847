using System;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.Common.DomainObjects;
using PELVAVIO.Validation.Validators;
using Xunit;

namespace ARMClient.Tests
{
	/// <summary>
	/// The libraries 003, 004, 007, 009 and 010.
	/// </summary>
	public class LibraryTests
	{
		[Fact]
		public void A_domain_object_survives_the_binary_and_xml_round_trips()
		{
			ArmTripDoc doc = TestData.Trip(2001);
			// The whole trip doc, with its stops and ETA list, goes through the binary formatter
			// and back.
			byte[] bytes = SerializationUtility.BinarySerialize(doc);
			// The data ends with the formatter's end record (11), not with the stream's spare room.
			Assert.Equal(11, bytes[bytes.Length - 1]);
			ArmTripDoc binary = (ArmTripDoc)SerializationUtility.BinaryDeserialize(bytes);
			Assert.Equal(doc.Trip.ROUTE_MGR1_NAME, binary.Trip.ROUTE_MGR1_NAME);
			Assert.Equal(doc.Stops[1].SCHED_ARRV_DATETIME, binary.Stops[1].SCHED_ARRV_DATETIME);
			Assert.Equal(doc.ETAList.Length, binary.ETAList.Length);
			// A null-flagged date must still read as null after the round trip, not as a default
			// value.
			Assert.True(binary.Stops[1].ACTUAL_ARRV_DATETIMEIsNull());

			// A single stop is serialized to XML on its own and read back; its name and short stop
			// number must survive.
			ArmStop stop = (ArmStop)SerializationUtility.XmlDeserialize(typeof(ArmStop), SerializationUtility.XmlSerialize(doc.Stops[2]));
			Assert.Equal("Dock 9 Distribution", stop.ENTITY_NAME);
			Assert.Equal((short)3, stop.STOP_NUMBER);

			ArmUpload upload = new ArmUpload();
			upload.PAYLOAD = "<stop/>";
			Assert.Equal("<stop/>", ((ArmUpload)SerializationUtility.BinaryDeserialize(SerializationUtility.BinarySerialize(upload))).PAYLOAD);
			MatrixUser user = new MatrixUser("jmiller", "Jim", "Miller", 7, false, 82, false, "BU 82", 1033, 0, true, null, "TMS", false, null, null, null);
			Assert.Equal("jmiller", ((MatrixUser)SerializationUtility.BinaryDeserialize(SerializationUtility.BinarySerialize(user))).Name);
		}

		[Fact]
		public void The_domain_object_collection_refuses_another_type_and_the_helpers_keep_names_and_arguments()
		{
			ArmTripDoc doc = TestData.Trip(1001);
			DomainObjectCollection stops = new DomainObjectCollection(typeof(ArmStop), doc.Stops);
			// The collection was built for ArmStop, so storing the trip object in it must throw
			// ArgumentException.
			Assert.Throws<ArgumentException>(delegate { stops[0] = doc.Trip; });
			Assert.Equal("stop", new NameValueContext("stop", 5001, DataTypeCode.INTEGER).Name);
			// The format string picks index 1 of the array, so the result equals the second stop's
			// ToString.
			Assert.Equal(doc.Stops[1].ToString(), StringFormatUtility.Format("{1}", new DomainObject[] { doc.Stops[0], doc.Stops[1] }));
		}

		[Fact]
		public void Check_validate_throws_a_check_exception_with_its_message()
		{
			Check.Validate(true, "not thrown");
			CheckException e = Assert.Throws<CheckException>(delegate { Check.Validate(false, "Load has no detail items."); });
			Assert.Equal("Load has no detail items.", e.Message);
		}

		[Fact]
		public void The_min_max_and_range_validators_accept_their_bounds_and_refuse_beyond()
		{
			// All bounds are inclusive: 0 passes a minimum of 0, and 1 and 10 both pass the range
			// 1 to 10, while one step beyond either side throws; Assert.Throws requires the exact
			// exception type.
			MinValidator.Validate(0, 0);
			MaxValidator.Validate(10, 10);
			RangeValidator.Validate(1, 1, 10);
			RangeValidator.Validate(10, 1, 10);
			Assert.Throws<MinValidationException>(delegate { MinValidator.Validate(-1, 0); });
			Assert.Throws<MaxValidationException>(delegate { MaxValidator.Validate(11, 10); });
			Assert.Throws<RangeValidationException>(delegate { RangeValidator.Validate(0, 1, 10); });
			Assert.Throws<RangeValidationException>(delegate { RangeValidator.Validate(11, 1, 10); });
		}

		[Fact]
		public void The_email_and_phone_validators_accept_good_input_and_refuse_bad()
		{
			// A top-level domain longer than three letters and a phone number with brackets,
			// spaces, a dash and an extension are accepted; a missing @ and letters in the number
			// are refused.
			EmailAddressValidator.Validate("dispatch@example.com");
			EmailAddressValidator.Validate("dispatch@example.online");
			PhoneNumberValidator.Validate("(555) 123-4567 x89");
			Assert.Throws<ValidationException>(delegate { EmailAddressValidator.Validate("dispatch.example.com"); });
			Assert.Throws<ValidationException>(delegate { PhoneNumberValidator.Validate("555-CALL"); });
		}

		[Fact]
		public void Domain_objects_refuse_a_missing_required_field_and_a_string_too_long()
		{
			ArmStop stop = TestData.Trip(1001).Stops[0];
			stop.Validate();

			// 31 characters is over ENTITY_NAME's limit, and the exception message names the
			// field.
			stop.ENTITY_NAME = new string('x', 31);
			StringLengthException tooLong = Assert.Throws<StringLengthException>(delegate { stop.Validate(); });
			Assert.Contains("ENTITY_NAME", tooLong.Message);

			// A new stop has its required fields unset.
			Assert.Throws<NullNotAllowedException>(delegate { new ArmStop().Validate(); });
		}
	}
}

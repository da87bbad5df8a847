using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.ARMClient.ARMDataObjects;
using PELVAVIO.ARMClient.Controllers;
using PELVAVIO.ARMClient.ProxyObjects;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ARMClient.Tests
{
	/// <summary>
	/// The trip documents that the web service stand-in ships, read as the program reads its
	/// working files.
	/// </summary>
	public static class TestData
	{
		public static string Folder
		{
			get
			{
				DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
				while (!Directory.Exists(Path.Combine(dir.FullName, "stubs/ArmServer/data")))
					dir = dir.Parent;
				return Path.Combine(dir.FullName, "stubs/ArmServer/data");
			}
		}

		public static ArmTripDoc Trip(int tripId)
		{
			return new ARMClientProxy().LoadFromFile(Path.Combine(Folder, "Trip" + tripId + ".xml"));
		}

		public static ArmDoc Doc(int tripId)
		{
			ArmDoc doc = new ArmDoc();
			doc.Initialize(Trip(tripId));
			return doc;
		}

		/// <summary>
		/// Unit load 5001001 of 24 parts 104455 under BOL B-1 at stop 5001 of trip 1001, with
		/// serial number SN1, container TOTE-24 and container quantity 2.
		/// </summary>
		public static void UnitLoad5001(ArmDoc doc)
		{
			ArmStopReference bol = doc.StopReferenceManager.AddStopReference((int)ArmReferenceType.BOL, "B-1", 5001, 100101, 2, 100);
			Load load = new Load(5001, 401, 900, bol, Load.ContainmentType.Pallet);
			ScanItem item = new ScanItem(5001, doc.OrderManager.GetRequirement(10011, "104455"), 24, Load.ContainmentType.Pallet);
			item.AddMember(1, "SN1");
			item.AddMember(2, "TOTE-24");
			item.AddMember(3, "2");
			load.AddItem(item);
			load.UnitloadNumber = "5001001";
			doc.UnitloadManager.BuildUnitload(load);
		}

		/// <summary>
		/// A controller on a stop of a shipped trip, set up as GetARMDoc sets it up; like the
		/// trip that the web service hands out for a stop, it holds only that stop.
		/// </summary>
		public static ARMController Controller(int tripId, int stopId)
		{
			ARMController controller = new ARMController();
			ArmTripDoc trip = Trip(tripId);
			trip.Stops = Array.FindAll(trip.Stops, s => s.STOP_DETAIL_INSTANCE_ID == stopId);
			controller.ARMDoc = new ArmDoc();
			controller.ARMDoc.Initialize(trip);
			controller.StopInstanceId = stopId;
			controller.SetupStopConfiguration();
			return controller;
		}
	}

	/// <summary>
	/// Each test runs in a new current folder that holds the program's working and archive
	/// folders, as its App.config names them.
	/// </summary>
	public abstract class InWorkFolder : IDisposable
	{
		private string m_previous = Environment.CurrentDirectory;
		protected string m_folder;

		/// <summary>
		/// Mono's web services client puts the web configuration system in place, which reads the
		/// settings of the entry program, here the test runner, not of this assembly's config
		/// file; the client's system is put back after that has happened once.
		/// </summary>
		static InWorkFolder()
		{
			FieldInfo system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
			ConfigurationSettings.AppSettings.Get("WORKING_DIRECTORY");
			object client = system.GetValue(null);
			new ArmWS2().Dispose();
			system.SetValue(null, client);
		}

		protected InWorkFolder()
		{
			m_folder = Path.Combine(Path.GetTempPath(), "armtest-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(m_folder, "ARMData/Working"));
			Directory.CreateDirectory(Path.Combine(m_folder, "ARMData/Archive"));
			Environment.CurrentDirectory = m_folder;
		}

		protected string Working(string file)
		{
			return Path.Combine(m_folder, "ARMData/Working/" + file);
		}

		protected string Archive(string file)
		{
			return Path.Combine(m_folder, "ARMData/Archive/" + file);
		}

		public virtual void Dispose()
		{
			Environment.CurrentDirectory = m_previous;
			Directory.Delete(m_folder, true);
		}
	}

	/// <summary>
	/// Changes an app setting for one test: the settings are built anew from the configuration
	/// that Mono's configuration system holds, and that is changed.
	/// </summary>
	public sealed class Setting : IDisposable
	{
		private string m_key;
		private string m_old;

		public Setting(string key, string value)
		{
			m_key = key;
			m_old = ConfigurationSettings.AppSettings[key];
			Write(value);
		}

		private void Write(string value)
		{
			const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
			object system = typeof(ConfigurationManager).GetField("configSystem", Private).GetValue(null);
			Configuration config = (Configuration)system.GetType().GetField("cfg", Private).GetValue(system);
			config.AppSettings.Settings[m_key].Value = value;
		}

		public void Dispose()
		{
			Write(m_old);
		}
	}

	/// <summary>
	/// Answers the modal dialogs that the code under test opens, in order, from a timer that runs
	/// inside their message loop. Each dialog's caption and message are kept in Shown; a dialog
	/// with no answer left is cancelled so that no test hangs.
	/// </summary>
	public sealed class DialogAnswers : IDisposable
	{
		private Queue<Action<Form>> m_answers = new Queue<Action<Form>>();
		private List<Form> m_seen = new List<Form>();
		private System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();
		public List<string> Shown = new List<string>();

		public DialogAnswers()
		{
			m_timer.Interval = 20;
			m_timer.Tick += new EventHandler(OnTick);
			m_timer.Start();
		}

		public DialogAnswers Then(Action<Form> answer)
		{
			m_answers.Enqueue(answer);
			return this;
		}

		public DialogAnswers Click(string buttonName)
		{
			return Then(Press(buttonName));
		}

		public static Action<Form> Press(string buttonName)
		{
			return delegate(Form f) { ((Button)Find(f, buttonName)).PerformClick(); };
		}

		public static Action<Form> Type(string field, string text)
		{
			return delegate(Form f) { Find(f, field).Text = text; };
		}

		public static Action<Form> Steps(params Action<Form>[] steps)
		{
			return delegate(Form f) { foreach (Action<Form> step in steps) step(f); };
		}

		public DialogAnswers Ok()
		{
			return Click("btn_OK");
		}

		public static Control Find(Control parent, string name)
		{
			Control[] found = parent.Controls.Find(name, true);
			return found.Length == 0 ? null : found[0];
		}

		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
		}

		private void OnTick(object sender, EventArgs e)
		{
			foreach (Form f in Application.OpenForms)
			{
				if (!f.Modal || !f.Visible || m_seen.Contains(f))
					continue;
				m_seen.Add(f);
				Control message = Find(f, "lbl_Message");
				Shown.Add(f.Text + (message == null ? "" : ": " + message.Text));
				if (m_answers.Count > 0)
					m_answers.Dequeue()(f);
				else
					f.DialogResult = DialogResult.Cancel;
				return;
			}
		}

		/// <summary>
		/// A tick already queued may still arrive after this; the handler is taken off first.
		/// </summary>
		public void Dispose()
		{
			m_timer.Tick -= new EventHandler(OnTick);
			m_timer.Stop();
			m_timer.Dispose();
		}
	}

	public static class Sta
	{
		/// <summary>
		/// Runs the action on a new STA thread, as the program's main thread is, and passes on
		/// what it throws.
		/// </summary>
		public static void Run(ThreadStart action)
		{
			Exception error = null;
			Thread thread = new Thread(delegate()
			{
				try { action(); }
				catch (Exception e) { error = e; }
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			if (error != null)
				throw new Exception("On the UI thread: " + error.Message, error);
		}
	}
}

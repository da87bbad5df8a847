/*
 * Runs a WinForms application around one main form, with an optional splash screen shown during
 * startup. The constructor stores the instance in the current AppDomain so any code can reach it
 * through PELVAVIOApplication, and it hooks the main form's Closing event. Execute then creates an
 * ApplicationContext, shows the splash, shows the main form, closes the splash, runs the message
 * loop, and finally calls the overridable Cleanup.
 */
using System;
using System.Windows.Forms;

namespace PELVAVIO.Common.UI.WinForms
{
	public class WinFormsApplication
	{
		private const string APP_DOMAIN_KEY = "PELVAVIOApplication";
		private ApplicationContext m_applicationContext = null;
		private Form m_frame = null;
		private Form m_splashScreen = null;
		private bool m_mainFrameClosed = false;
		
		/// <summary>
		/// Returns null until an instance is constructed; each later instance replaces the earlier
		/// one.
		/// </summary>
		public static WinFormsApplication PELVAVIOApplication
		{
			get
			{
				return (WinFormsApplication)AppDomain.CurrentDomain.GetData(APP_DOMAIN_KEY);
			}
		}

		public WinFormsApplication(Form mainForm)
			: this(null, mainForm)
		{}

		public WinFormsApplication(Form splashScreen, Form mainForm)
		{
			AppDomain.CurrentDomain.SetData(APP_DOMAIN_KEY, this);
			m_frame = mainForm;
			// Closing sets a flag so the message loop is not started if the form begins closing
			// during startup.
			m_frame.Closing += new System.ComponentModel.CancelEventHandler(m_frame_Closing);
			m_splashScreen = splashScreen;
		}


		public void Execute()
		{
			StartApplication();
			ShowSplashScreen();
			ShowMainForm();
			CloseSplashScreen();
			ProcessEvents();
			Cleanup();
		}

		private void StartApplication()
		{
			m_applicationContext = new ApplicationContext();
		}

		private void ShowSplashScreen()
		{
			if(m_splashScreen != null)
			{
				m_splashScreen.Show();
				Application.DoEvents();
			}
		}

		public Form MainForm
		{
			get{ return m_frame; }
		}

		private void ShowMainForm()
		{
			m_frame.Show();

			// Setting MainForm makes Application.Run return when this form closes.
			m_applicationContext.MainForm = m_frame;
			Application.DoEvents();
		}

		/// <summary>
		/// Clearing the field makes repeated calls do nothing.
		/// </summary>
		public void CloseSplashScreen()
		{
			if(m_splashScreen != null)
			{
				m_splashScreen.Close();
				m_splashScreen = null;
			}
		}

		private void ProcessEvents()
		{
			if(!m_mainFrameClosed)
			{
				Application.DoEvents();
				Application.Run(m_applicationContext);
			}
		}

		protected virtual void Cleanup()
		{
		}

		private void m_frame_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			m_mainFrameClosed = true;
		}
	}
}

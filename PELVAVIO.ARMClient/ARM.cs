/*
 * Main window of the client, which moves one stop record through its workflow. Startup checks the
 * setup and the server, builds the form, gives all four panels the one shared controller, and
 * opens the stop tag scan dialog. Side bar clicks and command barcodes both end in ShowItem, which
 * matches on the item name and either opens a modal dialog or switches which panel is visible. The
 * controller holds the loaded document (ARMDoc) and the current stop id. Each dialog edits that
 * state, then SaveARMData and RefreshData keep disk and screen in step.
 */
namespace PELVAVIO.ARMClient
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Configuration;
	using System.Threading;
	using System.Windows.Forms;
	using DevComponents.DotNetBar;
	using PELVAVIO.Common.UI.WinForms;
	using PELVAVIO.ARM.DomainObjects;
	using PELVAVIO.ARMClient.ARMDataObjects;
	using PELVAVIO.ARMClient.Utils;
	using PELVAVIO.ARMClient.Controllers;
	using PELVAVIO.ARMClient.Panels;
	using PELVAVIO.ARMClient.Dialogs;
	using CommonMessageBox = PELVAVIO.Common.UI.WinForms.CommonMessageBox;
	using CommonMessageBoxQuestion = PELVAVIO.Common.UI.WinForms.CommonMessageBoxQuestion;
	using UIValidator = PELVAVIO.Common.UI.WinForms.UIValidator;

	// Logging tools
	using log4net;

	/// <summary>
	/// Summary description for ARM.
	/// </summary>
	public class ARM : Form
	{
		#region declarations

		// Logging tools
		private static readonly ILog log = LogManager.GetLogger(typeof(ARM));

		/// <summary>
		/// Turns key presses into ScanComplete events; KeyPressed feeds it every key the form
		/// previews.
		/// </summary>
		private Scanner					m_scanner = new Scanner();
		/// <summary>
		/// One instance is shared by the form, all four panels and every dialog, so a change made
		/// in any of them is seen by the rest.
		/// </summary>
		private ARMController			m_controller = new ARMController();
		private UIValidator				m_uiValidator = new UIValidator();
		/// <summary>
		/// Gives the setup check, the server status check and the machine IP address shown by
		/// GetIP.
		/// </summary>
		private Utilities				m_utilities = new Utilities();
		
		private System.Windows.Forms.ImageList ilOutlookBar;
		private System.ComponentModel.IContainer components;
		#endregion
		
		#region main form controls and data

		#region controls

		/// <summary>
		/// All four panels share location (101,0) and size 910x710, so they stack;
		/// HideAllUserControls must run before one is shown, or a hidden one stays on top.
		/// </summary>
		private PELVAVIO.ARMClient.Panels.Requirements ucRequirements;
		private PELVAVIO.ARMClient.Panels.RouteSummary						ucRouteSummary;
		private PELVAVIO.ARMClient.Panels.Variances							ucVariances;
		private PELVAVIO.ARMClient.Panels.UnitLoads							ucUnitLoads;
		private DevComponents.DotNetBar.SideBar sideBarARM;
		private DevComponents.DotNetBar.SideBarPanelItem sideBarPanelRouteInfo;
		private DevComponents.DotNetBar.SideBarPanelItem sideBarPanelMisc;
		/// <summary>
		/// ShowItem matches on each button's Name string, and command barcodes carry the same
		/// names, so renaming a Name breaks both click and scan dispatch.
		/// </summary>
		private DevComponents.DotNetBar.ButtonItem ScanTag;
		private DevComponents.DotNetBar.ButtonItem Driver;
		private DevComponents.DotNetBar.ButtonItem Arrival;
		private DevComponents.DotNetBar.ButtonItem Requirements;
		private DevComponents.DotNetBar.ButtonItem Variances;
		private DevComponents.DotNetBar.ButtonItem UnitLoads;
		private DevComponents.DotNetBar.ButtonItem Signatures;
		private DevComponents.DotNetBar.ButtonItem Departure;
		private DevComponents.DotNetBar.ButtonItem Summary;
		private DevComponents.DotNetBar.ButtonItem ETA;
		private DevComponents.DotNetBar.ButtonItem Finished;
		private DevComponents.DotNetBar.ButtonItem Exit;
		private DevComponents.DotNetBar.ButtonItem Open;
		private DevComponents.DotNetBar.ButtonItem GetIP;
		private DevComponents.DotNetBar.ButtonItem About;
		private DevComponents.DotNetBar.ButtonItem References;

		#endregion

		#endregion

		#region main
		
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main( ) 
		{
			// Main body of Program
			try
			{
				// Init Logging
				log4net.Config.DOMConfigurator.Configure();

				// Startup
				log.Info("ARMClient.exe starting!");

				// init and startup
				Application.Run(new ARM());                

				// ARM end
				log.Info("ARMClient.exe ending!");
			}
			catch (Exception eError)  
			{
				// log error
				log.Error(eError.ToString());

				// send error to user
				MessageBox.Show(eError.ToString());
			}
		}
		#endregion

		#region constructor, destructor, and related methods
		public ARM()
		{
			Thread.CurrentThread.Name = "Main Thread";

			// Make sure setup is correct
			if (!m_utilities.SetupValidation())
			{
				log.Error("Setup Validation Failed!  Check setup!");
				CommonMessageBox.Show("Please verify the setup (directories, etc.) and try again!", "Setup Invalid");
				// Exits the process before InitializeComponent runs, so no form is ever built on a
				// bad setup.
				System.Environment.Exit(999);
			}
			
			// InitializeComponent sets each panel's ARMController to null, so the controller can
			// only be assigned after this call.
			InitializeComponent();

			ucRouteSummary.ARMController		= m_controller;
			ucRequirements.ARMController		= m_controller;
			ucVariances.ARMController			= m_controller;
			ucUnitLoads.ARMController			= m_controller;

			// Setup Scannner Component
			m_scanner.ScanComplete += new Scanner.ScanEventHandler(OnScanComplete);

			// Init stuff
			HideAllUserControls();
			// Until a stop is loaded only ScanTag, Exit and the Misc items work; RefreshData and
			// RefreshDataAll enable the rest.
			EnableDisableSideBar(false);

			// The window is maximized only when the working area is exactly 1024 wide; any other
			// width keeps the 1010x710 centered client size.
			if(Screen.PrimaryScreen.WorkingArea.Width == 1024) 
			{
				WindowState = FormWindowState.Maximized;
			}

			// Check server status
			if(!m_utilities.ServerStatus())
			{
				// A missing server only logs and warns here; startup goes on.
				log.Warn("During startup connection test, there was no connection available!");
				CommonMessageBox.Show("You do not have a connection to the server!\r\nPlease check your connection before continuing!", "No Connection");
			}

			// Show the Form
			this.Show();

			// Set again after Show and before the scan dialog opens.
			EnableDisableSideBar(false);

			// Always start out by scanning a stop tag!
			ScanStopTag();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components such as the image list are released only on an explicit dispose.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PELVAVIO.ARMClient.ARM));
			this.ucRequirements = new PELVAVIO.ARMClient.Panels.Requirements();
			this.ucRouteSummary = new PELVAVIO.ARMClient.Panels.RouteSummary();
			this.ucVariances = new PELVAVIO.ARMClient.Panels.Variances();
			this.ucUnitLoads = new PELVAVIO.ARMClient.Panels.UnitLoads();
			this.sideBarARM = new DevComponents.DotNetBar.SideBar();
			this.sideBarPanelRouteInfo = new DevComponents.DotNetBar.SideBarPanelItem();
			this.ScanTag = new DevComponents.DotNetBar.ButtonItem();
			this.Driver = new DevComponents.DotNetBar.ButtonItem();
			this.Arrival = new DevComponents.DotNetBar.ButtonItem();
			this.References = new DevComponents.DotNetBar.ButtonItem();
			this.Requirements = new DevComponents.DotNetBar.ButtonItem();
			this.Variances = new DevComponents.DotNetBar.ButtonItem();
			this.UnitLoads = new DevComponents.DotNetBar.ButtonItem();
			this.Signatures = new DevComponents.DotNetBar.ButtonItem();
			this.Departure = new DevComponents.DotNetBar.ButtonItem();
			this.Summary = new DevComponents.DotNetBar.ButtonItem();
			this.ETA = new DevComponents.DotNetBar.ButtonItem();
			this.Finished = new DevComponents.DotNetBar.ButtonItem();
			this.Exit = new DevComponents.DotNetBar.ButtonItem();
			this.ilOutlookBar = new System.Windows.Forms.ImageList(this.components);
			this.sideBarPanelMisc = new DevComponents.DotNetBar.SideBarPanelItem();
			this.Open = new DevComponents.DotNetBar.ButtonItem();
			this.GetIP = new DevComponents.DotNetBar.ButtonItem();
			this.About = new DevComponents.DotNetBar.ButtonItem();
			this.SuspendLayout();
			// 
			// ucRequirements
			// 
			this.ucRequirements.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.ucRequirements.ARMController = null;
			this.ucRequirements.IsDirty = false;
			this.ucRequirements.Location = new System.Drawing.Point(101, 0);
			this.ucRequirements.Name = "ucRequirements";
			this.ucRequirements.Size = new System.Drawing.Size(910, 710);
			this.ucRequirements.TabIndex = 10;
			// 
			// ucRouteSummary
			// 
			this.ucRouteSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.ucRouteSummary.ARMController = null;
			this.ucRouteSummary.IsDirty = false;
			this.ucRouteSummary.Location = new System.Drawing.Point(101, 0);
			this.ucRouteSummary.Name = "ucRouteSummary";
			this.ucRouteSummary.Size = new System.Drawing.Size(910, 710);
			this.ucRouteSummary.TabIndex = 8;
			// 
			// ucVariances
			// 
			this.ucVariances.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.ucVariances.ARMController = null;
			this.ucVariances.IsDirty = false;
			this.ucVariances.Location = new System.Drawing.Point(101, 0);
			this.ucVariances.Name = "ucVariances";
			this.ucVariances.Size = new System.Drawing.Size(910, 710);
			this.ucVariances.TabIndex = 9;
			// 
			// ucUnitLoads
			// 
			this.ucUnitLoads.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.ucUnitLoads.ARMController = null;
			this.ucUnitLoads.IsDirty = false;
			this.ucUnitLoads.Location = new System.Drawing.Point(101, 0);
			this.ucUnitLoads.Name = "ucUnitLoads";
			this.ucUnitLoads.Size = new System.Drawing.Size(910, 710);
			this.ucUnitLoads.TabIndex = 11;
			// 
			// sideBarARM
			// 
			this.sideBarARM.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.sideBarARM.AllowUserCustomize = false;
			this.sideBarARM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.sideBarARM.BackColor = System.Drawing.SystemColors.ControlDark;
			this.sideBarARM.Cursor = System.Windows.Forms.Cursors.Hand;
			this.sideBarARM.ExpandedPanel = this.sideBarPanelRouteInfo;
			this.sideBarARM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.sideBarARM.Images = this.ilOutlookBar;
			this.sideBarARM.ImagesLarge = null;
			this.sideBarARM.ImagesMedium = null;
			this.sideBarARM.Name = "sideBarARM";
			this.sideBarARM.Panels.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																					   this.sideBarPanelRouteInfo,
																					   this.sideBarPanelMisc});
			this.sideBarARM.ShowShortcutKeysInToolTips = true;
			this.sideBarARM.Size = new System.Drawing.Size(102, 711);
			this.sideBarARM.TabIndex = 7;
			this.sideBarARM.TabStop = false;
			this.sideBarARM.Text = "Arm";
			this.sideBarARM.ThemeAware = true;
			this.sideBarARM.ItemClick += new System.EventHandler(this.sideBarARM_ItemClick);
			// 
			// sideBarPanelRouteInfo
			// 
			this.sideBarPanelRouteInfo.BackgroundStyle.BackgroundImageAlpha = ((System.Byte)(255));
			this.sideBarPanelRouteInfo.BackgroundStyle.Border = DevComponents.DotNetBar.eBorderType.None;
			this.sideBarPanelRouteInfo.BackgroundStyle.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
			this.sideBarPanelRouteInfo.Name = "sideBarPanelRouteInfo";
			this.sideBarPanelRouteInfo.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																								this.ScanTag,
																								this.Driver,
																								this.Arrival,
																								this.References,
																								this.Requirements,
																								this.Variances,
																								this.UnitLoads,
																								this.Signatures,
																								this.Departure,
																								this.Summary,
																								this.ETA,
																								this.Finished,
																								this.Exit});
			this.sideBarPanelRouteInfo.Text = "Route Info";
			this.sideBarPanelRouteInfo.ThemeAware = true;
			this.sideBarPanelRouteInfo.TopItemIndex = 0;
			// 
			// ScanTag
			// 
			this.ScanTag.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.ScanTag.ImageIndex = 0;
			this.ScanTag.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.ScanTag.Name = "ScanTag";
			this.ScanTag.Text = "Scan Stop Tag";
			this.ScanTag.ThemeAware = true;
			// 
			// Driver
			// 
			this.Driver.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.Driver.ImageIndex = 1;
			this.Driver.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.Driver.Name = "Driver";
			this.Driver.Text = "Driver/Trailer";
			this.Driver.ThemeAware = true;
			// 
			// Arrival
			// 
			this.Arrival.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.Arrival.ImageIndex = 2;
			this.Arrival.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.Arrival.Name = "Arrival";
			this.Arrival.Text = "Arrival Info";
			this.Arrival.ThemeAware = true;
			// 
			// References
			// 
			this.References.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.References.ImageIndex = 3;
			this.References.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.References.Name = "References";
			this.References.Text = "References";
			this.References.ThemeAware = true;
			// 
			// Requirements
			// 
			this.Requirements.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.Requirements.ImageIndex = 4;
			this.Requirements.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.Requirements.Name = "Requirements";
			this.Requirements.Text = "Requirements";
			this.Requirements.ThemeAware = true;
			// 
			// Variances
			// 
			this.Variances.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.Variances.ImageIndex = 5;
			this.Variances.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.Variances.Name = "Variances";
			this.Variances.Text = "Variances";
			this.Variances.ThemeAware = true;
			// 
			// UnitLoads
			// 
			this.UnitLoads.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.UnitLoads.ImageIndex = 6;
			this.UnitLoads.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.UnitLoads.Name = "UnitLoads";
			this.UnitLoads.Text = "Unit Loads";
			this.UnitLoads.ThemeAware = true;
			// 
			// Signatures
			// 
			this.Signatures.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.Signatures.ImageIndex = 7;
			this.Signatures.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.Signatures.Name = "Signatures";
			this.Signatures.Text = "Signatures";
			this.Signatures.ThemeAware = true;
			// 
			// Departure
			// 
			this.Departure.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.Departure.ImageIndex = 8;
			this.Departure.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.Departure.Name = "Departure";
			this.Departure.Text = "Departure Info";
			this.Departure.ThemeAware = true;
			// 
			// Summary
			// 
			this.Summary.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.Summary.ImageIndex = 9;
			this.Summary.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.Summary.Name = "Summary";
			this.Summary.Text = "Summary";
			this.Summary.ThemeAware = true;
			// 
			// ETA
			// 
			this.ETA.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.ETA.ImageIndex = 10;
			this.ETA.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.ETA.Name = "ETA";
			this.ETA.Text = "ETA";
			this.ETA.ThemeAware = true;
			// 
			// Finished
			// 
			this.Finished.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.Finished.ImageIndex = 11;
			this.Finished.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.Finished.Name = "Finished";
			this.Finished.Text = "Finished";
			this.Finished.ThemeAware = true;
			// 
			// Exit
			// 
			this.Exit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.Exit.ImageIndex = 12;
			this.Exit.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.Exit.Name = "Exit";
			this.Exit.Text = "Exit";
			this.Exit.ThemeAware = true;
			// 
			// ilOutlookBar
			// 
			this.ilOutlookBar.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ilOutlookBar.ImageSize = new System.Drawing.Size(26, 26);
			this.ilOutlookBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilOutlookBar.ImageStream")));
			this.ilOutlookBar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// sideBarPanelMisc
			// 
			this.sideBarPanelMisc.BackgroundStyle.BackgroundImageAlpha = ((System.Byte)(255));
			this.sideBarPanelMisc.BackgroundStyle.Border = DevComponents.DotNetBar.eBorderType.None;
			this.sideBarPanelMisc.BackgroundStyle.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
			this.sideBarPanelMisc.Name = "sideBarPanelMisc";
			this.sideBarPanelMisc.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																								this.Open,
																								this.GetIP,
																								this.About});
			this.sideBarPanelMisc.Text = "Misc";
			this.sideBarPanelMisc.ThemeAware = true;
			this.sideBarPanelMisc.TopItemIndex = 0;
			// 
			// Open
			// 
			this.Open.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.Open.ImageIndex = 13;
			this.Open.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.Open.Name = "Open";
			this.Open.Text = "Open Existing";
			this.Open.ThemeAware = true;
			// 
			// GetIP
			// 
			this.GetIP.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.GetIP.ImageIndex = 14;
			this.GetIP.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.GetIP.Name = "GetIP";
			this.GetIP.Text = "Get IP";
			this.GetIP.ThemeAware = true;
			// 
			// About
			// 
			this.About.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.About.ImageIndex = 15;
			this.About.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.About.Name = "About";
			this.About.Text = "About";
			this.About.ThemeAware = true;
			// 
			// ARM
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1010, 710);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.sideBarARM,
																		  this.ucRouteSummary,
																		  this.ucVariances,
																		  this.ucRequirements,
																		  this.ucUnitLoads});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ARM";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ARM";
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressed);
			this.Load += new System.EventHandler(this.ARM_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region RefreshData, RefreshDataAll, ScanStopTag, UpdateDriverInformation, GetArrivalDeparture, GetReferences, GetSignatures
		/// <summary>
		/// Refresh data needed for route summary window.
		/// </summary>
		private void RefreshData()
		{
			// The References button label comes from the controller's configuration, so it is
			// reset on each refresh.
			References.Text		= m_controller.ARMConfig.ReferencesLabel;
			sideBarARM.Refresh();

			// Only the visible panel is redrawn; ShowItem refreshes a hidden panel at the moment
			// it is shown.
			if(ucRouteSummary.Visible)
			{
				ucRouteSummary.RefreshControls();
			}

			if(ucRequirements.Visible)
			{
				ucRequirements.RefreshControls();
			}
	
			if(ucVariances.Visible)	
			{		
				ucVariances.RefreshControls();
			}

			if(ucUnitLoads.Visible)	
			{		
				ucUnitLoads.RefreshControls();
			}

			// Any refresh enables the workflow buttons, so it should only run once a document is
			// loaded.
			EnableDisableSideBar(true);
		}

		/// <summary>
		/// Refreshes all four panels whether visible or not, so none keeps data from a previously
		/// loaded stop.
		/// </summary>
		private void RefreshDataAll()
		{
			References.Text		= m_controller.ARMConfig.ReferencesLabel;
			sideBarARM.Refresh();

			ucRouteSummary.RefreshControls();
			ucRequirements.RefreshControls();
			ucVariances.RefreshControls();
			ucUnitLoads.RefreshControls();
		
			EnableDisableSideBar(true);
		}

		/// <summary>
		/// Shows a stop tag scan dialog, looks the tag up, and asks the user to confirm the stop.
		/// It then loads a local working copy or downloads the document, and shows the route
		/// summary.
		/// </summary>
		private void ScanStopTag()
		{
			ScanStopTag scanStopTag = new ScanStopTag();
			if(scanStopTag.ShowDialog() == DialogResult.OK)
			{
				scanStopTag.Dispose();

				// A null summary means no stop was found for the tag; the method then calls itself
				// to reopen the scan dialog.
				ArmStopSummary armStopSummary = m_controller.GetARMStopSummary(scanStopTag.StopTagId);

				if(armStopSummary != null)
				{
					log.Info("Scanned Stop Tag: " + armStopSummary.STOP_DETAIL_INSTANCE_ID);

					StopConfirm stopConfirm	= new StopConfirm();
					stopConfirm.ARMStopSummary = armStopSummary;

					if(stopConfirm.ShowDialog() == DialogResult.OK)
					{
						// A stop that fails the controller's status check ends the flow with
						// nothing loaded.
						if(!m_controller.ValidateStopStatus(armStopSummary))
						{
							stopConfirm.Dispose();
							return;
						}

						// A local working copy exists: Yes loads it from disk, any other answer
						// downloads the stop again.
						if(m_controller.WorkingStopExists(scanStopTag.StopTagId))
						{
							DialogResult dialogResult = CommonMessageBoxQuestion.Show("The stop you scanned is currently being worked locally.\r\n\r\n" +
								"Would you like to load the existing version?", "Stop Already Exists");

							// Use the existing version
							if(dialogResult == DialogResult.Yes)
							{
								log.Info("Opened Existing Stop: " + armStopSummary.STOP_DETAIL_INSTANCE_ID);
								m_controller.LoadExistingTripByStopId(armStopSummary.STOP_DETAIL_INSTANCE_ID);
							}
								// Download from the server
							else
							{
								log.Info("Downloaded Stop: " + armStopSummary.STOP_DETAIL_INSTANCE_ID);
								m_controller.GetARMDoc(armStopSummary.STOP_DETAIL_INSTANCE_ID);
							}
						}
						else
						{
							log.Info("Downloaded Stop: " + armStopSummary.STOP_DETAIL_INSTANCE_ID);
							m_controller.GetARMDoc(armStopSummary.STOP_DETAIL_INSTANCE_ID);
						}

						// Check for trip object!
						if(m_controller.ARMDoc != null)
						{
							HideAllUserControls();
							RefreshDataAll();
							ucRouteSummary.Show();
						}
						else
						{
							log.Error("Error Loading Stop: " + armStopSummary.STOP_DETAIL_INSTANCE_ID);
							CommonMessageBox.Show("Unable to load the trip information!", "Unable to Load Trip");
						}
					}
					else
					{
						// Declining the confirmation reopens the scan dialog. Each retry is a
						// nested call, and cancelling the scan dialog ends the chain.
						ScanStopTag();
					}

					stopConfirm.Dispose();
				}
				else
				{	
					ScanStopTag();
				}
			}	
	
			scanStopTag.Dispose();
		}

		/// <summary>
		/// Reads ARMDoc without a null check; it is only reached when the Driver button is enabled,
		/// which follows a load. Cancel leaves the trip unchanged.
		/// </summary>
		private void UpdateDriverInformation()
		{
			using(DriverInfo driverInfo = new DriverInfo())
			{
				DriverInfo.DriverInfoData driverInfoData = new DriverInfo.DriverInfoData();

				driverInfo.ARMController = m_controller;

				// Driver name, trailer number and power unit number are copied into the dialog and
				// written back in the same fields on OK.
				driverInfoData.DriverName			= m_controller.ARMDoc.RouteManager.GetTrip().ROUTE_MGR1_NAME;
				driverInfoData.TrailerNumber		= m_controller.ARMDoc.RouteManager.GetTrip().CONVEYANCE_ID_NUMBER;
				driverInfoData.PowerUnitNumber		= m_controller.ARMDoc.RouteManager.GetTrip().POWER_UNIT_NUMBER;

				driverInfo.SetData(driverInfoData);
				if(driverInfo.ShowDialog() == DialogResult.OK)
				{
					driverInfoData = driverInfo.GetData();

					m_controller.ARMDoc.RouteManager.GetTrip().ROUTE_MGR1_NAME			= driverInfoData.DriverName;
					m_controller.ARMDoc.RouteManager.GetTrip().CONVEYANCE_ID_NUMBER		= driverInfoData.TrailerNumber;
					m_controller.ARMDoc.RouteManager.GetTrip().POWER_UNIT_NUMBER		= driverInfoData.PowerUnitNumber;

					// Saved before the refresh so the panels read what is on disk.
					m_controller.SaveARMData();
					RefreshData();
				}
			}
		}

		/// <summary>
		/// adType selects whether the scheduled and actual arrival columns or the departure columns
		/// are edited for the controller's current StopInstanceId.
		/// </summary>
		private void GetArrivalDeparture(ArrivalDeparture.ArrivalDepartureType adType)
		{
			using(ArrivalDeparture arrivalDeparture = new ArrivalDeparture())
			{
				ArrivalDeparture.ArrivalDepartureData arrivalDepartureData = new ArrivalDeparture.ArrivalDepartureData();

				arrivalDeparture.ARMController = m_controller;
				arrivalDepartureData.adType = adType;

				// Previous State
				if(adType == ArrivalDeparture.ArrivalDepartureType.Arrival )
				{
					arrivalDepartureData.ScheduledDateTime = m_controller.ARMDoc.RouteManager.GetStop(m_controller.StopInstanceId).SCHED_ARRV_DATETIME;
					// The actual time is passed only when the stop already has one; otherwise the
					// dialog gets the data object's default.
					if(!m_controller.ARMDoc.RouteManager.GetStop(m_controller.StopInstanceId).ACTUAL_ARRV_DATETIMEIsNull())
					{
						arrivalDepartureData.ActualDateTime = m_controller.ARMDoc.RouteManager.GetStop(m_controller.StopInstanceId).ACTUAL_ARRV_DATETIME;
					}
				}
				else
				{
					arrivalDepartureData.ScheduledDateTime = m_controller.ARMDoc.RouteManager.GetStop(m_controller.StopInstanceId).SCHED_DEPART_DATETIME;
					if(!m_controller.ARMDoc.RouteManager.GetStop(m_controller.StopInstanceId).ACTUAL_DEPART_DATETIMEIsNull())
					{
						arrivalDepartureData.ActualDateTime = m_controller.ARMDoc.RouteManager.GetStop(m_controller.StopInstanceId).ACTUAL_DEPART_DATETIME;
					}
				}

				arrivalDeparture.SetData(arrivalDepartureData);
				if(arrivalDeparture.ShowDialog() == DialogResult.OK)
				{
					arrivalDepartureData = arrivalDeparture.GetData();

					if(adType == ArrivalDeparture.ArrivalDepartureType.Arrival )
					{
						m_controller.ARMDoc.RouteManager.GetStop(m_controller.StopInstanceId).ACTUAL_ARRV_DATETIME = arrivalDepartureData.ActualDateTime;
					}
					else
					{
						m_controller.ARMDoc.RouteManager.GetStop(m_controller.StopInstanceId).ACTUAL_DEPART_DATETIME = arrivalDepartureData.ActualDateTime;
					}

					m_controller.SaveARMData();

					// Only an arrival is reported to the server through ArriveStop, and only when
					// the configuration asks for it; this method does not send a departure.
					if(adType == ArrivalDeparture.ArrivalDepartureType.Arrival && m_controller.ARMConfig.SendArrivalUpdate)
					{
						m_controller.ArriveStop(m_controller.StopInstanceId, arrivalDepartureData.ActualDateTime);
					}

					RefreshData();
				}
			}
		}

		private void GetReferences()
		{
			using(References references = new References())
			{
				references.ARMController = m_controller;

				references.ShowDialog();

				// Refreshes whatever the dialog result, so changes made in the dialog show even on
				// cancel.
				RefreshData();
			}
		}

		private void GetSignatures()
		{
			using(Signatures signatures = new Signatures())
			{
				signatures.ARMController = m_controller;

				// Loads the current document into the dialog before it is shown.
				signatures.RefreshControls();

				if(signatures.ShowDialog() == DialogResult.OK)
				{
					RefreshData();
				}
			}
		}

		private void GetETA()
		{
			using(ETA eta = new ETA())
			{
				eta.ARMController = m_controller;

				if(eta.ShowDialog() == DialogResult.OK)
				{
					RefreshData();
				}
			}
		}

		/// <summary>
		/// Saving comes first, so edits are kept on disk even when validation stops the send.
		/// </summary>
		private void SaveValidateSend()
		{
			// Save
			m_controller.SaveARMData();

			// Validate
			ArmDataValidator validator = m_controller.ARMDoc.Validator;
			validator.Validate();
			// Any validation error shows the summary and skips SendARMData.
			if(validator.Errors.Length > 0)
			{
				ValidationErrorSummary.Show(validator.Errors);
				return;
			}

			// Send
			m_controller.SendARMData();
		}
		#endregion

		#region OpenExisting, ShowAbout
		private void OpenExisting()
		{
			// Create the open file diaglog
			OpenFileDialog openDialog = new OpenFileDialog();

			// Setup the dialog
			openDialog.InitialDirectory = ConfigurationSettings.AppSettings["WORKING_DIRECTORY"];
			// Only .xml files are offered from the configured working directory.
			openDialog.Filter = "xml files (*.xml)|*.xml";
			openDialog.FilterIndex = 1;
			openDialog.RestoreDirectory = true;
			openDialog.Multiselect = false;			

			if(openDialog.ShowDialog() == DialogResult.OK)
			{
				// Load the trip
				m_controller.LoadExistingTrip(openDialog.FileName);

				// check to make sure there is only one stop
				ArmStop[]	stops = m_controller.ARMDoc.RouteManager.GetStops();

				// Exactly one stop is needed to pick the stop id. Any other count, zero included,
				// takes the else branch and unloads the document.
				if(stops.Length == 1)
				{
					// Set the stop
					m_controller.StopInstanceId = stops[0].STOP_DETAIL_INSTANCE_ID;

					// Init the configuration
					m_controller.SetupStopConfiguration();

					// Show the summary
					HideAllUserControls();
					// StopInstanceId and the stop configuration are set first, because refreshes
					// and later dialogs address the stop by that id.
					RefreshDataAll();
					sideBarPanelRouteInfo.Expanded = true;
					ucRouteSummary.Show();
				}
				else
				{
					// show the user an error
					string tag = "";
					// Builds the list of stop ids, one per line, for the message.
					foreach(ArmStop stop in stops)
					{
						tag += stop.STOP_DETAIL_INSTANCE_ID + "\r\n";
					}

					// show the user an error
					CommonMessageBox.Show("There is more than one stop for this trip:\r\n" + tag + "\r\n" +
						"You must scan or enter that tag to continue!", "Multiple Stops");

					// No stop is loaded now: the screen returns to the no-record state, as after Finished.
					m_controller.ARMDoc = null;
					HideAllUserControls();
					EnableDisableSideBar(false);
				}
			}
		}

		private void ShowAbout()
		{
			// Display the about dialog
			using(About about = new About())
			{
				// Show the dialog
				about.ShowDialog();
			}
		}
		#endregion

		#region event handlers
		/// <summary>
		/// Blocks navigation while the Requirements panel holds a unit load with scanned items,
		/// Exit included. An empty load is dropped quietly and the click goes ahead.
		/// </summary>
		private void sideBarARM_ItemClick(object sender, EventArgs e)
		{
			// Make sure the item clicked was an item
			DevComponents.DotNetBar.BaseItem item = sender as BaseItem;

			// Check for unit load object with stuff in it
			if(ucRequirements.Visible && ucRequirements.m_CurrentLoad != null)
			{
				// Check for items
				if(ucRequirements.m_CurrentLoad.Items.Length == 0)
				{
					ucRequirements.m_CurrentLoad = null;
				}
				else
				{
					// Show the user
					CommonMessageBox.Show("You have scans that have not been saved!\r\nYou must either complete the unitload (UL Done) or clear the scans (Clr UL) before proceeding!", "Unit Load not Complete");
				
					// Return to requirements
					return;
				}
			}

			// Check the item
			if(item == null)
			{
				return;
			}

			// Dispatch is by the clicked item's Name; see the button fields.
			ShowItem(item.Name);
		}

		/// <summary>
		/// Public entry for both clicks and command scans; a name with no case does nothing.
		/// </summary>
		public void ShowItem(string name)
		{
			// Switch
			switch(name)
			{
				#region Route Info Section
				
				case "ScanTag":	
					ScanStopTag();
					break;

				case "Driver":	
					UpdateDriverInformation();
					break;

				case "Arrival":	
					GetArrivalDeparture(ArrivalDeparture.ArrivalDepartureType.Arrival);
					break;

				case "References":	
					GetReferences();
					break;

				// Clicking the panel already shown does nothing; a panel is refreshed only when it
				// becomes visible.
				case "Requirements":
					if(!ucRequirements.Visible)
					{
						HideAllUserControls();
						ucRequirements.RefreshControls();
						ucRequirements.Show();
					}
					break;

				case "Variances":
					if(!ucVariances.Visible)
					{
						HideAllUserControls();
						ucVariances.RefreshControls();
						ucVariances.Show();
					}	
					break;

				case "UnitLoads":
					if(!ucUnitLoads.Visible)
					{
						HideAllUserControls();
						ucUnitLoads.RefreshControls();
						ucUnitLoads.Show();
					}	
					break;

				case "Signatures":	
					GetSignatures();
					break;
			
				case "Departure":	
					GetArrivalDeparture(ArrivalDeparture.ArrivalDepartureType.Departure);
					break;

				case "Summary":
						
					if(!ucRouteSummary.Visible)
					{
						HideAllUserControls();
						ucRouteSummary.RefreshControls();
						ucRouteSummary.Show();
					}
					break;

				case "ETA":	
					GetETA();
					break;

				case "Finished":	
					// Save the data
					SaveValidateSend();
					// Returns to the no-record state only when ARMDoc is null after
					// SaveValidateSend; after validation errors the stop stays loaded.
					if(m_controller.ARMDoc == null)
					{
						HideAllUserControls();
						EnableDisableSideBar(false);
					}
					break;

				case "Exit":	
					if(CommonMessageBoxQuestion.Show("Are you sure you want to exit?", "Exit") == DialogResult.Yes)
					{
						// Saves before quitting, so the local working copy can be reopened later.
						m_controller.SaveARMData();
						Application.Exit();
					}
					break;

				case "Open":	
					OpenExisting();
					break;

				case "GetIP":
					CommonMessageBox.Show("Current IP Address: " + m_utilities.GetMachineIPAddress(), "Current IP Address");
					break;

				case "About":
					ShowAbout();
					break;
				#endregion
			}
		}

		/// <summary>
		/// Set button states.
		/// </summary>
		private void EnableDisableSideBar(bool bEnable)
		{
			// ScanTag, Exit, Open, GetIP and About are left out, so they stay usable with no stop
			// loaded.
			Driver.Enabled				= bEnable;
			Arrival.Enabled				= bEnable;
			References.Enabled			= bEnable;

			Requirements.Enabled		= bEnable;
			Variances.Enabled			= bEnable;
			UnitLoads.Enabled			= bEnable;
			Signatures.Enabled			= bEnable;

			Departure.Enabled			= bEnable;
			Summary.Enabled				= bEnable;
			ETA.Enabled					= bEnable;
			Finished.Enabled			= bEnable;
		}

		/// <summary>
		/// Hide all active user controls.
		/// </summary>
		private void HideAllUserControls()
		{
			// Hides all four stacked panels; callers show exactly one afterwards, or none when
			// nothing is loaded.
			ucRouteSummary.Hide();
			ucRequirements.Hide();
			ucVariances.Hide();
			ucUnitLoads.Hide();
		}

		/// <summary>
		/// Redraws the form if asked, then runs the named button through ShowItem as a click would.
		/// </summary>
		private void OnUpdateComplete(object sender, UpdateCompleteArgs e)
		{
			// Need to refresh
			if(e.Refresh)
			{
				// Redisplay the form
				this.Refresh();
			}

			// Need to click a button
			ShowItem(e.Button);
		}
		/// <summary>
		/// Routes a scan by its type, matched against three configured preambles, and uses the
		/// first match. Part and destination scans go to Requirements only while it is visible and
		/// are dropped otherwise. A part has its dashes removed, so "12-34-5" becomes "12345". A
		/// destination is matched on the first two characters of the raw barcode and passes on the
		/// trimmed rest.
		/// </summary>
		public void OnScanComplete(object sender, ScanEventArgs e)
		{
			// Button command
			if(e.BarCodeType == ConfigurationSettings.AppSettings["CMD_PREAMBLE"])
			{
				// A command barcode carries a side bar item name such as "Finished". It goes
				// straight to ShowItem, so it skips the unsaved unit load check that a side bar
				// click runs. Like a click, it does nothing while its button is disabled.
				foreach(SideBarPanelItem panel in sideBarARM.Panels)
					foreach(BaseItem item in panel.SubItems)
						if(item.Name == e.BarCodeData && !item.Enabled)
							return;
				ShowItem(e.BarCodeData);
			}
				// Check for SPLC Part
			else if(e.BarCodeType == ConfigurationSettings.AppSettings["PART_PREAMBLE"])
			{
				// Check if requirements is visible
				if(ucRequirements.Visible)
				{
					// Send any non-labels
					ucRequirements.PartScanned(e.BarCodeData.Replace("-", ""));
				}
			}
			else if(e.BarCode.Substring(0, 2) == ConfigurationSettings.AppSettings["DESTINATION_PREAMBLE"])
			{
				// Check if requirements is visible
				if(ucRequirements.Visible)
				{
					// Send any non-labels
					ucRequirements.DestinationScanned(e.BarCode.Substring(2).Trim());
				}
			}

		}

		/// <summary>
		/// KeyPreview is on, so the form sees each keystroke before the focused child control and
		/// the scanner gets the whole barcode.
		/// </summary>
		private void KeyPressed(object sender, KeyPressEventArgs e)
		{
			m_scanner.ProcessScan(e);
		}

		private void ARM_Load(object sender, EventArgs e)
		{
			// Recomputes the side bar layout once the form has loaded.
			sideBarARM.RecalcLayout();
		}
		#endregion
	}
}

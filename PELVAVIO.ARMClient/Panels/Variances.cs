/*
 * A panel that lists the current stop's requirements whose actual part quantity differs from the
 * required quantity, and lets the user confirm them. UpdateControls rebuilds the list from the
 * controller's OrderManager. It shows either unconfirmed rows (STATUS other than 1) or, when Show
 * Confirmed is checked, confirmed rows (STATUS 1). The Confirm toolbar button runs
 * ConfirmVariance, which finds the selected row's requirement by order id and part number, sets
 * its STATUS to 1 and rebuilds the list; toggling the check box also rebuilds it. The
 * constructor's column order must match the order in which UpdateControls adds cell values,
 * because ConfirmVariance reads cells by index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using log4net;
using PELVAVIO.Common.UI.WinForms;
using PELVAVIO.ARMClient.ARMDataObjects;
using PELVAVIO.ARMClient.ProxyObjects;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.Panels
{
	public class Variances : PELVAVIO.ARMClient.Panels.BaseARMUserControl
	{
		private PELVAVIO.Common.UI.WinForms.SortableListView listView_Variances;
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.CheckBox cb_ShowConfirmed;
        private System.Windows.Forms.ToolBar tb_Variances;
        private System.Windows.Forms.ToolBarButton tbtn_Confirm;
        private System.Windows.Forms.ImageList il_Variances;
        private System.Windows.Forms.Label lbl_Count;
        private System.Windows.Forms.Label lbl_CountCaption;
        /// <summary>
        /// Requirements of the current stop, fetched again on each UpdateControls call.
        /// </summary>
        private ArmRequirement[] m_Requirements = null;

		public Variances()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Header order here matches the order UpdateControls adds cell values; ConfirmVariance
            // reads cell 1 for the part number and cell 10 for the order id.
            listView_Variances.Columns.Add(new TypedColumnHeader(typeof(DateTime), "Req. Date", 90, HorizontalAlignment.Right));
			listView_Variances.Columns.Add(new TypedColumnHeader("Part No.", 90, HorizontalAlignment.Left));
            listView_Variances.Columns.Add(new TypedColumnHeader(typeof(int), "Req. Qty.", 75, HorizontalAlignment.Center ));
            listView_Variances.Columns.Add(new TypedColumnHeader(typeof(int), "Act. Qty.", 75, HorizontalAlignment.Center ));
            listView_Variances.Columns.Add(new TypedColumnHeader(typeof(int), "Variance", 80, HorizontalAlignment.Center ));
			listView_Variances.Columns.Add(new TypedColumnHeader("Return", 75, HorizontalAlignment.Right));
            listView_Variances.Columns.Add(new TypedColumnHeader("Exp. Cont.", 90, HorizontalAlignment.Right ));
            listView_Variances.Columns.Add(new TypedColumnHeader(typeof(int), "Exp. Cont. Qty.", 100, HorizontalAlignment.Center ));
            // These two headers start blank and get titles only when BusinessUnitId is 82, in
            // UpdateControls.
            listView_Variances.Columns.Add(new TypedColumnHeader("", 90, HorizontalAlignment.Left ));
            listView_Variances.Columns.Add(new TypedColumnHeader("", 90, HorizontalAlignment.Left ));
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// components owns the ImageList that InitializeComponent creates with it.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PELVAVIO.ARMClient.Panels.Variances));
            this.listView_Variances = new PELVAVIO.Common.UI.WinForms.SortableListView();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.cb_ShowConfirmed = new System.Windows.Forms.CheckBox();
            this.tb_Variances = new System.Windows.Forms.ToolBar();
            this.tbtn_Confirm = new System.Windows.Forms.ToolBarButton();
            this.il_Variances = new System.Windows.Forms.ImageList(this.components);
            this.lbl_Count = new System.Windows.Forms.Label();
            this.lbl_CountCaption = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listView_Variances
            // 
            this.listView_Variances.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_Variances.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(253)));
            this.listView_Variances.CurrentSortColumn = 0;
            this.listView_Variances.CurrentSortOrder = PELVAVIO.Common.UI.WinForms.SortOrder.None;
            this.listView_Variances.ExportFormatFlags = PELVAVIO.Common.UI.WinForms.ExportFormatFlags.None;
            this.listView_Variances.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.listView_Variances.FullRowSelect = true;
            this.listView_Variances.GridLines = true;
            this.listView_Variances.HideSelection = false;
            this.listView_Variances.Location = new System.Drawing.Point(20, 56);
            this.listView_Variances.MultiSelect = false;
            this.listView_Variances.Name = "listView_Variances";
            this.listView_Variances.Size = new System.Drawing.Size(872, 612);
            this.listView_Variances.TabIndex = 51;
            this.listView_Variances.View = System.Windows.Forms.View.Details;
            // 
            // lbl_Title
            // 
            this.lbl_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbl_Title.Location = new System.Drawing.Point(18, 32);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(98, 23);
            this.lbl_Title.TabIndex = 37;
            this.lbl_Title.Text = "Variances:";
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_ShowConfirmed
            // 
            this.cb_ShowConfirmed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_ShowConfirmed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cb_ShowConfirmed.Location = new System.Drawing.Point(776, 676);
            this.cb_ShowConfirmed.Name = "cb_ShowConfirmed";
            this.cb_ShowConfirmed.Size = new System.Drawing.Size(132, 24);
            this.cb_ShowConfirmed.TabIndex = 45;
            this.cb_ShowConfirmed.Text = "Show Confirmed";
            this.cb_ShowConfirmed.CheckedChanged += new System.EventHandler(this.cb_ShowConfirmed_CheckedChanged);
            // 
            // tb_Variances
            // 
            this.tb_Variances.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Variances.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tb_Variances.AutoSize = false;
            this.tb_Variances.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbtn_Confirm});
            this.tb_Variances.ButtonSize = new System.Drawing.Size(60, 40);
            this.tb_Variances.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tb_Variances.Divider = false;
            this.tb_Variances.Dock = System.Windows.Forms.DockStyle.None;
            this.tb_Variances.DropDownArrows = true;
            this.tb_Variances.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tb_Variances.ImageList = this.il_Variances;
            this.tb_Variances.Location = new System.Drawing.Point(852, 4);
            this.tb_Variances.Name = "tb_Variances";
            this.tb_Variances.ShowToolTips = true;
            this.tb_Variances.Size = new System.Drawing.Size(52, 40);
            this.tb_Variances.TabIndex = 48;
            this.tb_Variances.Wrappable = false;
            this.tb_Variances.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_Variances_ButtonClick);
            // 
            // tbtn_Confirm
            // 
            this.tbtn_Confirm.ImageIndex = 0;
            this.tbtn_Confirm.Pushed = true;
            this.tbtn_Confirm.Tag = "Confirm";
            this.tbtn_Confirm.Text = " Confirm ";
            // 
            // il_Variances
            // 
            this.il_Variances.ImageSize = new System.Drawing.Size(16, 16);
            this.il_Variances.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Variances.ImageStream")));
            this.il_Variances.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lbl_Count
            // 
            this.lbl_Count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Count.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_Count.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Count.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbl_Count.Location = new System.Drawing.Point(72, 676);
            this.lbl_Count.Name = "lbl_Count";
            this.lbl_Count.Size = new System.Drawing.Size(72, 24);
            this.lbl_Count.TabIndex = 50;
            this.lbl_Count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_CountCaption
            // 
            this.lbl_CountCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_CountCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbl_CountCaption.Location = new System.Drawing.Point(20, 676);
            this.lbl_CountCaption.Name = "lbl_CountCaption";
            this.lbl_CountCaption.Size = new System.Drawing.Size(48, 23);
            this.lbl_CountCaption.TabIndex = 49;
            this.lbl_CountCaption.Text = "Count:";
            this.lbl_CountCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Variances
            // 
            this.Controls.Add(this.listView_Variances);
            this.Controls.Add(this.lbl_Count);
            this.Controls.Add(this.lbl_CountCaption);
            this.Controls.Add(this.tb_Variances);
            this.Controls.Add(this.cb_ShowConfirmed);
            this.Controls.Add(this.lbl_Title);
            this.Name = "Variances";
            this.Size = new System.Drawing.Size(910, 710);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Clears and rebuilds the whole list on every call, so it can follow any change; it relies
        /// on m_ARMController from the base class being set.
        /// </summary>
        protected override void UpdateControls()
        {
            listView_Variances.Items.Clear();

            // When BusinessUnitId is 82, headers 8 and 9 get reference titles; below,
            // REFERENCE_NUMBER2 fills column 8 and REFERENCE_NUMBER fills column 9.
            if ( this.m_ARMController.ARMConfig.BusinessUnitId == 82 ) {
                this.listView_Variances.Columns[8].Text = "PO No.";
                this.listView_Variances.Columns[9].Text = "Rel. No.";
            }

            m_Requirements = this.m_ARMController.ARMDoc.OrderManager.GetRequirementsForStop(m_ARMController.StopInstanceId);

            foreach(ArmRequirement armRequirement in m_Requirements)
            {
                // Null container quantities are set to 0 on the requirement object itself, for
                // every requirement of the stop, before any filtering.
                if ( armRequirement.ACTUAL_CONTAINER_QTYIsNull() )
                {
                    armRequirement.ACTUAL_CONTAINER_QTY = 0;
                }
                // Unconfirmed view: quantity mismatch and STATUS not 1. For example, required 10,
                // actual 8 and STATUS 0 give a row while Show Confirmed is off; requirements with
                // equal quantities appear in neither view.
                if ( armRequirement.REQ_PART_QTY != armRequirement.ACTUAL_PART_QTY && armRequirement.STATUS != 1 && cb_ShowConfirmed.Checked == false)
                {
                    ListViewItem item = new ListViewItem(armRequirement.REQUIREMENT_DATETIME.ToShortDateString());
                    item.SubItems.Add(armRequirement.PART_NUMBER);
                    item.SubItems.Add(armRequirement.REQ_PART_QTY.ToString());
                    item.SubItems.Add(armRequirement.ACTUAL_PART_QTY.ToString());
                    // Variance is actual minus required, so 8 against 10 shows -2: a shortage is
                    // negative and an excess is positive.
                    item.SubItems.Add((armRequirement.ACTUAL_PART_QTY - armRequirement.REQ_PART_QTY).ToString());
                    item.SubItems.Add(armRequirement.RETURNABLE.ToString());
                    item.SubItems.Add(armRequirement.CONTAINER_ID_NUMBER);
                    item.SubItems.Add(armRequirement.PRMPKS_REQUIRED.ToString());

                    if ( this.m_ARMController.ARMConfig.BusinessUnitId == 82 ) {

                        // Null references become empty cells, so the values after them stay under
                        // their own headers.
                        if ( armRequirement.REFERENCE_NUMBER2IsNull() )
                            item.SubItems.Add("");
                        else
                            item.SubItems.Add(armRequirement.REFERENCE_NUMBER2.ToString());

                        if ( armRequirement.REFERENCE_NUMBERIsNull() )
                            item.SubItems.Add("");
                        else
                            item.SubItems.Add(armRequirement.REFERENCE_NUMBER.ToString());
                    }
                    else 
                    {
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                    }

                    // ORDER_ID is the eleventh value, at index 10, past the ten headers added in
                    // the constructor; ConfirmVariance parses it from there.
                    item.SubItems.Add(armRequirement.ORDER_ID.ToString());

                    listView_Variances.Items.Add(item);
                }
                else if ( armRequirement.REQ_PART_QTY != armRequirement.ACTUAL_PART_QTY && armRequirement.STATUS == 1 && cb_ShowConfirmed.Checked)
                {
                    // Confirmed view: same row layout as above, for mismatched requirements whose
                    // STATUS is 1.
                    ListViewItem item = new ListViewItem(armRequirement.REQUIREMENT_DATETIME.ToShortDateString());
                    item.SubItems.Add(armRequirement.PART_NUMBER);
                    item.SubItems.Add(armRequirement.REQ_PART_QTY.ToString());
                    item.SubItems.Add(armRequirement.ACTUAL_PART_QTY.ToString());
                    item.SubItems.Add((armRequirement.ACTUAL_PART_QTY - armRequirement.REQ_PART_QTY).ToString());
                    item.SubItems.Add(armRequirement.RETURNABLE.ToString());
                    item.SubItems.Add(armRequirement.CONTAINER_ID_NUMBER);
                    item.SubItems.Add(armRequirement.PRMPKS_REQUIRED.ToString());

                    // Null references, and all references outside business unit 82, become empty
                    // cells, as in the unconfirmed view, so each row keeps eleven values.
                    if ( armRequirement.REFERENCE_NUMBER2IsNull() || this.m_ARMController.ARMConfig.BusinessUnitId != 82 )
                        item.SubItems.Add("");
                    else
                        item.SubItems.Add(armRequirement.REFERENCE_NUMBER2.ToString());

                    if ( armRequirement.REFERENCE_NUMBERIsNull() || this.m_ARMController.ARMConfig.BusinessUnitId != 82 )
                        item.SubItems.Add("");
                    else
                        item.SubItems.Add(armRequirement.REFERENCE_NUMBER.ToString());

                    item.SubItems.Add(armRequirement.ORDER_ID.ToString());

                    listView_Variances.Items.Add(item);
                }
            }

            lbl_Count.Text = listView_Variances.Items.Count.ToString();
            // Selecting the first row lets Confirm act without the user picking a row; with
            // MultiSelect off, at most one row is selected.
            if ( listView_Variances.Items.Count > 0 )
                listView_Variances.Items[0].Selected = true;
        }

        /// <summary>
        /// Marks the selected row's requirement as confirmed. It does nothing when no row is
        /// selected, the part number is empty or the order id is 0.
        /// </summary>
        private void ConfirmVariance()
        {
            if ( listView_Variances.SelectedItems.Count == 0 )
                return;

            string partNo = listView_Variances.SelectedItems[0].SubItems[1].Text;
            // Parses the order id that UpdateControls wrote as the row's eleventh value.
            int orderId = int.Parse(listView_Variances.SelectedItems[0].SubItems[10].Text);

            if ( partNo == "" || orderId == 0 )
                return;

            // If the lookup returns null, STATUS is left alone, but the list is still rebuilt
            // below.
            ArmRequirement armRequirement = this.m_ARMController.ARMDoc.OrderManager.GetRequirement(orderId, partNo);

            if ( armRequirement != null )
            {
                armRequirement.STATUS = 1;
            }

            // Rebuilding applies the filter again; rows with STATUS 1 are listed only while Show
            // Confirmed is checked.
            UpdateControls();
        }

        private void cb_ShowConfirmed_CheckedChanged(object sender, System.EventArgs e)
        {
            // Either check box state simply rebuilds the list under the other filter.
            UpdateControls();
        }

        private void tb_Variances_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Buttons are told apart by their Tag string; InitializeComponent sets tbtn_Confirm's
            // Tag to Confirm, and any other tag does nothing.
            switch(e.Button.Tag.ToString())
            {
                case "Confirm":
                    ConfirmVariance();
                    break;
            }
        }
    }
}

/*
 * Shows the unit loads of the current stop in a tree and the lines of the selected load in a
 * detail list, and lets the user delete the selected load. UpdateControls rebuilds the tree from
 * the controller's document, with one header node per order leg that has a stop reference.
 * Selecting a node stores it in m_SelectedNode and refills the list through ChangeSelected. The
 * toolbar's Delete button runs ProcessDelete, which confirms, deletes, saves, clears the selection
 * and rebuilds the tree.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PELVAVIO.ARM;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.ARMClient.Utils;
using PELVAVIO.Common.UI.WinForms;
using CommonMessageBox = PELVAVIO.Common.UI.WinForms.CommonMessageBox;
using CommonMessageBoxQuestion = PELVAVIO.Common.UI.WinForms.CommonMessageBoxQuestion;
using TypedColumnHeader = PELVAVIO.Common.UI.WinForms.TypedColumnHeader;

namespace PELVAVIO.ARMClient.Panels
{
    /// <summary>
    /// Summary description for UnitLoads.
    /// </summary>
    public class UnitLoads : BaseARMUserControl
    {
        private System.ComponentModel.IContainer components;
        private ToolBar tb_UnitLoads;
        private ToolBarButton tbtn_Delete;
        private System.Windows.Forms.ImageList il_UnitLoads;
        /// <summary>
        /// The tree node last reported by AfterSelect. UpdateControls selects a node automatically
        /// only while this is null, and ProcessDelete reads it to find the load to delete.
        /// </summary>
        private TreeNode m_SelectedNode = null;
        private TreeView tree_UnitLoads;
        private Label lbl_Title;
        private ArrayList m_UnitLoads = new ArrayList();
        private Utilities m_Utilities = new Utilities();
        private Label lbl_Details;
        private PELVAVIO.Common.UI.WinForms.SortableListView listView_UnitLoad;


        //* ------------------------------------------------------------
        //*		Define a delegate that will send the event back to the
        //*		parent.
        //* ------------------------------------------------------------
        public delegate void UpdateEventHandler(object sender,
            UpdateCompleteArgs e);
        /// <summary>
        /// Raised through OnUpdateComplete, which passes this panel as sender along with an
        /// UpdateCompleteArgs.
        /// </summary>
        public event UpdateEventHandler UpdateComplete;


        /// <summary>
        /// The column order here must match the order in which ChangeSelected adds subitems: part,
        /// quantity, serial, container type, then container quantity.
        /// </summary>
        public UnitLoads()
        {
            InitializeComponent();

            listView_UnitLoad.Columns.Add(new TypedColumnHeader(
				"Part No.", 120, HorizontalAlignment.Left));

            listView_UnitLoad.Columns.Add(new TypedColumnHeader(
				typeof(int), "Quantity", 110, HorizontalAlignment.Right));
            
            listView_UnitLoad.Columns.Add(new TypedColumnHeader(
				"Serial No.", 110, HorizontalAlignment.Left));

            listView_UnitLoad.Columns.Add(new TypedColumnHeader(
				"Container Typ", 110, HorizontalAlignment.Center));

            listView_UnitLoad.Columns.Add(new TypedColumnHeader(
				typeof(int), "Container Qty", 110, HorizontalAlignment.Right));
            
            //for asthetics...
            tree_UnitLoads.ExpandAll();

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UnitLoads));
			this.tb_UnitLoads = new System.Windows.Forms.ToolBar();
			this.tbtn_Delete = new System.Windows.Forms.ToolBarButton();
			this.il_UnitLoads = new System.Windows.Forms.ImageList(this.components);
			this.tree_UnitLoads = new System.Windows.Forms.TreeView();
			this.lbl_Title = new System.Windows.Forms.Label();
			this.listView_UnitLoad = new PELVAVIO.Common.UI.WinForms.SortableListView();
			this.lbl_Details = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// tb_UnitLoads
			// 
			this.tb_UnitLoads.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.tb_UnitLoads.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tb_UnitLoads.AutoSize = false;
			this.tb_UnitLoads.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							 this.tbtn_Delete});
			this.tb_UnitLoads.ButtonSize = new System.Drawing.Size(60, 40);
			this.tb_UnitLoads.Cursor = System.Windows.Forms.Cursors.Hand;
			this.tb_UnitLoads.Divider = false;
			this.tb_UnitLoads.Dock = System.Windows.Forms.DockStyle.None;
			this.tb_UnitLoads.DropDownArrows = true;
			this.tb_UnitLoads.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tb_UnitLoads.ImageList = this.il_UnitLoads;
			this.tb_UnitLoads.Location = new System.Drawing.Point(844, 4);
			this.tb_UnitLoads.Name = "tb_UnitLoads";
			this.tb_UnitLoads.ShowToolTips = true;
			this.tb_UnitLoads.Size = new System.Drawing.Size(56, 40);
			this.tb_UnitLoads.TabIndex = 31;
			this.tb_UnitLoads.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_UnitLoads_ButtonClick);
			// 
			// tbtn_Delete
			// 
			this.tbtn_Delete.ImageIndex = 0;
			this.tbtn_Delete.Pushed = true;
			this.tbtn_Delete.Tag = "Delete";
			this.tbtn_Delete.Text = "Delete UL";
			// 
			// il_UnitLoads
			// 
			this.il_UnitLoads.ImageSize = new System.Drawing.Size(16, 16);
			this.il_UnitLoads.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_UnitLoads.ImageStream")));
			this.il_UnitLoads.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tree_UnitLoads
			// 
			this.tree_UnitLoads.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.tree_UnitLoads.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.tree_UnitLoads.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tree_UnitLoads.HideSelection = false;
			this.tree_UnitLoads.ImageIndex = -1;
			this.tree_UnitLoads.ItemHeight = 22;
			this.tree_UnitLoads.Location = new System.Drawing.Point(20, 56);
			this.tree_UnitLoads.Name = "tree_UnitLoads";
			this.tree_UnitLoads.SelectedImageIndex = -1;
			this.tree_UnitLoads.Size = new System.Drawing.Size(280, 632);
			this.tree_UnitLoads.TabIndex = 42;
			this.tree_UnitLoads.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_UnitLoads_AfterSelect);
			// 
			// lbl_Title
			// 
			this.lbl_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbl_Title.Location = new System.Drawing.Point(20, 32);
			this.lbl_Title.Name = "lbl_Title";
			this.lbl_Title.Size = new System.Drawing.Size(116, 23);
			this.lbl_Title.TabIndex = 43;
			this.lbl_Title.Text = "Unit Loads:";
			this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// listView_UnitLoad
			// 
			this.listView_UnitLoad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.listView_UnitLoad.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(253)));
			this.listView_UnitLoad.CurrentSortColumn = 0;
			this.listView_UnitLoad.CurrentSortOrder = PELVAVIO.Common.UI.WinForms.SortOrder.None;
			this.listView_UnitLoad.ExportFormatFlags = PELVAVIO.Common.UI.WinForms.ExportFormatFlags.None;
			this.listView_UnitLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listView_UnitLoad.FullRowSelect = true;
			this.listView_UnitLoad.GridLines = true;
			this.listView_UnitLoad.HideSelection = false;
			this.listView_UnitLoad.Location = new System.Drawing.Point(320, 56);
			this.listView_UnitLoad.MultiSelect = false;
			this.listView_UnitLoad.Name = "listView_UnitLoad";
			this.listView_UnitLoad.Size = new System.Drawing.Size(572, 632);
			this.listView_UnitLoad.TabIndex = 54;
			this.listView_UnitLoad.View = System.Windows.Forms.View.Details;
			// 
			// lbl_Details
			// 
			this.lbl_Details.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbl_Details.Location = new System.Drawing.Point(320, 32);
			this.lbl_Details.Name = "lbl_Details";
			this.lbl_Details.Size = new System.Drawing.Size(92, 23);
			this.lbl_Details.TabIndex = 55;
			this.lbl_Details.Text = "Details:";
			this.lbl_Details.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// UnitLoads
			// 
			this.Controls.Add(this.lbl_Details);
			this.Controls.Add(this.listView_UnitLoad);
			this.Controls.Add(this.lbl_Title);
			this.Controls.Add(this.tree_UnitLoads);
			this.Controls.Add(this.tb_UnitLoads);
			this.Name = "UnitLoads";
			this.Size = new System.Drawing.Size(910, 710);
			this.ResumeLayout(false);

		}
        #endregion

        /// <summary>
        /// Rebuilds the tree from scratch. For example, with reference label "PO", reference number
        /// 123 and destination alias "DOCK", the header reads "PO 123 - DOCK". Its children are
        /// numbered "Unit Load 1", "Unit Load 2" and so on, and the numbering restarts for each
        /// leg.
        /// </summary>
        protected override void UpdateControls()
        {
            // BeginUpdate and EndUpdate suppress repainting while every node is cleared and
            // re-added.
            tree_UnitLoads.BeginUpdate();
            tree_UnitLoads.Nodes.Clear();
            // The old detail rows belonged to nodes that are now gone, so they are cleared too.
            listView_UnitLoad.Items.Clear();

            string refLabel = m_ARMController.ARMConfig.ReferenceLabel;
            ArmUnitload[] uls = m_ARMController.ARMDoc.UnitloadManager.GetUnitloadsForStop(m_ARMController.StopInstanceId);
            ArmOrderLeg[] orderLegs = m_ARMController.ARMDoc.OrderManager.GetOrderLegs(m_ARMController.StopInstanceId);
            int idx;
            foreach(ArmOrderLeg leg in orderLegs)
            {
                // A leg with no stop reference gets no header node, so its unit loads do not
                // appear.
                ArmStopReference stopRef = m_ARMController.ARMDoc.StopReferenceManager.GetStopReferenceForOrderLeg(leg.ORDER_LEG_ID);
                if(stopRef == null)
                    continue;

                // A header node is added even when no unit load matches, so an empty leg still
                // shows.
                TreeNode base_node = new TreeNode(refLabel + " " + stopRef.REFERENCE_NUMBER + " - "
                    + leg.DEST_ALIAS);
                idx = 1;

                foreach(ArmUnitload ul in uls)
                {
                    // Loads are matched by reference number, so a load whose number matches two
                    // legs appears under both headers.
                    if(ul.STOP_REFERENCE.REFERENCE_NUMBER == stopRef.REFERENCE_NUMBER)
                    {
                        TreeNode node = new TreeNode("Unit Load " + idx.ToString());
                        node.Tag = ul;
                        base_node.Nodes.Add(node);
                        // Setting SelectedNode can raise AfterSelect, which stores the node. Once
                        // a node is stored, later matches leave the selection alone.
                        if(m_SelectedNode == null)
                            tree_UnitLoads.SelectedNode = node;
                        idx ++;
                    }
                }
                tree_UnitLoads.Nodes.Add(base_node);
            }
            tree_UnitLoads.ExpandAll();
            tree_UnitLoads.EndUpdate();
        }

        #region Event Handlers

        public void ChangeSelected()
        {
            listView_UnitLoad.Items.Clear();
            // Header nodes carry no Tag, so selecting one leaves the list empty.
            if(m_SelectedNode.Tag == null)
                return;

            ArmUnitload theArmUnitload = m_SelectedNode.Tag as ArmUnitload;
            
            ArmUnitloadDetail[] details = theArmUnitload.UNITLOAD_DETAILS;
            for(int i=0; i<details.Length; i++)
            {
                ListViewItem item;
                item = new ListViewItem(details[i].PART_NUMBER);
                item.SubItems.Add(details[i].QUANTITY.ToString());
                // The first detail reference fills the Serial No. column.
                item.SubItems.Add(details[i].UNITLOAD_DETAIL_REFERENCES[0].REFERENCE_NUMBER.ToString());
                // References 1 and 2 are read only when container information is required.
                // Otherwise blanks keep each row at five cells to match the columns.
                if(m_ARMController.ARMConfig.ContainerInfoRequired)
                {
                    item.SubItems.Add(details[i].UNITLOAD_DETAIL_REFERENCES[1].REFERENCE_NUMBER.ToString());
                    item.SubItems.Add(details[i].UNITLOAD_DETAIL_REFERENCES[2].REFERENCE_NUMBER.ToString());
                }
                else
                {
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                }
                listView_UnitLoad.Items.Add(item);
            }
        }

        /// <summary>
        /// Refuses both an empty selection and a header node, because neither holds an ArmUnitload.
        /// The load is deleted by its UNITLOAD_NUMBER only after the user answers Yes.
        /// </summary>
        public void ProcessDelete()
        {
            if(m_SelectedNode == null)
            {
                CommonMessageBox.Show("You must select a unit load to delete!", "No Unit Load Selected");
                return;
            }
            ArmUnitload theArmUnitload = m_SelectedNode.Tag as ArmUnitload;
            if(theArmUnitload==null)
            {
               CommonMessageBox.Show("You must select a unit load to delete!", "No Unit Load Selected");
               return;
            }
            DialogResult deleteUL = CommonMessageBoxQuestion.Show("Are you sure you want to delete this unit load?", "Delete Confirmation");
            if(deleteUL == DialogResult.Yes)
            {
                m_ARMController.ARMDoc.UnitloadManager.DeleteUnitload(theArmUnitload.UNITLOAD_NUMBER);

                // The deletion is saved before the tree is rebuilt from the updated document.
                m_ARMController.SaveARMData();
                // The deleted load's node goes with the old tree, so the rebuilt tree selects anew.
                m_SelectedNode = null;
                UpdateControls();
            }
        }

        private void tb_UnitLoads_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Dispatches on the button's Tag string, which InitializeComponent sets to "Delete".
            // Any other tag does nothing.
            switch(e.Button.Tag.ToString())
            {
                case "Delete":
                    ProcessDelete();
                    break;
            }
        }

        private void tree_UnitLoads_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // The node must be stored before ChangeSelected runs, since that method reads
            // m_SelectedNode.
            m_SelectedNode = e.Node;
            ChangeSelected();
        }
        #endregion

        /// <summary>
        /// Function to fire the delegate
        /// </summary>
        protected virtual void OnUpdateComplete(UpdateCompleteArgs e)
        {
            // don't send the delegate if it is null
            if(UpdateComplete != null)
                UpdateComplete(this, e);
        }
    }

    /// <summary>
    /// Carries an update's details to UpdateComplete handlers. Button defaults to "Summary" and
    /// Refresh to false unless the raiser changes them.
    /// </summary>
    public class UpdateCompleteArgs
    {
        public string Button = "Summary";
        public Boolean Refresh = false;

        public UpdateCompleteArgs(){}
    }
}

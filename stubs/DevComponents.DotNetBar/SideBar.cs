// Stand-in for DevComponents.DotNetBar, a commercial WinForms control suite that no package
// registry serves. Only the members this program calls: a side bar that shows its panels by their
// Text, the expanded panel's buttons with text and the image of ImageIndex from Images, raises
// ItemClick with the clicked ButtonItem as sender, greys out disabled buttons, and expands a panel
// when its header is clicked.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public enum eBorderType { None }
	public enum eButtonStyle { ImageAndText }
	public enum eImagePosition { Top }

	public class BaseItem
	{
		private string m_name;
		private string m_text;
		private bool m_enabled = true;
		internal Button m_button;

		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public string Text
		{
			get { return m_text; }
			set
			{
				m_text = value;
				if (m_button != null)
					m_button.Text = value;
			}
		}

		public bool Enabled
		{
			get { return m_enabled; }
			set
			{
				m_enabled = value;
				if (m_button != null)
					m_button.Enabled = value;
			}
		}

		public bool ThemeAware;
	}

	public class ButtonItem : BaseItem
	{
		public eButtonStyle ButtonStyle;
		public int ImageIndex = -1;
		public eImagePosition ImagePosition;
	}

	public class ItemBackgroundStyle
	{
		public byte BackgroundImageAlpha;
		public eBorderType Border;
		public StringTrimming TextTrimming;
	}

	public class SubItemsCollection : CollectionBase
	{
		public void AddRange(BaseItem[] items)
		{
			foreach (BaseItem item in items)
				List.Add(item);
		}

		public BaseItem this[int index]
		{
			get { return (BaseItem)List[index]; }
		}
	}

	public class SideBarPanelItem : BaseItem
	{
		private ItemBackgroundStyle m_backgroundStyle = new ItemBackgroundStyle();
		private SubItemsCollection m_subItems = new SubItemsCollection();
		internal SideBar m_sideBar;
		public int TopItemIndex;

		public ItemBackgroundStyle BackgroundStyle
		{
			get { return m_backgroundStyle; }
		}

		public SubItemsCollection SubItems
		{
			get { return m_subItems; }
		}

		public bool Expanded
		{
			get { return m_sideBar != null && m_sideBar.ExpandedPanel == this; }
			set
			{
				if (value && m_sideBar != null)
					m_sideBar.ExpandedPanel = this;
			}
		}
	}

	public class SideBar : Control
	{
		private SubItemsCollection m_panels = new SubItemsCollection();
		private SideBarPanelItem m_expanded;
		private Panel m_itemArea = new Panel();
		private const int HeaderHeight = 24;
		private const int ButtonHeight = 52;

		public bool AllowUserCustomize;
		public bool ShowShortcutKeysInToolTips;
		public bool ThemeAware;
		public ImageList Images;
		public ImageList ImagesLarge;
		public ImageList ImagesMedium;

		public event EventHandler ItemClick;

		public SideBar()
		{
			m_itemArea.AutoScroll = true;
		}

		public SubItemsCollection Panels
		{
			get { return m_panels; }
		}

		public SideBarPanelItem ExpandedPanel
		{
			get { return m_expanded; }
			set
			{
				m_expanded = value;
				RecalcLayout();
			}
		}

		/// <summary>
		/// Builds the headers of all panels and the buttons of the expanded one again: headers up
		/// to the expanded panel dock at the top, the later ones at the bottom, and the buttons
		/// fill the rest.
		/// </summary>
		public void RecalcLayout()
		{
			SuspendLayout();
			Controls.Clear();
			m_itemArea.Controls.Clear();
			m_itemArea.Dock = DockStyle.Fill;
			Controls.Add(m_itemArea);

			ArrayList headers = new ArrayList();
			bool below = false;
			foreach (SideBarPanelItem panel in m_panels)
			{
				panel.m_sideBar = this;
				Button header = new Button();
				header.Text = panel.Text;
				header.FlatStyle = FlatStyle.Flat;
				header.Height = HeaderHeight;
				header.Dock = below ? DockStyle.Bottom : DockStyle.Top;
				// Controls dock from the last added on, so later bottom headers go below earlier ones.
				header.Click += new EventHandler(OnHeaderClick);
				header.Tag = panel;
				panel.m_button = header;
				if (below)
					headers.Add(header);
				else
					headers.Insert(0, header);
				if (panel == m_expanded)
					below = true;

				foreach (BaseItem item in panel.SubItems)
				{
					item.m_button = null;
					if (panel != m_expanded)
						continue;
					ButtonItem buttonItem = item as ButtonItem;
					Button button = new Button();
					button.Text = item.Text;
					button.Enabled = item.Enabled;
					button.FlatStyle = FlatStyle.Flat;
					button.TextImageRelation = TextImageRelation.ImageAboveText;
					if (buttonItem != null && Images != null && buttonItem.ImageIndex >= 0 && buttonItem.ImageIndex < Images.Images.Count)
						button.Image = Images.Images[buttonItem.ImageIndex];
					button.Height = ButtonHeight;
					button.Dock = DockStyle.Top;
					button.Tag = item;
					button.Click += new EventHandler(OnButtonClick);
					item.m_button = button;
					// Top-docked controls stack from the end of the collection: each new button goes to its
					// front, below the earlier ones.
					m_itemArea.Controls.Add(button);
					m_itemArea.Controls.SetChildIndex(button, 0);
				}
			}
			foreach (Button header in headers)
				Controls.Add(header);
			ResumeLayout();
		}

		/// <summary>
		/// Anchored to its parent's bottom, the bar ends at the bottom of the parent's client area
		/// however the parent was scaled.
		/// </summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (Parent != null)
				Parent.Layout += new LayoutEventHandler(OnParentLayout);
		}

		private void OnParentLayout(object sender, LayoutEventArgs e)
		{
			if ((Anchor & AnchorStyles.Bottom) == AnchorStyles.Bottom && Parent.ClientSize.Height > Top)
				Height = Parent.ClientSize.Height - Top;
		}

		private void OnHeaderClick(object sender, EventArgs e)
		{
			ExpandedPanel = (SideBarPanelItem)((Control)sender).Tag;
		}

		private void OnButtonClick(object sender, EventArgs e)
		{
			BaseItem item = (BaseItem)((Control)sender).Tag;
			if (item.Enabled && ItemClick != null)
				ItemClick(item, EventArgs.Empty);
		}
	}
}

/*
 * A fixed 224 by 80 panel that shows one bookmark: a thumbnail, a date label, a read-only
 * description, a View button, and either an Edit or a Delete button. SetBookmark stores the
 * bookmark and its subscription and must be called before LoadBookmarkPicture or any click
 * handler, because all of them read those fields. The thumbnail and View open the comic; Edit
 * opens the bookmark form; Delete marks the bookmark inactive and raises RefreshSharedEvent so the
 * owner can rebuild its list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ComicTray.Components
{
	public class BookmarkPanel : System.Windows.Forms.Panel
	{
		private ComicTray.Data.SubscriptionInstance subscription;
		private ComicTray.Data.BookmarkInstance bookmark;
		private ComicTray.Data.BookmarkGroup bookmarkGroup;

		private System.Windows.Forms.PictureBox bookmarkThumbnailPicture;
		private Lybra.Forms.Controls.HoverGradientButton bookmarkDateLabel;
		private Lybra.Forms.Controls.HoverGradientButton viewBookmarkButton;
		private Lybra.Forms.Controls.HoverGradientButton editBookmarkButton;
		private Lybra.Forms.Controls.HoverGradientButton deleteBookmarkButton;
		private System.Windows.Forms.Form parent;
		private System.Windows.Forms.RichTextBox bookmarkDescriptionText;

		/// <summary>
		/// Raised only after Delete has set the bookmark's IsActive to false.
		/// </summary>
		public event EventHandler RefreshSharedEvent;

		/// <summary>
		/// Edit and Delete share one location, so showEdit picks exactly one of them. The panel
		/// stays hidden until the caller shows it.
		/// </summary>
		public void SetBookmark(System.Windows.Forms.Form parent, ComicTray.Data.BookmarkInstance bookmark, ComicTray.Data.SubscriptionInstance subscription, ComicTray.Data.BookmarkGroup bookmarkGroup, bool showEdit)
		{
			this.parent = parent;
			this.subscription = subscription;
			this.bookmark = bookmark;
			this.bookmarkGroup = bookmarkGroup;

			bookmarkDescriptionText.Text = bookmark.BookmarkDescription;
			editBookmarkButton.Visible = showEdit;
			deleteBookmarkButton.Visible = !showEdit;

			this.Visible = false;
		}

		public void LoadBookmarkPicture()
		{
			// Fills the thumbnail and sets the date label's text to the comic date, which is
			// converted from its ID into a long date.
			ComicTray.Data.Thumbnails.LoadImageIntoPicture(bookmarkThumbnailPicture, bookmarkDateLabel, subscription, bookmark.ComicDate, ComicTray.Utility.Dates.FormatLongDate(ComicTray.Utility.Dates.GetDateFromID(bookmark.ComicDate)), null, true);
		}

		private void bookmark_Click(object sender, System.EventArgs e)
		{
			ComicTray.Client.ComicViewer.OpenComic(subscription.SubscriptionID, bookmark.ComicDate);
		}

		private void bookmarkThumbnailPicture_MouseHover(object sender, System.EventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.Hand;
		}

		private void bookmarkThumbnailPicture_MouseLeave(object sender, System.EventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		private void editBookmarkButton_Click(object sender, System.EventArgs e)
		{
			ComicTray.Client.BookmarkComicForm bookmark_comic_form = new ComicTray.Client.BookmarkComicForm();
			bookmark_comic_form.Open(parent, subscription, bookmark.ComicDate);
		}

		private void deleteBookmarkButton_Click(object sender, System.EventArgs e)
		{
			// Only the IsActive flag changes here; removing the panel from view is left to whoever
			// handles RefreshSharedEvent.
			bookmark.IsActive = false;
			if (RefreshSharedEvent != null)
			{
				RefreshSharedEvent(sender ,e);
			}
		}

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// This overload registers the panel with the container, so the panel is disposed along
		/// with the container.
		/// </summary>
		public BookmarkPanel(System.ComponentModel.IContainer container)
		{
			container.Add(this);

			InitializeComponent();
			initPanel();
		}

		public BookmarkPanel()
		{
			InitializeComponent();
			initPanel();
		}

		/// <summary>
		/// Runs after InitializeComponent and replaces the designer's positions with a fixed
		/// layout.
		/// </summary>
		private void initPanel()
		{
			bookmarkDateLabel.TextQuality = Lybra.Forms.Controls.LybraEnums.TextRendering.AntiAliasGridFit;
			bookmarkDateLabel.TextQuality = Lybra.Forms.Controls.LybraEnums.TextRendering.ClearTypeGridFit;
			editBookmarkButton.TextQuality = Lybra.Forms.Controls.LybraEnums.TextRendering.ClearTypeGridFit;
			deleteBookmarkButton.TextQuality = Lybra.Forms.Controls.LybraEnums.TextRendering.ClearTypeGridFit;
			viewBookmarkButton.TextQuality = Lybra.Forms.Controls.LybraEnums.TextRendering.ClearTypeGridFit;

			this.SuspendLayout();
			bookmarkThumbnailPicture.Location = new System.Drawing.Point(0,   0);
			bookmarkDateLabel.Location = new System.Drawing.Point(80, 0);
			bookmarkDescriptionText.Location = new System.Drawing.Point(80, 16);
			// The thumbnail is 75 pixels wide, so the text column starts at x = 80. Buttons sit on
			// the row at y = 58, and View follows at 80 + 72 = 152, ending at 224, the width of
			// the panel.
			editBookmarkButton.Location = new System.Drawing.Point(80, 58);
			deleteBookmarkButton.Location = new System.Drawing.Point(80, 58);
			viewBookmarkButton.Location = new System.Drawing.Point(152, 58);

			this.Controls.Add(editBookmarkButton);
			this.Controls.Add(deleteBookmarkButton);
			this.Controls.Add(viewBookmarkButton);
			this.Controls.Add(bookmarkThumbnailPicture);
			this.Controls.Add(bookmarkDescriptionText);
			this.Controls.Add(bookmarkDateLabel);

			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "bookmarkPanel";
			this.Size = new System.Drawing.Size(224, 80);

			// The date label spans 80 to 224 across and 0 to 78 down, which overlaps the
			// description and the buttons. Bringing these to the front keeps them visible and
			// clickable above it.
			bookmarkDescriptionText.BringToFront();
			editBookmarkButton.BringToFront();
			deleteBookmarkButton.BringToFront();
			viewBookmarkButton.BringToFront();

			this.ResumeLayout();
			this.Visible = false;
		}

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

		/// <summary>
		/// Creates the child controls and sets their look and click handlers. The locations set
		/// here are overridden by initPanel.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BookmarkPanel));
			this.bookmarkThumbnailPicture = new System.Windows.Forms.PictureBox();
			this.bookmarkDateLabel = new Lybra.Forms.Controls.HoverGradientButton();
			this.editBookmarkButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.deleteBookmarkButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.viewBookmarkButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.bookmarkDescriptionText = new System.Windows.Forms.RichTextBox();
			// 
			// bookmarkThumbnailPicture
			// 
			this.bookmarkThumbnailPicture.BackColor = System.Drawing.Color.White;
			this.bookmarkThumbnailPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bookmarkThumbnailPicture.Location = new System.Drawing.Point(17, 17);
			this.bookmarkThumbnailPicture.Name = "bookmarkThumbnailPicture";
			this.bookmarkThumbnailPicture.Size = new System.Drawing.Size(75, 75);
			this.bookmarkThumbnailPicture.TabIndex = 11;
			this.bookmarkThumbnailPicture.TabStop = false;
			this.bookmarkThumbnailPicture.Click += new System.EventHandler(this.bookmark_Click);
			this.bookmarkThumbnailPicture.MouseEnter += new System.EventHandler(this.bookmarkThumbnailPicture_MouseHover);
			this.bookmarkThumbnailPicture.MouseHover += new System.EventHandler(this.bookmarkThumbnailPicture_MouseHover);
			this.bookmarkThumbnailPicture.MouseLeave += new System.EventHandler(this.bookmarkThumbnailPicture_MouseLeave);
			// 
			// bookmarkDateLabel
			// 
			this.bookmarkDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.bookmarkDateLabel.BackColor1 = System.Drawing.Color.Transparent;
			this.bookmarkDateLabel.BackColor2 = System.Drawing.Color.Transparent;
			this.bookmarkDateLabel.BorderHoverColor = System.Drawing.Color.Transparent;
			this.bookmarkDateLabel.BorderNormalColor = System.Drawing.Color.Transparent;
			this.bookmarkDateLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
			this.bookmarkDateLabel.ClickColor1 = System.Drawing.Color.Transparent;
			this.bookmarkDateLabel.ClickColor2 = System.Drawing.Color.Transparent;
			this.bookmarkDateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bookmarkDateLabel.HoverColor1 = System.Drawing.Color.Transparent;
			this.bookmarkDateLabel.HoverColor2 = System.Drawing.Color.Transparent;
			this.bookmarkDateLabel.HoverForeColor = System.Drawing.Color.Transparent;
			this.bookmarkDateLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.bookmarkDateLabel.Location = new System.Drawing.Point(17, 54);
			this.bookmarkDateLabel.Name = "bookmarkDateLabel";
			this.bookmarkDateLabel.SelectedColor1 = System.Drawing.Color.Transparent;
			this.bookmarkDateLabel.SelectedColor2 = System.Drawing.Color.Transparent;
			this.bookmarkDateLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.bookmarkDateLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.bookmarkDateLabel.Size = new System.Drawing.Size(144, 78);
			this.bookmarkDateLabel.TabIndex = 112;
			this.bookmarkDateLabel.Text = "March 13, 2005";
			this.bookmarkDateLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// editBookmarkButton
			// 
			this.editBookmarkButton.BackColor = System.Drawing.Color.Transparent;
			this.editBookmarkButton.BackColor1 = System.Drawing.Color.Transparent;
			this.editBookmarkButton.BackColor2 = System.Drawing.Color.Transparent;
			this.editBookmarkButton.BorderHover = true;
			this.editBookmarkButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.editBookmarkButton.Image = ((System.Drawing.Image)(resources.GetObject("editBookmarkButton.Image")));
			this.editBookmarkButton.Location = new System.Drawing.Point(17, 54);
			this.editBookmarkButton.Name = "editBookmarkButton";
			this.editBookmarkButton.Size = new System.Drawing.Size(72, 21);
			this.editBookmarkButton.TabIndex = 124;
			this.editBookmarkButton.Text = "   Edit";
			this.editBookmarkButton.Click += new System.EventHandler(this.editBookmarkButton_Click);
			// 
			// deleteBookmarkButton
			// 
			this.deleteBookmarkButton.BackColor = System.Drawing.Color.Transparent;
			this.deleteBookmarkButton.BackColor1 = System.Drawing.Color.Transparent;
			this.deleteBookmarkButton.BackColor2 = System.Drawing.Color.Transparent;
			this.deleteBookmarkButton.BorderHover = true;
			this.deleteBookmarkButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.deleteBookmarkButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteBookmarkButton.Image")));
			this.deleteBookmarkButton.Location = new System.Drawing.Point(17, 54);
			this.deleteBookmarkButton.Name = "deleteBookmarkButton";
			this.deleteBookmarkButton.Size = new System.Drawing.Size(72, 21);
			this.deleteBookmarkButton.TabIndex = 124;
			this.deleteBookmarkButton.Text = "   Delete";
			this.deleteBookmarkButton.Click += new System.EventHandler(this.deleteBookmarkButton_Click);
			// 
			// viewBookmarkButton
			// 
			this.viewBookmarkButton.BackColor = System.Drawing.Color.Transparent;
			this.viewBookmarkButton.BackColor1 = System.Drawing.Color.Transparent;
			this.viewBookmarkButton.BackColor2 = System.Drawing.Color.Transparent;
			this.viewBookmarkButton.BorderHover = true;
			this.viewBookmarkButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.viewBookmarkButton.Image = ((System.Drawing.Image)(resources.GetObject("viewBookmarkButton.Image")));
			this.viewBookmarkButton.Location = new System.Drawing.Point(1153, 17);
			this.viewBookmarkButton.Name = "viewBookmarkButton";
			this.viewBookmarkButton.Size = new System.Drawing.Size(72, 21);
			this.viewBookmarkButton.TabIndex = 113;
			this.viewBookmarkButton.Text = "   View";
			this.viewBookmarkButton.Click += new System.EventHandler(this.bookmark_Click);
			// 
			// bookmarkDescriptionText
			// 
			this.bookmarkDescriptionText.BackColor = System.Drawing.Color.WhiteSmoke;
			this.bookmarkDescriptionText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.bookmarkDescriptionText.Cursor = System.Windows.Forms.Cursors.Default;
			this.bookmarkDescriptionText.Location = new System.Drawing.Point(170, 54);
			this.bookmarkDescriptionText.Name = "bookmarkDescriptionText";
			this.bookmarkDescriptionText.ReadOnly = true;
			this.bookmarkDescriptionText.Size = new System.Drawing.Size(144, 40);
			this.bookmarkDescriptionText.TabIndex = 0;
			this.bookmarkDescriptionText.Text = "";
		}
	}
}

/*
 * Lays out three fixed labels in a bordered panel: the poster's name in bold at top left, the
 * posting date right-aligned at top right, and the note text below them. Each property writes
 * straight into its label and, when ToolTips is set, into that label's tooltip. The user name and
 * the e-mail share one tooltip, which setUser builds again whenever either of them changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComicTray.Utility;

namespace ComicTray.Components
{
	/// <summary>
	/// Shows one note: who posted it and when, and its text
	/// </summary>
	public class NotePanel : Panel
	{
		/// <summary>
		/// Set this before assigning the properties: setToolTip skips tooltips while it is null,
		/// and they are only set again when a property is assigned again.
		/// </summary>
		public ToolTip ToolTips = null;
		private Label userLabel = new Label();
		private Label dateLabel = new Label();
		private Label noteLabel = new Label();
		private string userName = "";
		private string email = "";

		public NotePanel()
		{
			this.Size = new Size(284, 71);
			this.BorderStyle = BorderStyle.FixedSingle;
			this.userLabel.Location = new Point(2, 2);
			this.userLabel.Size = new Size(176, 16);
			this.userLabel.Font = new Font("Tahoma", 8F, FontStyle.Bold);
			this.dateLabel.Location = new Point(178, 2);
			this.dateLabel.Size = new Size(102, 16);
			this.dateLabel.Font = new Font("Tahoma", 8F);
			this.dateLabel.TextAlign = ContentAlignment.TopRight;
			this.noteLabel.Location = new Point(2, 19);
			this.noteLabel.Size = new Size(278, 48);
			this.noteLabel.Font = new Font("Tahoma", 8F);
			this.Controls.Add(this.userLabel);
			this.Controls.Add(this.dateLabel);
			this.Controls.Add(this.noteLabel);
		}

		public string UserName
		{
			get { return this.userName; }
			set { this.userName = value; this.setUser(); }
		}

		public string Email
		{
			get { return this.email; }
			set { this.email = value; this.setUser(); }
		}

		public DateTime DatePosted
		{
			// The date is kept in the label's Tag, so read this only after it has been set; an
			// unset Tag is null and cannot be cast to DateTime.
			get { return (DateTime)this.dateLabel.Tag; }
			set
			{
				this.dateLabel.Tag = value;
				this.dateLabel.Text = Dates.GetNameForDate(value);
				this.setToolTip(this.dateLabel, Dates.FormatLongDate(value) + " " + value.ToShortTimeString());
			}
		}

		public string Note
		{
			get { return this.noteLabel.Text; }
			set
			{
				this.noteLabel.Text = value;
				this.setToolTip(this.noteLabel, value);
			}
		}

		private void setUser()
		{
			this.userLabel.Text = this.userName;
			// The tooltip shows the name with the e-mail in angle brackets; an empty e-mail still
			// leaves the brackets, as in "x <>".
			this.setToolTip(this.userLabel, this.userName + " <" + this.email + ">");
		}

		private void setToolTip(Control control, string text)
		{
			if (this.ToolTips != null)
			{
				TooltipHelper.SetToolTip(control, text, this.ToolTips);
			}
		}
	}
}

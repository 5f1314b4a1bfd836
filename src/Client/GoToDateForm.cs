/*
 * A small fixed dialog where the user types a month and year; on confirm it builds the first day
 * of that month and, if a subscription was assigned, opens the calendar at that date's ID,
 * otherwise it logs an error. Callers set Subscription and may prefill the boxes through
 * InitializeDate before showing it.
 */
namespace ComicTray.Client {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Lybra.Forms.Controls;

	/// <summary>
	/// Summary description for GoToDateForm.
	/// </summary>
	public class GoToDateForm : System.Windows.Forms.Form {
		private System.Windows.Forms.TextBox monthText;
		private System.Windows.Forms.TextBox yearText;
		private Lybra.Forms.Controls.HoverGradientButton goToDateButton;
		private Lybra.Forms.Controls.HoverGradientButton cancelButton;
		private Lybra.Forms.Controls.HoverGradientButton monthLabel;
		private Lybra.Forms.Controls.HoverGradientButton yearLabel;

		/// <summary>
		/// While this is null, clicking Go To Date only logs and closes.
		/// </summary>
		public ComicTray.Data.SubscriptionInstance Subscription = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public GoToDateForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null)  {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GoToDateForm));
			this.monthLabel = new Lybra.Forms.Controls.HoverGradientButton();
			this.monthText = new System.Windows.Forms.TextBox();
			this.yearText = new System.Windows.Forms.TextBox();
			this.yearLabel = new Lybra.Forms.Controls.HoverGradientButton();
			this.goToDateButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.cancelButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.SuspendLayout();
			// 
			// monthLabel
			// 
			this.monthLabel.BackColor = System.Drawing.Color.Transparent;
			this.monthLabel.BackColor1 = System.Drawing.Color.Transparent;
			this.monthLabel.BackColor2 = System.Drawing.Color.Transparent;
			this.monthLabel.BorderHoverColor = System.Drawing.Color.Transparent;
			this.monthLabel.BorderNormalColor = System.Drawing.Color.Transparent;
			this.monthLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
			this.monthLabel.ClickColor1 = System.Drawing.Color.Transparent;
			this.monthLabel.ClickColor2 = System.Drawing.Color.Transparent;
			this.monthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.monthLabel.ForeColor = System.Drawing.Color.Black;
			this.monthLabel.HoverColor1 = System.Drawing.Color.Transparent;
			this.monthLabel.HoverColor2 = System.Drawing.Color.Transparent;
			this.monthLabel.HoverForeColor = System.Drawing.Color.Transparent;
			this.monthLabel.Location = new System.Drawing.Point(12, 8);
			this.monthLabel.Name = "monthLabel";
			this.monthLabel.SelectedColor1 = System.Drawing.Color.Transparent;
			this.monthLabel.SelectedColor2 = System.Drawing.Color.Transparent;
			this.monthLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.monthLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.monthLabel.Size = new System.Drawing.Size(40, 20);
			this.monthLabel.TabIndex = 6;
			this.monthLabel.Text = "Month";
			this.monthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// monthText
			// 
			this.monthText.Location = new System.Drawing.Point(56, 8);
			this.monthText.Name = "monthText";
			this.monthText.TabIndex = 7;
			this.monthText.Text = "";
			// 
			// yearText
			// 
			this.yearText.Location = new System.Drawing.Point(56, 32);
			this.yearText.Name = "yearText";
			this.yearText.TabIndex = 9;
			this.yearText.Text = "";
			// 
			// yearLabel
			// 
			this.yearLabel.BackColor = System.Drawing.Color.Transparent;
			this.yearLabel.BackColor1 = System.Drawing.Color.Transparent;
			this.yearLabel.BackColor2 = System.Drawing.Color.Transparent;
			this.yearLabel.BorderHoverColor = System.Drawing.Color.Transparent;
			this.yearLabel.BorderNormalColor = System.Drawing.Color.Transparent;
			this.yearLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
			this.yearLabel.ClickColor1 = System.Drawing.Color.Transparent;
			this.yearLabel.ClickColor2 = System.Drawing.Color.Transparent;
			this.yearLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.yearLabel.ForeColor = System.Drawing.Color.Black;
			this.yearLabel.HoverColor1 = System.Drawing.Color.Transparent;
			this.yearLabel.HoverColor2 = System.Drawing.Color.Transparent;
			this.yearLabel.HoverForeColor = System.Drawing.Color.Transparent;
			this.yearLabel.Location = new System.Drawing.Point(12, 32);
			this.yearLabel.Name = "yearLabel";
			this.yearLabel.SelectedColor1 = System.Drawing.Color.Transparent;
			this.yearLabel.SelectedColor2 = System.Drawing.Color.Transparent;
			this.yearLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.yearLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.yearLabel.Size = new System.Drawing.Size(40, 20);
			this.yearLabel.TabIndex = 8;
			this.yearLabel.Text = "Year";
			this.yearLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// goToDateButton
			// 
			this.goToDateButton.BackColor = System.Drawing.Color.Transparent;
			this.goToDateButton.BackColor1 = System.Drawing.Color.Transparent;
			this.goToDateButton.BackColor2 = System.Drawing.Color.Transparent;
			this.goToDateButton.BorderHover = true;
			this.goToDateButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.goToDateButton.Image = ((System.Drawing.Image)(resources.GetObject("goToDateButton.Image")));
			this.goToDateButton.Location = new System.Drawing.Point(168, 8);
			this.goToDateButton.Name = "goToDateButton";
			this.goToDateButton.Size = new System.Drawing.Size(112, 40);
			this.goToDateButton.TabIndex = 10;
			this.goToDateButton.Text = "        Go To Date";
			this.goToDateButton.TextQuality = Lybra.Forms.Controls.LybraEnums.TextRendering.SingleBitPerPixelGridFit;
			this.goToDateButton.Click += new System.EventHandler(this.goToDateButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.BackColor = System.Drawing.Color.Transparent;
			this.cancelButton.BackColor1 = System.Drawing.Color.Transparent;
			this.cancelButton.BackColor2 = System.Drawing.Color.Transparent;
			this.cancelButton.BorderHover = true;
			this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject("cancelButton.Image")));
			this.cancelButton.Location = new System.Drawing.Point(288, 8);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(88, 40);
			this.cancelButton.TabIndex = 11;
			this.cancelButton.Text = "         Cancel";
			this.cancelButton.TextQuality = Lybra.Forms.Controls.LybraEnums.TextRendering.SingleBitPerPixelGridFit;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// GoToDate
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(386, 56);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.goToDateButton);
			this.Controls.Add(this.yearText);
			this.Controls.Add(this.monthText);
			this.Controls.Add(this.yearLabel);
			this.Controls.Add(this.monthLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "GoToDate";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Go to Date";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Copies the strings as given; they are not checked until the click.
		/// </summary>
		public void InitializeDate(string month, string year) {
			monthText.Text = month;
			yearText.Text = year;
		}

		private void goToDateButton_Click(object sender, System.EventArgs e) {
			DateTime date = DateTime.MinValue;
			try {
				// Any parse or range failure, such as month "13" or year "abc", is swallowed and
				// leaves date at MinValue, which the check below rejects.
				date = new DateTime(int.Parse(yearText.Text), int.Parse(monthText.Text), 1);
			} catch {}
			if (Subscription != null && date > DateTime.MinValue) {
				CalendarForm.OpenCalendar(Subscription, Utility.Dates.GetIDFromDate(date));
			} else {
				Utility.ErrorLog.Log("Error setting date:" + date + " subscription:" + Subscription);
			}
			// Closes the dialog whether or not the calendar opened.
			this.cancelButton_Click(sender, e);
		}

		private void cancelButton_Click(object sender, System.EventArgs e) {
			this.Close();
		}
	}
}

/*
 * Fills a list box from Config.Singleton.TrustedUserList when the form is built; Add and Remove
 * change only that list box, and Config is written only when OK is clicked. Add is the accept
 * button, so Enter in the dialog adds the typed name.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ComicTray.Data;

namespace ComicTray.Client
{
	/// <summary>
	/// Edits the list of trusted users whose messages are kept when only trusted senders are
	/// allowed; OK keeps the changes, Cancel drops them
	/// </summary>
	public class TrustedUsersForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox usersList;
		private System.Windows.Forms.TextBox userText;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public TrustedUsersForm()
		{
			InitializeComponent();
			foreach (string user in Config.Singleton.TrustedUserList)
			{
				this.usersList.Items.Add(user);
			}
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			// The name is trimmed first. An empty name, or one already listed (compared
			// case-sensitively, so a name in other capitals is added again), is skipped, but the
			// text box is cleared either way.
			string user = this.userText.Text.Trim();
			if (user.Length > 0 && !this.usersList.Items.Contains(user))
			{
				this.usersList.Items.Add(user);
			}
			this.userText.Text = "";
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			if (this.usersList.SelectedIndex >= 0)
			{
				this.usersList.Items.RemoveAt(this.usersList.SelectedIndex);
			}
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Config gets a new ArrayList copied from the items, so it holds no reference to the
			// list box.
			ArrayList users = new ArrayList();
			foreach (string user in this.usersList.Items)
			{
				users.Add(user);
			}
			Config.Singleton.TrustedUserList = users;
			this.Close();
		}

		private void InitializeComponent()
		{
			this.usersList = new System.Windows.Forms.ListBox();
			this.userText = new System.Windows.Forms.TextBox();
			this.addButton = new System.Windows.Forms.Button();
			this.removeButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// usersList
			// 
			this.usersList.Location = new System.Drawing.Point(8, 8);
			this.usersList.Name = "usersList";
			this.usersList.Size = new System.Drawing.Size(184, 134);
			this.usersList.TabIndex = 0;
			// 
			// userText
			// 
			this.userText.Location = new System.Drawing.Point(8, 148);
			this.userText.Name = "userText";
			this.userText.Size = new System.Drawing.Size(184, 20);
			this.userText.TabIndex = 1;
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(200, 146);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(72, 23);
			this.addButton.TabIndex = 2;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// removeButton
			// 
			this.removeButton.Location = new System.Drawing.Point(200, 8);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(72, 23);
			this.removeButton.TabIndex = 3;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(120, 180);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(72, 23);
			this.okButton.TabIndex = 4;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(200, 180);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(72, 23);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "Cancel";
			// 
			// TrustedUsersForm
			// 
			this.AcceptButton = this.addButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(280, 212);
			this.Controls.Add(this.usersList);
			this.Controls.Add(this.userText);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TrustedUsersForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Trusted Users - Comic Junkie";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

using System;
using System.Windows.Forms;
using ComicTray.Client;
using Lybra.Forms.Controls;
using ComicTray.Data;

namespace ComicTray.Components.AlertWindows
{
	/// <summary>
	/// This window just sits in the corner of the screen and lets the user know that they have
	/// recieved a new message from a friend.
	/// </summary>
	public partial class NewMessageAlert : Genghis.Windows.Forms.AniForm
	{
		#region Private Member Variables

		private MessageInstance message = null;

		#endregion

		#region Constructor
		/// <summary>
		/// Creates the new message allert window
		/// </summary>
		public NewMessageAlert()
		{
			InitializeComponent();

			toolTips.InitialDelay = 700;

			this.StackMode = Genghis.Windows.Forms.StackMode.None;

			// Any drag of the window raises Moved, which runs the same handler as the stay-open
			// button, so moving the alert keeps it open. Subscribing after InitializeComponent
			// keeps layout during construction from marking it persistent.
			this.Moved += new EventHandler(stayOpenButton_Click);	// placed down here because we didn't 
																	// want the notification being "persisted"
																	// when it's built
		}
		#endregion


		#region Public Methods

		/// <summary>
		/// Adds information into the form from the passed in message.
		/// </summary>
		public bool BuildForm(ComicTray.Data.MessageInstance message)
		{
			this.message = message;

			this.windowTitleLabel.Text = "Comic Received";

			this.titleLabel.Text = message.MessageTitle;

			this.messageText.Text = message.MessageBody;

			// Returns false when the message's subscription is not among the available ones; the
			// comic title, thumbnail and button then keep their designer values, so callers should
			// not show the alert in that case.
			SubscriptionInstance sub = SubscriptionList.FindSubscription( message.SubscriptionID, SubscriptionList.Singleton.AvailableSubscriptions );

			if ( sub != null )
			{
				this.comicTitleLabel.Text = sub.SubscriptionName;
			
				// The empty string and true are passed straight through; the date label and
				// tooltip are filled by this call.
				Thumbnails.LoadImageIntoPicture( comicThumbnail, comicDateLabel, sub, message.ComicDate, "", toolTips, true );

				this.goToComicButton.Visible = true;

				return true;
			}
			else 
			{
				return false;
			}

		}

		private void link_MouseLeave(object sender, EventArgs e)
		{
			Cursor = Cursors.Default;
		}
	
		#endregion

		#region Event Handlers

		/// <summary>
		/// Starts the animation by calling 'Animate'.
		/// </summary>
		public void StartAnimation(object sender, EventArgs e)
		{
			this.Animate();
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// Route the close button to hide our form.
		/// </summary>
		private void closeButton_Click(object sender, System.EventArgs e)
		{
			this.RequestClose();
		}


		/// <summary>
		/// Closes the form once the animation is done.
		/// </summary>
		private void NewMessageAlert_AnimatingDone(object sender, System.EventArgs e)
		{
			// close the form
			this.Close();
		}

		private void closeButton_MouseEnter(object sender, System.EventArgs e)
		{
			if( this.closeButton.ImageIndex != 2 )
			{
				this.closeButton.ImageIndex = 2;
			}	
		}

		private void closeButton_MouseLeave(object sender, System.EventArgs e)
		{
			if( this.closeButton.ImageIndex != 1 )
			{
				this.closeButton.ImageIndex = 1;
			}	
		}

		private void closeButton_Click_1(object sender, System.EventArgs e)
		{
			this.RequestClose();
		}

		private void stayOpenButton_Click(object sender, System.EventArgs e)
		{
			// Once persistent the button has no further use, so it is hidden rather than toggled;
			// nothing here turns persistence back off.
			this.stayOpenButton.Visible = false;

			this.Persistent = true;

			this.TopMost = false;

			this.ShowInTaskbar = true;
		}

		#region Events For Dragging

		private void control_MouseUp(object sender, MouseEventArgs e)
		{
			if( sender is Control )
			{
				// Child controls report mouse positions relative to themselves; adding the
				// control's Location turns them into form coordinates so the form's own drag
				// handling sees one consistent point.
				e = new MouseEventArgs(e.Button, e.Clicks, e.X + ((Control)sender).Location.X, e.Y + ((Control)sender).Location.Y, e.Delta);
			}

			this.OnMouseUp( e );
		}

		private void control_MouseDown(object sender, MouseEventArgs e)
		{
			if( sender is Control )
			{
				e = new MouseEventArgs(e.Button, e.Clicks, e.X + ((Control)sender).Location.X, e.Y + ((Control)sender).Location.Y, e.Delta);
			}

			this.OnMouseDown( e );
		}

		private void control_MouseMove(object sender, MouseEventArgs e)
		{
			if( sender is Control )
			{
				e = new MouseEventArgs(e.Button, e.Clicks, e.X + ((Control)sender).Location.X, e.Y + ((Control)sender).Location.Y, e.Delta);
			}

			this.OnMouseMove( e );
		}
		#endregion

		#region Events For Mouse Over
		private void controlPointer_Hover(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Hand;
		}

		private void controlPointer_Leave(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		#endregion Events For Mouse Over

		#region Events specific to this message type

		private void NewMessageAlert_Load(object sender, System.EventArgs e)
		{
		}			

		private void comicLinkThumbnail_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The link label's event arguments are passed on as plain EventArgs; the click handler
			// ignores them.
			this.comicThumbnail_Click( sender, e );
		}

		private void comicThumbnail_Click(object sender, System.EventArgs e)
		{
			// Message is null until BuildForm runs, so clicks on an unbuilt alert do nothing.
			if ( message != null )
			{
				ComicViewer.OpenComic( message.SubscriptionID, message.ComicDate );
			}		
		}

		#endregion Events specific to this message type

		#endregion Event Handlers


	}
}

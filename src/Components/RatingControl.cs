/*
 * Provides a star-rating panel that draws one label from one of two image lists, depending on
 * whether the rating can be chosen or is read-only. In choose mode, mouse movement previews whole
 * stars from the pointer's X position. A click stores the rating and starts a countdown, and when
 * it ticks with the pointer off the label, RatingChanged is raised. In read-only mode the image
 * shows the rating in half-star steps, and a tooltip reports the vote count. The shared fields
 * currentRating, chooseMode and mouseEntered link these handlers together.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ComicTray.Utility;

namespace ComicTray.Components
{
	public class RatingControl : System.Windows.Forms.Panel
	{

		/// <summary>
		/// Replaced rather than reconfigured by setTimer, so any code holding the old instance
		/// loses it; only MouseDown starts it.
		/// </summary>
		private System.Windows.Forms.Timer changeCountDown;		
		/// <summary>
		/// Choose-mode strips, used with indices 0 to 5 for whole stars.
		/// </summary>
		private System.Windows.Forms.ImageList blueStarImages;
		/// <summary>
		/// Read-only strips, used with indices 1 to 10 for half-star steps and 11 for no rating.
		/// </summary>
		private System.Windows.Forms.ImageList ratingImages;
		private System.Windows.Forms.Label ratingLabel;
		private System.ComponentModel.IContainer components;

		#region Init
		public RatingControl()
		{
			InitializeComponent();
			this.ratingLabel.Location = new Point(0,0);
			changeCountDown = new Timer();
			// Matches the changeDelay default, so the first countdown lasts 2000 ms until
			// ChangeDelay is set.
			changeCountDown.Interval = 2000;
			changeCountDown.Tick +=new EventHandler(changeCountDown_Tick);
		}

		/// <summary>
		/// Builds a fresh timer that is not started, so calling this also cancels any pending
		/// countdown, for example when ChangeDelay is set right after a click.
		/// </summary>
		private void setTimer(int interval)
		{
			this.changeCountDown.Stop();
			this.changeCountDown.Dispose();
			changeCountDown = new Timer();
			changeCountDown.Interval = interval;
			changeCountDown.Tick +=new EventHandler(changeCountDown_Tick);
		}
		#endregion Init

		#region Properties

		private bool chooseMode = true;
		public bool ReadOnly
		{
			get
			{
				return !chooseMode;
			}
			set
			{
				chooseMode = !value;
				// Redraws at once so the image list switches with the mode.
				setImage(currentRating);			
			}
		}

		private int changeDelay = 2000;
		public int ChangeDelay
		{

			get
			{
				return changeDelay;
			}
			set
			{
				changeDelay = value;
				// Setting the delay rebuilds the timer, so it cancels a countdown in progress.
				setTimer(value);
			}
		}

		/// <summary>
		/// Negative means no rating; read-only mode then shows index 11 and the no-ratings tooltip.
		/// </summary>
		private decimal currentRating = -1;
		public decimal CurrentRating
		{
			get
			{
				return currentRating;
			}
			set
			{
				// Only a changed value redraws; setting a rating never raises RatingChanged, which
				// comes solely from the countdown tick.
				if (value != currentRating)
				{
					currentRating = value;
					setImage(value);
				}
			}
		}

		public ToolTip ToolTips = null;

		/// <summary>
		/// Read only inside setImage, so set it before CurrentRating or ReadOnly for the tooltip to
		/// include it.
		/// </summary>
		public int NumberOfVotes = 0;

		public event EventHandler RatingChanged;

		#endregion Properties

		#region Methods

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RatingControl));
			this.ratingLabel = new System.Windows.Forms.Label();
			this.blueStarImages = new System.Windows.Forms.ImageList(this.components);
			this.ratingImages = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// ratingLabel
			// 
			this.ratingLabel.ImageIndex = 0;
			this.ratingLabel.ImageList = this.blueStarImages;
			this.ratingLabel.Location = new System.Drawing.Point(0, 0);
			this.ratingLabel.Name = "ratingLabel";
			this.ratingLabel.Size = new System.Drawing.Size(56, 12);
			this.ratingLabel.TabIndex = 1;
			this.ratingLabel.MouseEnter += new System.EventHandler(this.ratingLabel_MouseEnter);
			this.ratingLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ratingLabel_MouseMove);
			this.ratingLabel.MouseLeave += new System.EventHandler(this.ratingLabel_MouseLeave);
			this.ratingLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ratingLabel_MouseDown);
			// 
			// blueStarImages
			// 
			this.blueStarImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.blueStarImages.ImageSize = new System.Drawing.Size(56, 12);
			this.blueStarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("blueStarImages.ImageStream")));
			this.blueStarImages.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ratingImages
			// 
			this.ratingImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ratingImages.ImageSize = new System.Drawing.Size(56, 12);
			this.ratingImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ratingImages.ImageStream")));
			this.ratingImages.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// RatingControl
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.ratingLabel);
			this.Size = new System.Drawing.Size(56, 12);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Gates previews and delays the RatingChanged event while the pointer is over the label.
		/// </summary>
		private bool mouseEntered = false;

		private void ratingLabel_MouseEnter(object sender, System.EventArgs e)
		{
			mouseEntered = true;
		}

		private void ratingLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (chooseMode && mouseEntered)
			{
				setImage(getStarsFromX(e.X));
			}
		}

		// change back to the initial state
		private void ratingLabel_MouseLeave(object sender, System.EventArgs e)
		{
			// Restores the stored rating after a preview; DoEvents pumps messages so the change is
			// shown before returning.
			mouseEntered = false;
			if (chooseMode)
			{
				setImage(currentRating);
				Application.DoEvents();
			}
		}

		private void ratingLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (chooseMode)
			{			
				// Stores the clicked star count; a click at x = 20 gives 2 stars.
				CurrentRating = getStarsFromX(e.X);
				changeCountDown.Start();
				Application.DoEvents();
			}

		}

		/// <summary>
		/// Maps a star value to an image index with upper-inclusive bands; choose mode uses whole
		/// steps (2.5 gives index 3), read-only uses half steps (3.4 falls in the 3.25 to 3.75
		/// band, index 7; 0 and 0.5 both give index 1).
		/// </summary>
		private void setImage(decimal stars)
		{
			if (chooseMode)
			{
				if (ratingLabel.ImageList != blueStarImages)
				{
					ratingLabel.ImageList = blueStarImages;
				}

				if (stars <= 0)
				{
					ratingLabel.ImageIndex = 0;
				}
				else if (stars <= 1)
				{
					ratingLabel.ImageIndex = 1;
				}
				else if (stars <= 2)
				{
					ratingLabel.ImageIndex = 2;
				}
				else if (stars <= 3)
				{
					ratingLabel.ImageIndex = 3;
				}
				else if (stars <= 4)
				{
					ratingLabel.ImageIndex = 4;
				}
				else if (stars > 4)
				{
					ratingLabel.ImageIndex = 5;
				}
			}
			else
			{
				if (ratingLabel.ImageList != ratingImages)
				{
					ratingLabel.ImageList = ratingImages;
				}

				if (stars < 0)
				{
					ratingLabel.ImageIndex = 11;
				}
				else if (stars < 0.75M)
				{
					ratingLabel.ImageIndex = 1;
				}
				else if (stars <= 1.25M)
				{
					ratingLabel.ImageIndex = 2;
				}
				else if (stars <= 1.75M)
				{
					ratingLabel.ImageIndex = 3;
				}
				else if (stars <= 2.25M)
				{
					ratingLabel.ImageIndex = 4;
				}
				else if (stars <= 2.75M)
				{
					ratingLabel.ImageIndex = 5;
				}
				else if (stars <= 3.25M)
				{
					ratingLabel.ImageIndex = 6;
				}
				else if (stars <= 3.75M)
				{
					ratingLabel.ImageIndex = 7;
				}
				else if (stars <= 4.25M)
				{
					ratingLabel.ImageIndex = 8;
				}
				else if (stars <= 4.75M)
				{
					ratingLabel.ImageIndex = 9;
				}
				else if (stars > 4.75M)
				{
					ratingLabel.ImageIndex = 10;
				}
				
				if (ToolTips != null)
				{
					try
					{
						// Uses the stored rating, not the stars argument, so the tooltip text is
						// the same during previews; 3.5 with one vote reads "Avg: 3.5 stars with 1
						// vote".
						if (currentRating >= 0)
						{
							if (currentRating == 0)
							{
								TooltipHelper.SetToolTip(
									this.ratingLabel,
									String.Format("Rated very very low with {0} vote{1}",this.NumberOfVotes,(this.NumberOfVotes==1)?"":"s"),
									this.ToolTips);
							}
							else
							{
								TooltipHelper.SetToolTip(
									this.ratingLabel,
									String.Format("Avg: {0:0.##} star{1} with {2} vote{3}",currentRating,(currentRating==1)?"":"s",this.NumberOfVotes,(this.NumberOfVotes==1)?"":"s"),
									this.ToolTips);
							}
						}
						else
						{
							TooltipHelper.SetToolTip(
								this.ratingLabel,
								"No Ratings Submitted. Be the first!",
								this.ToolTips);
						}
					}
					catch(Exception e)
					{
						ErrorLog.Log("Unable to set tooltip for rating:"+currentRating,e);
					}
				}
			}
		}

		/// <summary>
		/// Splits the 56-pixel-wide label into bands: 0 to 6 gives 0, 7 to 12 gives 1, 13 to 22
		/// gives 2, 23 to 32 gives 3, 33 to 42 gives 4, and 43 and up give 5.
		/// </summary>
		private int getStarsFromX(int x)
		{
			if (x < 7)
				return 0;
			if (x < 13)
				return 1;
			if (x < 23)
				return 2;
			if (x < 33)
				return 3;
			if (x < 43)
				return 4;

			return 5;
		}

		private void changeCountDown_Tick(object sender, System.EventArgs e)
		{
			// If the pointer is still over the label, the timer keeps running, and the event is
			// retried on the next tick.
			if (!mouseEntered)
			{
				// invoke our new listener
				if (RatingChanged != null)
				{
					RatingChanged(this,e);
				}
				// Replacing the timer stops it, so each countdown raises RatingChanged once.
				setTimer(this.ChangeDelay);
			}
		}
		#endregion Methods
	}
}

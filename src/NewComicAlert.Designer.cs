using System;using System.Windows.Forms;using Genghis.Windows.Forms;namespace ComicTray.Components.AlertWindows {
    public class NewComicAlert : AniForm
    {
        private System.Windows.Forms.LinkLabel labelFeedInfo;
        private System.Windows.Forms.ImageList images;
        private System.Windows.Forms.Label labelNewItemsArrived;
        private System.Windows.Forms.Label link1Arrow;
        private System.Windows.Forms.Label link2Arrow;
        private LinkLabelHover link1Label;
        private System.Windows.Forms.Label link3Arrow;
        private System.Windows.Forms.Label link5Arrow;
        private LinkLabelHover link5Label;
        private System.Windows.Forms.Label link4Arrow;
        private LinkLabelHover link2Label;
        private LinkLabelHover link3Label;
        private LinkLabelHover link4Label;
        private System.Windows.Forms.Label separatorLabel;
        private System.Windows.Forms.PictureBox topLeftIcon;
        private System.Windows.Forms.Label closeButton;
        private System.Windows.Forms.Label stayOpenButton;
        private System.Windows.Forms.Label link1ThumbnailLabel;
        private System.Windows.Forms.Label link2ThumbnailLabel;
        private System.Windows.Forms.PictureBox link1Thumbnail;
        private System.Windows.Forms.Label link5ThumbnailLabel;
        private System.Windows.Forms.Label link4ThumbnailLabel;
        private System.Windows.Forms.Label link3ThumbnailLabel;
        private System.Windows.Forms.PictureBox link2Thumbnail;
        private System.Windows.Forms.PictureBox link3Thumbnail;
        private System.Windows.Forms.PictureBox link4Thumbnail;
        private System.Windows.Forms.PictureBox link5Thumbnail;
        private System.Windows.Forms.PictureBox testPicture;
        private System.Windows.Forms.Label testLabel;
        public bool BuildForm()
        {
            labelFeedInfo.Text = "New Comics Available";
            // tells the user how many new comics are available.
            
            // temporary..
            testLabel.Visible = false;
            testPicture.Visible = false;
            

            int numNew = ComicTray.Data.AvailableImages.Singleton.Available.CountNew;
            labelNewItemsArrived.Text = 
                string.Format("{0} new comic{1} received", numNew, (numNew == 1 ? "" : "s"));

            // perform this query only once
            topImageGroups = ComicTray.Data.AvailableImages.Singleton.Available.GetTopGroupsForNewItems(NUM_ITEMS);

            firstSuccessIndex = -1;
            for (int i = 0; i < NUM_ITEMS; i++) {
                ComicTray.Data.ImageGroup group = topImageGroups[i] as ComicTray.Data.ImageGroup;

                if (group != null) {

                    if(showLinkItem(i, group) && firstSuccessIndex == -1)
                        firstSuccessIndex = i;
                } else {
                    hideLinkItem(i);
                }
            }
            if(firstSuccessIndex >= 0)
            {
                System.Windows.Forms.PictureBox firstThumbnail = findThumbnail(firstSuccessIndex);
                System.Windows.Forms.Label firstLabel = findThumbnailLabel(firstSuccessIndex);
                firstThumbnail.Visible = true;
                firstLabel.Visible = true;
            }

            Application.DoEvents();

            return true;
        }

        public void RefreshItem()
        {
            int numNew = ComicTray.Data.AvailableImages.Singleton.Available.CountNew;
            labelNewItemsArrived.Text = 
                string.Format("{0} new comic{1} available", numNew, (numNew == 1 ? "" : "s"));


            bool updatedImage = false;
            if(topImageGroups != null) {
            updatedImage = showLinkItem(lastClickedIndex, (ComicTray.Data.ImageGroup)topImageGroups[lastClickedIndex]);
            }
            if(updatedImage)
            {
                System.Windows.Forms.PictureBox clickedThumbnail = findThumbnail(lastClickedIndex);
                System.Windows.Forms.Label clickedLabel = findThumbnailLabel(lastClickedIndex);
                clickedThumbnail.Visible = true;
                clickedLabel.Visible = true;
            }

            Application.DoEvents();
        }

        /// <summary>
        /// Shows a comic group item in the item list on the link screen.
        /// </summary>
        private bool showLinkItem(int index, ComicTray.Data.ImageGroup group)
        {
            try {
                System.Windows.Forms.Label linkArrow = findLinkArrow(index);
                System.Windows.Forms.LinkLabel linkLabel = findLinkLabel(index);
                System.Windows.Forms.PictureBox thumbnail = findThumbnail(index);
                System.Windows.Forms.Label thumbnailLabel = findThumbnailLabel(index);

                thumbnail.Tag = null;
                thumbnailLabel.Tag = null;

                bool foundThumbnail = false;
                ComicTray.Data.ImageInstance image = group.FindFirstNewImage();
                if(image != null) {

                    //GET SUBSCRIPTION INFO from the first-new image (what if multiple are new?)
                    ComicTray.Data.SubscriptionInstance subscription =
                        ComicTray.Data.SubscriptionList.FindSubscription(image.SubscriptionID,
                            ComicTray.Data.SubscriptionList.Singleton.AvailableSubscriptions);
                    
                    if(ComicTray.Data.Thumbnails.LoadImageIntoPicture(thumbnail, 
                            thumbnailLabel, subscription, image.ComicDate, "", this.toolTips, true)) {
                        thumbnail.Tag = image;
                        thumbnailLabel.Tag = image;
                        foundThumbnail = true;
                    }
                } 
                thumbnail.Visible = false;
                thumbnailLabel.Visible = false;

                //put up the UI
                linkArrow.Visible = true;
                linkArrow.Tag = image;

                linkLabel.Text = string.Format("{0} ({1})", group.Name, group.CountNew);
                linkLabel.Visible = true;
                linkLabel.Tag = image;

                return foundThumbnail;
            } catch (Exception ex) {
                ComicTray.Utility.ErrorLog.Log("Unable to show comic thumbnail on popup. Index:" + index, ex);
            }
            return false;
        }

        private void hideLinkItem(int index)
        {
            try {
                System.Windows.Forms.Label linkArrow = findLinkArrow(index);
                System.Windows.Forms.LinkLabel linkLabel = findLinkLabel(index);
                System.Windows.Forms.PictureBox thumbnail = findThumbnail(index);
                System.Windows.Forms.Label thumbnailLabel = findThumbnailLabel(index);

                //take down the UI
                linkArrow.Visible = false;
                linkArrow.Tag = null;

                linkLabel.Visible = false;
                linkLabel.Tag = null;

                thumbnail.Visible = false;
                thumbnail.Tag = null;
                
                thumbnailLabel.Visible = false;
                thumbnailLabel.Tag = null;
            } catch (Exception ex) {
                ComicTray.Utility.ErrorLog.Log("Unable to hide comic thumbnail on popup. Index:" + index, ex);
            }
        }


        /// <summary>
        /// click on any of the thumbnails or labels here and the form is closed, and it opens the associated new comic
        /// </summary>
        private void link_Click(object sender, System.EventArgs e)
        {
            if(sender is Control) {
                Control control = (Control)sender;
                if(control.Tag is ComicTray.Data.ImageInstance) {

                    ComicTray.Data.ImageInstance image = control.Tag as ComicTray.Data.ImageInstance;
                    image.IsNew = false;

                    ComicTray.Client.ComicViewer.OpenComic(image.SubscriptionID, image.ComicDate);
                                        
                    //queue the refreshing on this form's thread, so the viewer shows first and you then see the changes!
                    this.lastClickedIndex = this.getLinkNumberFromControl(control) - 1;
                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.RefreshItem));
                }
            } else {
                ComicTray.Utility.ErrorLog.Log("NonControl object was sent to link_Click!");
            }
        }

        private void link_MouseEnter(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Hand;

            try {
                System.Windows.Forms.Control control = (System.Windows.Forms.Control)sender;
                int linkNumber = this.getLinkNumberFromControl(control) - 1;


                for(int i = 0; i < NUM_ITEMS; i++) {

                    System.Windows.Forms.PictureBox thumbnail = findThumbnail(i);
                    System.Windows.Forms.Label thumbnailLabel = findThumbnailLabel(i);

                    if(i == linkNumber) {
                        if(thumbnail.Tag == null || thumbnailLabel.Tag == null)
                            return;
                    }
                }

                for(int i = 0; i < NUM_ITEMS; i++) {

                    System.Windows.Forms.PictureBox thumbnail = findThumbnail(i);
                    System.Windows.Forms.Label thumbnailLabel = findThumbnailLabel(i);

                    if(i == linkNumber) {
                        //set as visible
                        thumbnail.Visible = true;
                        thumbnailLabel.Visible = true;
                    } else {
                        //if it isn't the point of interest, make it invisible
                        thumbnail.Visible = false;
                        thumbnailLabel.Visible = false;
                    }
                }
            }
            catch(Exception ex) {
                ComicTray.Utility.ErrorLog.Log("Error on link mouseover enter", ex);
            }
        }

        private void link_MouseLeave(object sender, System.EventArgs e)
        {
            //set cursor back to default
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        public void StartAnimation(object sender, System.EventArgs e)
        {
            this.Animate();
        }

        private void closeButton_Click(object sender, System.EventArgs e)
        {
            RequestClose();
        }
        
        private void NewComicAlert_AnimatingDone(object sender, EventArgs e)
        {
            this.Close();
        }

        private void closeButton_MouseEnter(object sender, System.EventArgs e)
        {
            if(this.closeButton.ImageIndex != 2) {
                this.closeButton.ImageIndex = 2;
            }
        }

        private void closeButton_MouseLeave(object sender, System.EventArgs e)
        {
            if(this.closeButton.ImageIndex != 1) {
                this.closeButton.ImageIndex = 1;
            }
        }

        private void closeButton_Click_1(object sender, System.EventArgs e)
        {
            RequestClose();
        }

        private void stayOpenButton_Click(object sender, System.EventArgs e)
        {
            this.stayOpenButton.Visible = false;
            this.Persistent = true;

            // so Alt+Tab has a chance to find it
            this.TopMost = false;
            this.ShowInTaskbar = true;
        }

        private void control_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if(sender is Control) {
                e = new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks, e.X + ((Control)sender).Location.X, e.Y + ((Control)sender).Location.Y, e.Delta);
            }
            this.OnMouseUp(e);
        }

        private void control_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if(sender is Control) {
                e = new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks, e.X + ((Control)sender).Location.X, e.Y + ((Control)sender).Location.Y, e.Delta);
            }
            this.OnMouseDown(e);
        }

        private void control_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if(sender is Control) {
                e = new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks, e.X + ((Control)sender).Location.X, e.Y + ((Control)sender).Location.Y, e.Delta);
            }
            this.OnMouseMove(e);
        }

        private void controlPointer_Hover(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        private void controlPointer_Leave(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void linkLabel_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            link_Click(sender, new EventArgs());
        }
        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        private int lastClickedIndex = 0;
        
        //for tooltips
        System.Windows.Forms.ToolTip toolTips = new System.Windows.Forms.ToolTip();
        ComicTray.Data.ImageGroup[] topImageGroups = null;
        int firstSuccessIndex = -1;

        private const int NUM_ITEMS = 5;


        //CONSTRUCTOR
        public NewComicAlert() : base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            toolTips.InitialDelay = 700; // in milliseconds

            //if the user moves this alert, keep it open
            this.StackMode = Genghis.Windows.Forms.StackMode.None;

            this.Moved += new EventHandler(this.stayOpenButton_Click);
        }
 
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
                toolTips.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.PictureBox findThumbnail(int index) {
            System.Windows.Forms.PictureBox thumb = null;
            switch(index) {
                case 0:
                    thumb = link1Thumbnail;
                    break;
                case 1:
                    thumb = link2Thumbnail;
                    break;
                case 2:
                    thumb = link3Thumbnail;
                    break;
                case 3:
                    thumb = link4Thumbnail;
                    break;
                case 4:
                    thumb = link5Thumbnail;
                    break;
            }
            if(thumb == null) ComicTray.Utility.ErrorLog.Log("Tried to receive invalid thumbnail at index:" + index);
            return thumb;
        }

        private System.Windows.Forms.Label findThumbnailLabel(int index) {
            System.Windows.Forms.Label label = null;
            switch(index) {
                case 0:
                    label = link1ThumbnailLabel;
                    break;
                case 1:
                    label = link2ThumbnailLabel;
                    break;
                case 2:
                    label = link3ThumbnailLabel;
                    break;
                case 3:
                    label = link4ThumbnailLabel;
                    break;
                case 4:
                    label = link5ThumbnailLabel;
                    break;
            }
            if(label == null) ComicTray.Utility.ErrorLog.Log("Tried to receive invalid thumbnail label at index:" + index);
            return label;
        }

        private System.Windows.Forms.Label findLinkArrow(int index) {
            System.Windows.Forms.Label arrow = null;
            switch(index) {
                case 0:
                    arrow = link1Arrow;
                    break;
                case 1:
                    arrow = link2Arrow;
                    break;
                case 2:
                    arrow = link3Arrow;
                    break;
                case 3:
                    arrow = link4Arrow;
                    break;
                case 4:
                    arrow = link5Arrow;
                    break;
            }
            if(arrow == null) ComicTray.Utility.ErrorLog.Log("Tried to receive invalid link arrow at index:" + index);
            return arrow;
        }

        private System.Windows.Forms.LinkLabel findLinkLabel(int index) {
            System.Windows.Forms.LinkLabel linkLabel = null;
            switch(index) {
                case 0:
                    linkLabel = link1Label;
                    break;
                case 1:
                    linkLabel = link2Label;
                    break;
                case 2:
                    linkLabel = link3Label;
                    break;
                case 3:
                    linkLabel = link4Label;
                    break;
                case 4:
                    linkLabel = link5Label;
                    break;
            }
            if(linkLabel == null) ComicTray.Utility.ErrorLog.Log("Tried to receive invalid link label at index:" + index);
            return linkLabel;
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NewComicAlert));
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.link1Arrow = new System.Windows.Forms.Label();
            this.separatorLabel = new System.Windows.Forms.Label();
            this.labelFeedInfo = new System.Windows.Forms.LinkLabel();
            this.topLeftIcon = new System.Windows.Forms.PictureBox();
            this.labelNewItemsArrived = new System.Windows.Forms.Label();
            this.link2Arrow = new System.Windows.Forms.Label();
            this.link3Arrow = new System.Windows.Forms.Label();
            this.link5Arrow = new System.Windows.Forms.Label();
            this.link1Label = new ComicTray.Components.AlertWindows.LinkLabelHover();
            this.link5Label = new ComicTray.Components.AlertWindows.LinkLabelHover();
            this.link1ThumbnailLabel = new System.Windows.Forms.Label();
            this.link4Arrow = new System.Windows.Forms.Label();
            this.link2Label = new ComicTray.Components.AlertWindows.LinkLabelHover();
            this.link3Label = new ComicTray.Components.AlertWindows.LinkLabelHover();
            this.link4Label = new ComicTray.Components.AlertWindows.LinkLabelHover();
            this.closeButton = new System.Windows.Forms.Label();
            this.stayOpenButton = new System.Windows.Forms.Label();
            this.link2ThumbnailLabel = new System.Windows.Forms.Label();
            this.link1Thumbnail = new System.Windows.Forms.PictureBox();
            this.link5ThumbnailLabel = new System.Windows.Forms.Label();
            this.link4ThumbnailLabel = new System.Windows.Forms.Label();
            this.link3ThumbnailLabel = new System.Windows.Forms.Label();
            this.link2Thumbnail = new System.Windows.Forms.PictureBox();
            this.link3Thumbnail = new System.Windows.Forms.PictureBox();
            this.link4Thumbnail = new System.Windows.Forms.PictureBox();
            this.link5Thumbnail = new System.Windows.Forms.PictureBox();
            this.testPicture = new System.Windows.Forms.PictureBox();
            this.testLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // images
            //
            this.images.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.images.ImageSize = new System.Drawing.Size(16, 16);
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            //
            // link1Arrow
            //
            this.link1Arrow.BackColor = System.Drawing.Color.Transparent;
            this.link1Arrow.ImageIndex = 1;
            this.link1Arrow.ImageList = this.images;
            this.link1Arrow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.link1Arrow.Location = new System.Drawing.Point(8, 56);
            this.link1Arrow.Name = "link1Arrow";
            this.link1Arrow.Size = new System.Drawing.Size(12, 15);
            this.link1Arrow.TabIndex = 30;
            this.link1Arrow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.link1Arrow.Click += new System.EventHandler(this.link_Click);
            this.link1Arrow.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.link1Arrow.MouseEnter += new System.EventHandler(this.link_MouseEnter);
            this.link1Arrow.MouseLeave += new System.EventHandler(this.link_MouseLeave);
            this.link1Arrow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.link1Arrow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            //
            // separatorLabel
            //
            this.separatorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separatorLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.separatorLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.separatorLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.separatorLabel.ForeColor = System.Drawing.Color.White;
            this.separatorLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.separatorLabel.Location = new System.Drawing.Point(5, 27);
            this.separatorLabel.Name = "separatorLabel";
            this.separatorLabel.Size = new System.Drawing.Size(255, 2);
            this.separatorLabel.TabIndex = 31;
            this.separatorLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.separatorLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.separatorLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            //
            // labelFeedInfo
            //
            this.labelFeedInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFeedInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelFeedInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelFeedInfo.ForeColor = System.Drawing.Color.Firebrick;
            this.labelFeedInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelFeedInfo.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.labelFeedInfo.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.labelFeedInfo.LinkColor = System.Drawing.Color.Firebrick;
            this.labelFeedInfo.Location = new System.Drawing.Point(27, 8);
            this.labelFeedInfo.Name = "labelFeedInfo";
            this.labelFeedInfo.Size = new System.Drawing.Size(141, 14);
            this.labelFeedInfo.TabIndex = 32;
            this.labelFeedInfo.Text = "New Comic Alert (test)";
            this.labelFeedInfo.UseMnemonic = false;
            this.labelFeedInfo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.labelFeedInfo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.labelFeedInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            //
            // topLeftIcon
            //
            this.topLeftIcon.BackColor = System.Drawing.Color.Transparent;
            this.topLeftIcon.Image = ((System.Drawing.Image)(resources.GetObject("topLeftIcon.Image")));
            this.topLeftIcon.Location = new System.Drawing.Point(8, 6);
            this.topLeftIcon.Name = "topLeftIcon";
            this.topLeftIcon.Size = new System.Drawing.Size(16, 16);
            this.topLeftIcon.TabIndex = 33;
            this.topLeftIcon.TabStop = false;
            this.topLeftIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.topLeftIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.topLeftIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            //
            // labelNewItemsArrived
            //
            this.labelNewItemsArrived.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelNewItemsArrived.BackColor = System.Drawing.Color.Transparent;
            this.labelNewItemsArrived.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelNewItemsArrived.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelNewItemsArrived.Location = new System.Drawing.Point(8, 33);
            this.labelNewItemsArrived.Name = "labelNewItemsArrived";
            this.labelNewItemsArrived.Size = new System.Drawing.Size(248, 15);
            this.labelNewItemsArrived.TabIndex = 34;
            this.labelNewItemsArrived.Text = "25 new comics received";
            this.labelNewItemsArrived.UseMnemonic = false;
            this.labelNewItemsArrived.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.labelNewItemsArrived.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.labelNewItemsArrived.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            //
            // link2Arrow
            //
            this.link2Arrow.BackColor = System.Drawing.Color.Transparent;
            this.link2Arrow.ImageIndex = 1;
            this.link2Arrow.ImageList = this.images;
            this.link2Arrow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.link2Arrow.Location = new System.Drawing.Point(8, 74);
            this.link2Arrow.Name = "link2Arrow";
            this.link2Arrow.Size = new System.Drawing.Size(12, 15);
            this.link2Arrow.TabIndex = 30;
            this.link2Arrow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.link2Arrow.Click += new System.EventHandler(this.link_Click);
            this.link2Arrow.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.link2Arrow.MouseEnter += new System.EventHandler(this.link_MouseEnter);
            this.link2Arrow.MouseLeave += new System.EventHandler(this.link_MouseLeave);
            this.link2Arrow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.link2Arrow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            //
            // link3Arrow
            //
            this.link3Arrow.BackColor = System.Drawing.Color.Transparent;
            this.link3Arrow.ImageIndex = 1;
            this.link3Arrow.ImageList = this.images;
            this.link3Arrow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.link3Arrow.Location = new System.Drawing.Point(8, 92);
            this.link3Arrow.Name = "link3Arrow";
            this.link3Arrow.Size = new System.Drawing.Size(12, 15);
            this.link3Arrow.TabIndex = 30;
            this.link3Arrow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.link3Arrow.Click += new System.EventHandler(this.link_Click);
            this.link3Arrow.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.link3Arrow.MouseEnter += new System.EventHandler(this.link_MouseEnter);
            this.link3Arrow.MouseLeave += new System.EventHandler(this.link_MouseLeave);
            this.link3Arrow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.link3Arrow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            //
            // link5Arrow
            //
            this.link5Arrow.BackColor = System.Drawing.Color.Transparent;
            this.link5Arrow.ImageIndex = 1;
            this.link5Arrow.ImageList = this.images;
            this.link5Arrow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.link5Arrow.Location = new System.Drawing.Point(8, 128);
            this.link5Arrow.Name = "link5Arrow";
            this.link5Arrow.Size = new System.Drawing.Size(12, 15);
            this.link5Arrow.TabIndex = 30;
            this.link5Arrow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.link5Arrow.Click += new System.EventHandler(this.link_Click);
            this.link5Arrow.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.link5Arrow.MouseEnter += new System.EventHandler(this.link_MouseEnter);
            this.link5Arrow.MouseLeave += new System.EventHandler(this.link_MouseLeave);
            this.link5Arrow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.link5Arrow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            //
            // link1Label
            //
            this.link1Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.link1Label.BackColor = System.Drawing.Color.Transparent;
            this.link1Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.link1Label.Font = new System.Drawing.Font("Tahoma", 8F);
            this.link1Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.link1Label.LinkArea = new System.Windows.Forms.LinkArea(0, 72);
            this.link1Label.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.link1Label.Location = new System.Drawing.Point(26, 57);
            this.link1Label.Name = "link1Label";
            this.link1Label.Size = new System.Drawing.Size(142, 15);
            this.link1Label.TabIndex = 35;
            this.link1Label.TabStop = true;
            this.link1Label.Text = "Dilbert (10)";
            this.link1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.link1Label.UseMnemonic = false;
            this.link1Label.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Click);
            this.link1Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.link1Label.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.link1Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.link1Label.LinkEnter += new System.EventHandler(this.link_MouseEnter);
            this.link1Label.LinkLeave += new System.EventHandler(this.link_MouseLeave);
            //
            // link5Label
            //
            this.link5Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.link5Label.BackColor = System.Drawing.Color.Transparent;
            this.link5Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.link5Label.Font = new System.Drawing.Font("Tahoma", 8F);
            this.link5Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.link5Label.LinkArea = new System.Windows.Forms.LinkArea(0, 72);
            this.link5Label.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.link5Label.Location = new System.Drawing.Point(26, 129);
            this.link5Label.Name = "link5Label";
            this.link5Label.Size = new System.Drawing.Size(142, 15);
            this.link5Label.TabIndex = 36;
            this.link5Label.TabStop = true;
            this.link5Label.Text = "Other Comics (6)";
            this.link5Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.link5Label.UseMnemonic = false;
            this.link5Label.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Click);
            this.link5Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.link5Label.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.link5Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.link5Label.LinkEnter += new System.EventHandler(this.link_MouseEnter);
            this.link5Label.LinkLeave += new System.EventHandler(this.link_MouseLeave);
            //
            // link1ThumbnailLabel
            //
            this.link1ThumbnailLabel.BackColor = System.Drawing.Color.Transparent;
            this.link1ThumbnailLabel.Location = new System.Drawing.Point(176, 132);
            this.link1ThumbnailLabel.Name = "link1ThumbnailLabel";
            this.link1ThumbnailLabel.Size = new System.Drawing.Size(72, 16);
            this.link1ThumbnailLabel.TabIndex = 38;
            this.link1ThumbnailLabel.Text = "Mar 12";
            this.link1ThumbnailLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.link1ThumbnailLabel.Visible = false;
            this.link1ThumbnailLabel.Click += new System.EventHandler(this.link_Click);
            this.link1ThumbnailLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.link1ThumbnailLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.link1ThumbnailLabel.MouseEnter += new System.EventHandler(this.controlPointer_Hover);
            this.link1ThumbnailLabel.MouseLeave += new System.EventHandler(this.controlPointer_Leave);
            this.link1ThumbnailLabel.MouseHover += new System.EventHandler(this.controlPointer_Hover);
            this.link1ThumbnailLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            //
            // link4Arrow
            //
            this.link4Arrow.BackColor = System.Drawing.Color.Transparent;
            this.link4Arrow.ImageIndex = 1;
            this.link4Arrow.ImageList = this.images;
            this.link4Arrow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.link4Arrow.Location = new System.Drawing.Point(8, 110);
            this.link4Arrow.Name = "link4Arrow";
            this.link4Arrow.Size = new System.Drawing.Size(12, 15);
            this.link4Arrow.TabIndex = 39;
            this.link4Arrow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.link4Arrow.Click += new System.EventHandler(this.link_Click);
            this.link4Arrow.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.link4Arrow.MouseEnter += new System.EventHandler(this.link_MouseEnter);
            this.link4Arrow.MouseLeave += new System.EventHandler(this.link_MouseLeave);
            this.link4Arrow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.link4Arrow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            //
            // link2Label
            //
            this.link2Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.link2Label.BackColor = System.Drawing.Color.Transparent;
            this.link2Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.link2Label.Font = new System.Drawing.Font("Tahoma", 8F);
            this.link2Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.link2Label.LinkArea = new System.Windows.Forms.LinkArea(0, 72);
            this.link2Label.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.link2Label.Location = new System.Drawing.Point(26, 75);
            this.link2Label.Name = "link2Label";
            this.link2Label.Size = new System.Drawing.Size(142, 15);
            this.link2Label.TabIndex = 40;
            this.link2Label.TabStop = true;
            this.link2Label.Text = "Calvin & Hobbes (5)";
            this.link2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.link2Label.UseMnemonic = false;
            this.link2Label.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Click);
            this.link2Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.link2Label.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.link2Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.link2Label.LinkEnter += new System.EventHandler(this.link_MouseEnter);
            this.link2Label.LinkLeave += new System.EventHandler(this.link_MouseLeave);
            //
            // link3Label
            //
            this.link3Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.link3Label.BackColor = System.Drawing.Color.Transparent;
            this.link3Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.link3Label.Font = new System.Drawing.Font("Tahoma", 8F);
            this.link3Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.link3Label.LinkArea = new System.Windows.Forms.LinkArea(0, 72);
            this.link3Label.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.link3Label.Location = new System.Drawing.Point(26, 93);
            this.link3Label.Name = "link3Label";
            this.link3Label.Size = new System.Drawing.Size(142, 15);
            this.link3Label.TabIndex = 41;
            this.link3Label.TabStop = true;
            this.link3Label.Text = "Garfield (4)";
            this.link3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.link3Label.UseMnemonic = false;
            this.link3Label.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Click);
            this.link3Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.link3Label.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.link3Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.link3Label.LinkEnter += new System.EventHandler(this.link_MouseEnter);
            this.link3Label.LinkLeave += new System.EventHandler(this.link_MouseLeave);
            //
            // link4Label
            //
            this.link4Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.link4Label.BackColor = System.Drawing.Color.Transparent;
            this.link4Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.link4Label.Font = new System.Drawing.Font("Tahoma", 8F);
            this.link4Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.link4Label.LinkArea = new System.Windows.Forms.LinkArea(0, 72);
            this.link4Label.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.link4Label.Location = new System.Drawing.Point(26, 111);
            this.link4Label.Name = "link4Label";
            this.link4Label.Size = new System.Drawing.Size(142, 15);
            this.link4Label.TabIndex = 42;
            this.link4Label.TabStop = true;
            this.link4Label.Text = "PvP (1)";
            this.link4Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.link4Label.UseMnemonic = false;
            this.link4Label.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Click);
            this.link4Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.link4Label.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.link4Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.link4Label.LinkEnter += new System.EventHandler(this.link_MouseEnter);
            this.link4Label.LinkLeave += new System.EventHandler(this.link_MouseLeave);
            //
            // closeButton
            //
            this.closeButton.BackColor = System.Drawing.Color.Transparent;
            this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("closeButton.Image")));
            this.closeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.closeButton.Location = new System.Drawing.Point(244, 6);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(16, 16);
            this.closeButton.TabIndex = 43;
            this.closeButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click_1);
            //
            // stayOpenButton
            //
            this.stayOpenButton.BackColor = System.Drawing.Color.Transparent;
            this.stayOpenButton.Image = ((System.Drawing.Image)(resources.GetObject("stayOpenButton.Image")));
            this.stayOpenButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stayOpenButton.Location = new System.Drawing.Point(222, 6);
            this.stayOpenButton.Name = "stayOpenButton";
            this.stayOpenButton.Size = new System.Drawing.Size(16, 16);
            this.stayOpenButton.TabIndex = 44;
            this.stayOpenButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.stayOpenButton.Click += new System.EventHandler(this.stayOpenButton_Click);
            this.stayOpenButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.stayOpenButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.stayOpenButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            //
            // link2ThumbnailLabel
            //
            this.link2ThumbnailLabel.BackColor = System.Drawing.Color.Transparent;
            this.link2ThumbnailLabel.Location = new System.Drawing.Point(176, 132);
            this.link2ThumbnailLabel.Name = "link2ThumbnailLabel";
            this.link2ThumbnailLabel.Size = new System.Drawing.Size(72, 16);
            this.link2ThumbnailLabel.TabIndex = 46;
            this.link2ThumbnailLabel.Text = "Mar 12";
            this.link2ThumbnailLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.link2ThumbnailLabel.Visible = false;
            this.link2ThumbnailLabel.Click += new System.EventHandler(this.link_Click);
            this.link2ThumbnailLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.link2ThumbnailLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.link2ThumbnailLabel.MouseEnter += new System.EventHandler(this.controlPointer_Hover);
            this.link2ThumbnailLabel.MouseLeave += new System.EventHandler(this.controlPointer_Leave);
            this.link2ThumbnailLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            //
            // link1Thumbnail
            //
            this.link1Thumbnail.BackColor = System.Drawing.Color.Transparent;
            this.link1Thumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.link1Thumbnail.Location = new System.Drawing.Point(176, 56);
            this.link1Thumbnail.Name = "link1Thumbnail";
            this.link1Thumbnail.Size = new System.Drawing.Size(75, 75);
            this.link1Thumbnail.TabIndex = 53;
            this.link1Thumbnail.TabStop = false;
            this.link1Thumbnail.Visible = false;
            this.link1Thumbnail.Click += new System.EventHandler(this.link_Click);
            this.link1Thumbnail.MouseEnter += new System.EventHandler(this.controlPointer_Hover);
            this.link1Thumbnail.MouseLeave += new System.EventHandler(this.controlPointer_Leave);
            //
            // link5ThumbnailLabel
            //
            this.link5ThumbnailLabel.BackColor = System.Drawing.Color.Transparent;
            this.link5ThumbnailLabel.Location = new System.Drawing.Point(176, 132);
            this.link5ThumbnailLabel.Name = "link5ThumbnailLabel";
            this.link5ThumbnailLabel.Size = new System.Drawing.Size(72, 16);
            this.link5ThumbnailLabel.TabIndex = 54;
            this.link5ThumbnailLabel.Text = "Mar 12";
            this.link5ThumbnailLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.link5ThumbnailLabel.Visible = false;
            this.link5ThumbnailLabel.Click += new System.EventHandler(this.link_Click);
            this.link5ThumbnailLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.link5ThumbnailLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.link5ThumbnailLabel.MouseEnter += new System.EventHandler(this.controlPointer_Hover);
            this.link5ThumbnailLabel.MouseLeave += new System.EventHandler(this.controlPointer_Leave);
            this.link5ThumbnailLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            //
            // link4ThumbnailLabel
            //
            this.link4ThumbnailLabel.BackColor = System.Drawing.Color.Transparent;
            this.link4ThumbnailLabel.Location = new System.Drawing.Point(176, 132);
            this.link4ThumbnailLabel.Name = "link4ThumbnailLabel";
            this.link4ThumbnailLabel.Size = new System.Drawing.Size(72, 16);
            this.link4ThumbnailLabel.TabIndex = 55;
            this.link4ThumbnailLabel.Text = "Mar 12";
            this.link4ThumbnailLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.link4ThumbnailLabel.Visible = false;
            this.link4ThumbnailLabel.Click += new System.EventHandler(this.link_Click);
            this.link4ThumbnailLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.link4ThumbnailLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.link4ThumbnailLabel.MouseEnter += new System.EventHandler(this.controlPointer_Hover);
            this.link4ThumbnailLabel.MouseLeave += new System.EventHandler(this.controlPointer_Leave);
            this.link4ThumbnailLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            //
            // link3ThumbnailLabel
            //
            this.link3ThumbnailLabel.BackColor = System.Drawing.Color.Transparent;
            this.link3ThumbnailLabel.Location = new System.Drawing.Point(176, 132);
            this.link3ThumbnailLabel.Name = "link3ThumbnailLabel";
            this.link3ThumbnailLabel.Size = new System.Drawing.Size(72, 16);
            this.link3ThumbnailLabel.TabIndex = 56;
            this.link3ThumbnailLabel.Text = "Mar 12";
            this.link3ThumbnailLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.link3ThumbnailLabel.Visible = false;
            this.link3ThumbnailLabel.Click += new System.EventHandler(this.link_Click);
            this.link3ThumbnailLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.link3ThumbnailLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.link3ThumbnailLabel.MouseEnter += new System.EventHandler(this.controlPointer_Hover);
            this.link3ThumbnailLabel.MouseLeave += new System.EventHandler(this.controlPointer_Leave);
            this.link3ThumbnailLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            //
            // link2Thumbnail
            //
            this.link2Thumbnail.BackColor = System.Drawing.Color.Transparent;
            this.link2Thumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.link2Thumbnail.Location = new System.Drawing.Point(176, 56);
            this.link2Thumbnail.Name = "link2Thumbnail";
            this.link2Thumbnail.Size = new System.Drawing.Size(75, 75);
            this.link2Thumbnail.TabIndex = 57;
            this.link2Thumbnail.TabStop = false;
            this.link2Thumbnail.Visible = false;
            this.link2Thumbnail.Click += new System.EventHandler(this.link_Click);
            this.link2Thumbnail.MouseEnter += new System.EventHandler(this.controlPointer_Hover);
            this.link2Thumbnail.MouseLeave += new System.EventHandler(this.controlPointer_Leave);
            //
            // link3Thumbnail
            //
            this.link3Thumbnail.BackColor = System.Drawing.Color.Transparent;
            this.link3Thumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.link3Thumbnail.Location = new System.Drawing.Point(176, 56);
            this.link3Thumbnail.Name = "link3Thumbnail";
            this.link3Thumbnail.Size = new System.Drawing.Size(75, 75);
            this.link3Thumbnail.TabIndex = 58;
            this.link3Thumbnail.TabStop = false;
            this.link3Thumbnail.Visible = false;
            this.link3Thumbnail.Click += new System.EventHandler(this.link_Click);
            this.link3Thumbnail.MouseEnter += new System.EventHandler(this.controlPointer_Hover);
            this.link3Thumbnail.MouseLeave += new System.EventHandler(this.controlPointer_Leave);
            //
            // link4Thumbnail
            //
            this.link4Thumbnail.BackColor = System.Drawing.Color.Transparent;
            this.link4Thumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.link4Thumbnail.Location = new System.Drawing.Point(176, 56);
            this.link4Thumbnail.Name = "link4Thumbnail";
            this.link4Thumbnail.Size = new System.Drawing.Size(75, 75);
            this.link4Thumbnail.TabIndex = 59;
            this.link4Thumbnail.TabStop = false;
            this.link4Thumbnail.Visible = false;
            this.link4Thumbnail.Click += new System.EventHandler(this.link_Click);
            this.link4Thumbnail.MouseEnter += new System.EventHandler(this.controlPointer_Hover);
            this.link4Thumbnail.MouseLeave += new System.EventHandler(this.controlPointer_Leave);
            //
            // link5Thumbnail
            //
            this.link5Thumbnail.BackColor = System.Drawing.Color.Transparent;
            this.link5Thumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.link5Thumbnail.Location = new System.Drawing.Point(176, 56);
            this.link5Thumbnail.Name = "link5Thumbnail";
            this.link5Thumbnail.Size = new System.Drawing.Size(75, 75);
            this.link5Thumbnail.TabIndex = 60;
            this.link5Thumbnail.TabStop = false;
            this.link5Thumbnail.Visible = false;
            this.link5Thumbnail.Click += new System.EventHandler(this.link_Click);
            this.link5Thumbnail.MouseEnter += new System.EventHandler(this.controlPointer_Hover);
            this.link5Thumbnail.MouseLeave += new System.EventHandler(this.controlPointer_Leave);
            //
            // testPicture
            //
            this.testPicture.BackColor = System.Drawing.Color.Transparent;
            this.testPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.testPicture.Image = ((System.Drawing.Image)(resources.GetObject("testPicture.Image")));
            this.testPicture.Location = new System.Drawing.Point(176, 56);
            this.testPicture.Name = "testPicture";
            this.testPicture.Size = new System.Drawing.Size(75, 75);
            this.testPicture.TabIndex = 60;
            this.testPicture.TabStop = false;
            this.testPicture.Click += new System.EventHandler(this.link_Click);
            this.testPicture.MouseEnter += new System.EventHandler(this.controlPointer_Hover);
            this.testPicture.MouseLeave += new System.EventHandler(this.controlPointer_Leave);
            //
            // testLabel
            //
            this.testLabel.BackColor = System.Drawing.Color.Transparent;
            this.testLabel.Location = new System.Drawing.Point(176, 132);
            this.testLabel.Name = "testLabel";
            this.testLabel.Size = new System.Drawing.Size(72, 16);
            this.testLabel.TabIndex = 61;
            this.testLabel.Text = "Mar 12";
            this.testLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.testLabel.Click += new System.EventHandler(this.link_Click);
            this.testLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.testLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            this.testLabel.MouseEnter += new System.EventHandler(this.controlPointer_Hover);
            this.testLabel.MouseLeave += new System.EventHandler(this.controlPointer_Leave);
            this.testLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            //
            // NewComicAlert
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BorderStyle = Genghis.Windows.Forms.BorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(264, 156);
            this.Controls.Add(this.testLabel);
            this.Controls.Add(this.link5Thumbnail);
            this.Controls.Add(this.link4Thumbnail);
            this.Controls.Add(this.link3Thumbnail);
            this.Controls.Add(this.link2Thumbnail);
            this.Controls.Add(this.link3ThumbnailLabel);
            this.Controls.Add(this.link4ThumbnailLabel);
            this.Controls.Add(this.link5ThumbnailLabel);
            this.Controls.Add(this.link1Thumbnail);
            this.Controls.Add(this.link2ThumbnailLabel);
            this.Controls.Add(this.stayOpenButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.link4Label);
            this.Controls.Add(this.link3Label);
            this.Controls.Add(this.link2Label);
            this.Controls.Add(this.link1ThumbnailLabel);
            this.Controls.Add(this.link4Arrow);
            this.Controls.Add(this.link1Label);
            this.Controls.Add(this.topLeftIcon);
            this.Controls.Add(this.labelFeedInfo);
            this.Controls.Add(this.separatorLabel);
            this.Controls.Add(this.link1Arrow);
            this.Controls.Add(this.link2Arrow);
            this.Controls.Add(this.link3Arrow);
            this.Controls.Add(this.link5Arrow);
            this.Controls.Add(this.labelNewItemsArrived);
            this.Controls.Add(this.link5Label);
            this.Controls.Add(this.testPicture);
            this.Delay = 8000;
            this.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimizeBox = true;
            this.Name = "NewComicAlert";
            this.Speed = 55;
            this.StartColor = System.Drawing.Color.White;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "New Comic Alert";
            this.AnimatingDone += new System.EventHandler(this.NewComicAlert_AnimatingDone);
            this.ResumeLayout(false);

        }
        private int getLinkNumberFromControl(System.Windows.Forms.Control control) {
            if(control != null) {
                try {
                    int charIndex = control.Name.IndexOfAny(new char[] { '1', '2', '3', '4', '5' });
                    if(charIndex >= 0) {
                        string value = control.Name.Substring(charIndex, 1);
                        return int.Parse(value);
                    }
                } catch(Exception ex) {
                    ComicTray.Utility.ErrorLog.Log("Error retrieving the link number from control:" + control.Name, ex);
                }
            }
            return 0;
        }

        #endregion
        #endregion
    }
}

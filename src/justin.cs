/*
 * Shows a page of news summaries in a slider list, with back, next and refresh buttons. Each
 * button calls generateSliderListSummary, which fetches the page's entries on the UI thread and
 * rebuilds the list with placeholder thumbnails. It then queues one thread-pool worker per entry
 * to download that entry's picture, and updateListImage hands each picture back onto the UI
 * thread. summaryNewsList and the list items share index order, and that order is how a thumbnail
 * tap is mapped back to its entry. isVGA chooses between the VGA and QVGA image assets throughout.
 */
namespace stomp
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class justin : UserControl
    {
        private Panel panelScreen1;
        private PictureBox headerScreen1;
        private ARBOControls.PPC.SliderList.SliderList sliderList1;
        private PictureBox iconRefresh;
        private PictureBox iconPageBack;
        private PictureBox iconPageNumber;
        private PictureBox iconPageNext;
        private Panel titleScreen1Background;
        private Label titleScreen1;
        private PictureBox titleScreen1Border;
        /// <summary>
        /// Defaults to true and is not changed in this class. It picks the assets for the page
        /// number, thumbnails, panels and title colour.
        /// </summary>
        public bool isVGA = true;
        /// <summary>
        /// Set to true after the first successful load and never reset here.
        /// </summary>
        public bool loaded = false;
        /// <summary>
        /// Holds the entries behind the items now in sliderList1, in the same order. It is null
        /// until a load succeeds.
        /// </summary>
        private List<objects.summaryNewsObject> summaryNewsList = null;
        /// <summary>
        /// The back and next buttons keep this between 1 and 100.
        /// </summary>
        public int currentPage = 1;
        private IContainer components = null;

        /// <summary>
        /// Only the chrome images and the page-1 number are set here. The list stays empty until
        /// generateSliderListSummary is first called.
        /// </summary>
        public justin()
        {
            this.InitializeComponent();
            this.titleScreen1Border.Image = images.title_border;
            this.headerScreen1.Image = images.header_big;
            this.iconRefresh.Image = images.button_refresh;
            this.iconPageBack.Image = images.icon_page_previous;
            this.iconPageNext.Image = images.icon_page_next;
            this.iconPageNumber.Image = utilities.drawPageNumber(this.currentPage, this.isVGA);
        }

        private void iconRefresh_Click(object sender, EventArgs e)
        {
            this.generateSliderListSummary(this.currentPage);
        }

        /// <summary>
        /// The tapped item's position in sliderList1 indexes summaryNewsList. The matching entry
        /// goes to the displayResult method of the grandparent Form1.
        /// </summary>
        private void newsItem_OnThumbnailClicked(ARBOControls.PPC.SliderList.IItem Item)
        {
            (this.Parent.Parent as Form1).displayResult(this.summaryNewsList[this.sliderList1.Items.IndexOf(Item as ARBOControls.PPC.SliderList.HeadlineCheckItem)]);
        }

        private void iconPageBack_Click(object sender, EventArgs e)
        {
            // Back does nothing on page 1.
            if (this.currentPage != 1)
            {
                this.generateSliderListSummary(this.currentPage - 1);
            }
        }

        private void iconPageNext_Click(object sender, EventArgs e)
        {
            // Next does nothing on page 100. For example, page 99 moves to 100, and a further tap
            // is ignored.
            if (this.currentPage != 100)
            {
                this.generateSliderListSummary(this.currentPage + 1);
            }
        }

        public void generateSliderListSummary(int page)
        {
            // currentPage is updated before the fetch so the new number shows while it loads.
            // previousPage allows the change to be undone.
            int previousPage = this.currentPage;
            this.currentPage = page;
            this.iconPageNumber.Image = utilities.drawPageNumber(this.currentPage, this.isVGA);
            this.updateTitle();
            // Lets the new page image and title colours paint before the fetch blocks the UI
            // thread.
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            // This call runs on the UI thread and returns only when the page's entries are
            // fetched.
            List<objects.summaryNewsObject> pageNewsList = utilities.getSummaryNews("http://singaporeseen.stomp.com.sg/stomp/sgseen/4112/more_stories.html", this.currentPage, "<div class=\"innertube\">", "<div class=\"category_pagination\">");
            Cursor.Current = Cursors.Default;
            // On a null result the previous entries, currentPage and page image stay on screen.
            if (pageNewsList != null)
            {
                this.summaryNewsList = pageNewsList;
                // A new page starts scrolled to its first item.
                this.sliderList1.TopIndex = 0;
                this.sliderList1.Clear();
                this.sliderList1.BeginUpdate();
                for (int i = 0; i < this.summaryNewsList.Count; i++)
                {
                    ARBOControls.PPC.SliderList.HeadlineCheckItem item = new ARBOControls.PPC.SliderList.HeadlineCheckItem(this.sliderList1) {
                        IconChecked = null,
                        IconUnchecked = null,
                        Checked = false,
                        Tag = this.summaryNewsList[i].fullNewsLink
                    };
                    item.OnThumbnailClicked += new ARBOControls.PPC.SliderList.ThumbnailClicked(this.newsItem_OnThumbnailClicked);
                    item.TextColor = Color.Blue;
                    item.Font = new Font(this.Font.Name, 7f, FontStyle.Regular);
                    // Each item shows the title, a blank line, then the views and comments joined
                    // by " | ".
                    item.Text = this.summaryNewsList[i].fullNewsTitle + "\n\n" + this.summaryNewsList[i].fullNewsViews + " | " + this.summaryNewsList[i].fullNewsComments;
                    if (this.isVGA)
                    {
                        item.Thumbnail = images.vga_small;
                        item.Background = images.vga_panel;
                    }
                    else
                    {
                        item.Thumbnail = images.qvga_small;
                        item.Background = images.qvga_panel;
                    }
                    this.sliderList1.AddItem(item);
                }
                this.sliderList1.EndUpdate();
                this.loaded = true;
                // Thumbnails are fetched only after EndUpdate, so every list item already exists
                // when it is handed to a worker with its entry.
                List<ARBOControls.PPC.SliderList.IItem> pageItems = new List<ARBOControls.PPC.SliderList.IItem>(this.sliderList1.Items);
                // Index j pairs each entry with its item. After each work item is queued, the UI
                // thread sleeps 50 ms and pumps messages. So ten entries keep this loop running
                // for at least half a second.
                for (int j = 0; j < pageNewsList.Count; j++)
                {
                    ThreadPool.QueueUserWorkItem(new WaitCallback(this.getImageThread), new object[] { pageNewsList[j], pageItems[j] });
                    Thread.Sleep(50);
                    Application.DoEvents();
                }
            }
            else
            {
                this.currentPage = previousPage;
                this.iconPageNumber.Image = utilities.drawPageNumber(this.currentPage, this.isVGA);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. The state holds one entry of summaryNewsList and its
        /// item in sliderList1, so a later load that replaces both leaves this worker's pair intact.
        /// </summary>
        public void getImageThread(object summaryListEntry)
        {
            objects.summaryNewsObject summaryNews = ((object[]) summaryListEntry)[0] as objects.summaryNewsObject;
            // The bitmap is stored on the entry object itself, so it stays with that entry after
            // the worker ends.
            summaryNews.fullNewsPictureBitmap = utilities.getImageFromWeb(summaryNews.fullNewsPicture, "thumbs", this.isVGA);
            this.updateListImage(summaryNews, ((object[]) summaryListEntry)[1] as ARBOControls.PPC.SliderList.HeadlineCheckItem);
        }

        private void updateListImage(objects.summaryNewsObject summaryNews, ARBOControls.PPC.SliderList.HeadlineCheckItem item)
        {
            // Invoke is synchronous, so the worker waits until the UI thread has set the
            // thumbnail.
            if (this.InvokeRequired)
            {
                this.Invoke(new updateListImageDelegate(this.updateListImage), new object[] { summaryNews, item });
            }
            else
            {
                this.sliderList1.BeginUpdate();
                // A null bitmap keeps the placeholder thumbnail set when the item was built. An
                // item that a later load has removed takes its picture unseen.
                if (summaryNews.fullNewsPictureBitmap != null)
                {
                    item.Thumbnail = summaryNews.fullNewsPictureBitmap;
                }
                this.sliderList1.EndUpdate();
            }
        }

        /// <summary>
        /// Reads one pixel from the spacer image, at (0,1) for QVGA or (0,2) for VGA. That colour
        /// paints both the title label and its strip, replacing the designer colour.
        /// </summary>
        private void updateTitle()
        {
            Color pixel = images.qvga_panel_spacer_color.GetPixel(0, 1);
            if (this.isVGA)
            {
                pixel = images.vga_panel_spacer_color.GetPixel(0, 2);
            }
            this.titleScreen1.BackColor = pixel;
            this.titleScreen1Background.BackColor = pixel;
        }

        /// <summary>
        /// The button shows its pressed image between MouseDown and MouseUp. The same pattern is
        /// used for next and back below.
        /// </summary>
        private void iconRefresh_MouseDown(object sender, MouseEventArgs e)
        {
            this.iconRefresh.Image = images.button_refresh_on;
        }

        private void iconRefresh_MouseUp(object sender, MouseEventArgs e)
        {
            this.iconRefresh.Image = images.button_refresh;
        }

        private void iconPageNext_MouseDown(object sender, MouseEventArgs e)
        {
            this.iconPageNext.Image = images.icon_page_next_on;
        }

        private void iconPageNext_MouseUp(object sender, MouseEventArgs e)
        {
            this.iconPageNext.Image = images.icon_page_next;
        }

        private void iconPageBack_MouseDown(object sender, MouseEventArgs e)
        {
            this.iconPageBack.Image = images.icon_page_previous_on;
        }

        private void iconPageBack_MouseUp(object sender, MouseEventArgs e)
        {
            this.iconPageBack.Image = images.icon_page_previous;
        }

        /// <summary>
        /// Disposes the container only on an explicit dispose, then lets the base class release the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the control at a 240x226 design size with DPI scaling from 96. The layout is a
        /// 30-pixel header with the page buttons and refresh, a 15-pixel title strip at y 30, and
        /// the list from y 45 to the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelScreen1 = new Panel();
            this.titleScreen1Background = new Panel();
            this.titleScreen1Border = new PictureBox();
            this.titleScreen1 = new Label();
            this.iconRefresh = new PictureBox();
            this.iconPageNext = new PictureBox();
            this.iconPageNumber = new PictureBox();
            this.iconPageBack = new PictureBox();
            this.sliderList1 = new ARBOControls.PPC.SliderList.SliderList();
            this.headerScreen1 = new PictureBox();
            this.panelScreen1.SuspendLayout();
            this.titleScreen1Background.SuspendLayout();
            this.SuspendLayout();
            this.panelScreen1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.panelScreen1.BackColor = Color.Transparent;
            this.panelScreen1.Controls.Add(this.titleScreen1Background);
            this.panelScreen1.Controls.Add(this.iconRefresh);
            this.panelScreen1.Controls.Add(this.iconPageNext);
            this.panelScreen1.Controls.Add(this.iconPageNumber);
            this.panelScreen1.Controls.Add(this.iconPageBack);
            this.panelScreen1.Controls.Add(this.sliderList1);
            this.panelScreen1.Controls.Add(this.headerScreen1);
            this.panelScreen1.Location = new Point(0, 0);
            this.panelScreen1.Name = "panelScreen1";
            this.panelScreen1.Size = new Size(240, 226);
            this.titleScreen1Background.BackColor = Color.FromArgb(52, 89, 149);
            this.titleScreen1Background.Controls.Add(this.titleScreen1Border);
            this.titleScreen1Background.Controls.Add(this.titleScreen1);
            this.titleScreen1Background.Location = new Point(0, 30);
            this.titleScreen1Background.Name = "titleScreen1Background";
            this.titleScreen1Background.Size = new Size(240, 15);
            this.titleScreen1Border.Location = new Point(0, 14);
            this.titleScreen1Border.Name = "titleScreen1Border";
            this.titleScreen1Border.Size = new Size(240, 1);
            this.titleScreen1Border.SizeMode = PictureBoxSizeMode.StretchImage;
            this.titleScreen1.BackColor = Color.FromArgb(52, 89, 149);
            this.titleScreen1.Font = new Font("Tahoma", 8f, FontStyle.Bold);
            this.titleScreen1.ForeColor = Color.White;
            this.titleScreen1.Location = new Point(5, 0);
            this.titleScreen1.Name = "titleScreen1";
            this.titleScreen1.Size = new Size(230, 15);
            this.titleScreen1.Text = "Just In";
            this.iconRefresh.Location = new Point(175, 0);
            this.iconRefresh.Name = "iconRefresh";
            this.iconRefresh.Size = new Size(65, 30);
            this.iconRefresh.SizeMode = PictureBoxSizeMode.StretchImage;
            this.iconRefresh.Click += new EventHandler(this.iconRefresh_Click);
            this.iconRefresh.MouseDown += new MouseEventHandler(this.iconRefresh_MouseDown);
            this.iconRefresh.MouseUp += new MouseEventHandler(this.iconRefresh_MouseUp);
            this.iconPageNext.BackColor = Color.Transparent;
            this.iconPageNext.Location = new Point(61, 0);
            this.iconPageNext.Name = "iconPageNext";
            this.iconPageNext.Size = new Size(26, 30);
            this.iconPageNext.SizeMode = PictureBoxSizeMode.StretchImage;
            this.iconPageNext.Click += new EventHandler(this.iconPageNext_Click);
            this.iconPageNext.MouseDown += new MouseEventHandler(this.iconPageNext_MouseDown);
            this.iconPageNext.MouseUp += new MouseEventHandler(this.iconPageNext_MouseUp);
            this.iconPageNumber.BackColor = Color.Transparent;
            this.iconPageNumber.Location = new Point(29, 0);
            this.iconPageNumber.Name = "iconPageNumber";
            this.iconPageNumber.Size = new Size(32, 30);
            this.iconPageNumber.SizeMode = PictureBoxSizeMode.StretchImage;
            this.iconPageBack.BackColor = Color.Transparent;
            this.iconPageBack.Location = new Point(3, 0);
            this.iconPageBack.Name = "iconPageBack";
            this.iconPageBack.Size = new Size(26, 30);
            this.iconPageBack.SizeMode = PictureBoxSizeMode.StretchImage;
            this.iconPageBack.Click += new EventHandler(this.iconPageBack_Click);
            this.iconPageBack.MouseDown += new MouseEventHandler(this.iconPageBack_MouseDown);
            this.iconPageBack.MouseUp += new MouseEventHandler(this.iconPageBack_MouseUp);
            this.sliderList1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.sliderList1.BackColor = Color.White;
            this.sliderList1.IndicatorColor = Color.Yellow;
            this.sliderList1.Location = new Point(-8, 45);
            this.sliderList1.Name = "sliderList1";
            this.sliderList1.Size = new Size(249, 181);
            this.sliderList1.TabIndex = 26;
            this.sliderList1.TopIndex = 0;
            this.headerScreen1.Dock = DockStyle.Top;
            this.headerScreen1.Location = new Point(0, 0);
            this.headerScreen1.Name = "headerScreen1";
            this.headerScreen1.Size = new Size(240, 30);
            this.headerScreen1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.panelScreen1);
            this.Name = "justin";
            this.Size = new Size(240, 226);
            this.panelScreen1.ResumeLayout(false);
            this.titleScreen1Background.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Matches updateListImage's signature, so Invoke can re-enter that method on the UI
        /// thread.
        /// </summary>
        private delegate void updateListImageDelegate(objects.summaryNewsObject summaryNews, ARBOControls.PPC.SliderList.HeadlineCheckItem item);
    }
}

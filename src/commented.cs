/*
 * Shows a paged "Most Commented" list of news summaries in a slider list, with back, next and
 * refresh buttons in a header. generateSliderListSummary fetches one page synchronously through
 * utilities.getSummaryNews and rebuilds every list item. It then queues one thread-pool work item
 * per entry to download its thumbnail. Each worker hands its bitmap to updateListImage, which
 * moves the update onto the UI thread with Invoke. currentPage, isVGA and summaryNewsList are
 * shared between the handlers, and tapping a thumbnail passes the matching summary to
 * Form1.displayResult.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using ARBOControls.PPC.SliderList;
using stomp.objects;
using System.Threading;

namespace stomp
{
    public class commented : UserControl
    {
        #region controls

        private Panel panelScreen1;
        private PictureBox headerScreen1;
        private PictureBox iconRefresh;
        private PictureBox iconPageBack;
        private PictureBox iconPageNumber;
        private PictureBox iconPageNext;
        private Panel titleScreen1Background;
        private Label titleScreen1;
        private SliderList sliderList1;
        private PictureBox titleScreen1Border;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region variables

        /// <summary>
        /// Chooses between the VGA and QVGA image sets for thumbnails, panel backgrounds, the
        /// page-number image and the title colour; worker threads read it too.
        /// </summary>
        public bool isVGA = true;
        /// <summary>
        /// Set true after a page is built; nothing here sets it back to false.
        /// </summary>
        public bool loaded = false;

        /// <summary>
        /// Holds the last page that was fetched successfully; its indexes line up with
        /// sliderList1.Items, and the thumbnail click handler depends on that.
        /// </summary>
        List<summaryNewsObject> summaryNewsList = null;

        /// <summary>
        /// Kept between 1 and 10, but only by the back and next click handlers.
        /// </summary>
        public int currentPage = 1;

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.sliderList1 = new SliderList();
            this.headerScreen1 = new PictureBox();
            this.panelScreen1.SuspendLayout();
            this.titleScreen1Background.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelScreen1
            // 
            this.panelScreen1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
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
            // 
            // titleScreen1Background
            // 
            this.titleScreen1Background.BackColor = Color.FromArgb(52, 89, 149);
            this.titleScreen1Background.Controls.Add(this.titleScreen1Border);
            this.titleScreen1Background.Controls.Add(this.titleScreen1);
            this.titleScreen1Background.Location = new Point(0, 30);
            this.titleScreen1Background.Name = "titleScreen1Background";
            this.titleScreen1Background.Size = new Size(240, 15);
            // 
            // titleScreen1Border
            // 
            this.titleScreen1Border.Location = new Point(0, 14);
            this.titleScreen1Border.Name = "titleScreen1Border";
            this.titleScreen1Border.Size = new Size(240, 1);
            this.titleScreen1Border.SizeMode = PictureBoxSizeMode.StretchImage;
            // 
            // titleScreen1
            // 
            this.titleScreen1.BackColor = Color.FromArgb(52, 89, 149);
            this.titleScreen1.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.titleScreen1.ForeColor = Color.White;
            this.titleScreen1.Location = new Point(5, 0);
            this.titleScreen1.Name = "titleScreen1";
            this.titleScreen1.Size = new Size(230, 15);
            this.titleScreen1.Text = "Most Commented";
            // 
            // iconRefresh
            // 
            this.iconRefresh.Location = new Point(175, 0);
            this.iconRefresh.Name = "iconRefresh";
            this.iconRefresh.Size = new Size(65, 30);
            this.iconRefresh.SizeMode = PictureBoxSizeMode.StretchImage;
            this.iconRefresh.Click += new EventHandler(this.iconRefresh_Click);
            this.iconRefresh.MouseDown += new MouseEventHandler(this.iconRefresh_MouseDown);
            this.iconRefresh.MouseUp += new MouseEventHandler(this.iconRefresh_MouseUp);
            // 
            // iconPageNext
            // 
            this.iconPageNext.Location = new Point(61, 0);
            this.iconPageNext.Name = "iconPageNext";
            this.iconPageNext.Size = new Size(26, 30);
            this.iconPageNext.SizeMode = PictureBoxSizeMode.StretchImage;
            this.iconPageNext.Click += new EventHandler(this.iconPageNext_Click);
            this.iconPageNext.MouseDown += new MouseEventHandler(this.iconPageNext_MouseDown);
            this.iconPageNext.MouseUp += new MouseEventHandler(this.iconPageNext_MouseUp);
            // 
            // iconPageNumber
            // 
            this.iconPageNumber.Location = new Point(29, 0);
            this.iconPageNumber.Name = "iconPageNumber";
            this.iconPageNumber.Size = new Size(32, 30);
            this.iconPageNumber.SizeMode = PictureBoxSizeMode.StretchImage;
            // 
            // iconPageBack
            // 
            this.iconPageBack.Location = new Point(3, 0);
            this.iconPageBack.Name = "iconPageBack";
            this.iconPageBack.Size = new Size(26, 30);
            this.iconPageBack.SizeMode = PictureBoxSizeMode.StretchImage;
            this.iconPageBack.Click += new EventHandler(this.iconPageBack_Click);
            this.iconPageBack.MouseDown += new MouseEventHandler(this.iconPageBack_MouseDown);
            this.iconPageBack.MouseUp += new MouseEventHandler(this.iconPageBack_MouseUp);
            // 
            // sliderList1
            // 
            this.sliderList1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.sliderList1.BackColor = Color.White;
            this.sliderList1.IndicatorColor = Color.Yellow;
            this.sliderList1.Location = new Point(-8, 45);
            this.sliderList1.Name = "sliderList1";
            this.sliderList1.Size = new Size(249, 181);
            this.sliderList1.TabIndex = 22;
            this.sliderList1.TopIndex = 0;
            // 
            // headerScreen1
            // 
            this.headerScreen1.BackColor = Color.Transparent;
            this.headerScreen1.Dock = DockStyle.Top;
            this.headerScreen1.Location = new Point(0, 0);
            this.headerScreen1.Name = "headerScreen1";
            this.headerScreen1.Size = new Size(240, 30);
            this.headerScreen1.SizeMode = PictureBoxSizeMode.StretchImage;
            // 
            // commented
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.panelScreen1);
            this.Name = "commented";
            this.Size = new Size(240, 226);
            this.panelScreen1.ResumeLayout(false);
            this.titleScreen1Background.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Only assigns images, so the list stays empty until generateSliderListSummary is called.
        /// </summary>
        public commented()
        {
            InitializeComponent();
            titleScreen1Border.Image=images.title_border;
            headerScreen1.Image = images.header_big;
            iconRefresh.Image = images.button_refresh;
            iconPageBack.Image = images.icon_page_previous;
            iconPageNext.Image = images.icon_page_next;
            iconPageNumber.Image = utilities.drawPageNumber(currentPage, isVGA);
        }

        private void iconRefresh_Click(object sender, EventArgs e)
        {
            generateSliderListSummary(currentPage);
        }

        //click event for detailed screen
        private void newsItem_OnThumbnailClicked(IItem Item)
        {
            // Finds the summary by the item's position in sliderList1.Items, which works because
            // items are added in the same order as summaryNewsList; the control's grandparent is
            // cast to Form1.
            HeadlineCheckItem hItem = Item as HeadlineCheckItem;

            (Parent.Parent as Form1).displayResult(summaryNewsList[sliderList1.Items.IndexOf(hItem)]);
        }

        private void iconPageBack_Click(object sender, EventArgs e)
        {
            // Back stops at page 1.
            if (currentPage != 1)
                generateSliderListSummary(currentPage - 1);
        }

        private void iconPageNext_Click(object sender, EventArgs e)
        {
            // Next stops at page 10, so a click on page 10 does nothing.
            if (currentPage != 10)
                generateSliderListSummary(currentPage + 1);
        }

        public void generateSliderListSummary(int page)
        {
            // Saved so that a failed fetch can restore both the counter and the page-number image.
            int previousPage = currentPage;
            currentPage = page;
            iconPageNumber.Image = utilities.drawPageNumber(currentPage, isVGA);

            updateTitle();

            // Lets the new page number and title paint before the blocking download holds the UI
            // thread.
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            List<summaryNewsObject> pageNewsList = utilities.getSummaryNews("http://singaporeseen.stomp.com.sg/stomp/sgseen/4120", currentPage, "<div class=\"innertube\">", "<div class=\"category_pagination\">");
            Cursor.Current = Cursors.Default;

            // A null result means the fetch failed, and the old items stay on screen; for example,
            // next on page 3 sets the page to 4, then sets it back to 3.
            if (pageNewsList == null)
            {
                currentPage = previousPage;
                iconPageNumber.Image = utilities.drawPageNumber(currentPage, isVGA);
                return;
            }
            summaryNewsList = pageNewsList;

            // Scrolls back to the top before the old items are cleared.
            sliderList1.TopIndex = 0;
            sliderList1.Clear();
            sliderList1.BeginUpdate();

            for (int i = 0; i < summaryNewsList.Count; i++)
            {
                HeadlineCheckItem item = new HeadlineCheckItem(sliderList1);
                item.IconUnchecked = null;
                item.IconChecked = null;
                item.Checked = false;
                item.Tag = summaryNewsList[i].fullNewsLink;

                item.OnThumbnailClicked += new ThumbnailClicked(newsItem_OnThumbnailClicked);
                item.TextColor = Color.Blue;
                item.Font = new Font(Font.Name, 7, FontStyle.Regular);
                // Title, then a blank line, then views and comments separated by a bar.
                item.Text = summaryNewsList[i].fullNewsTitle + "\n\n" + summaryNewsList[i].fullNewsViews +" | "+summaryNewsList[i].fullNewsComments;

                // A placeholder thumbnail stays until the download for this item finishes.
                if (isVGA)
                {
                    item.Thumbnail = images.vga_small;
                    item.Background = images.vga_panel;
                }
                else
                {
                    item.Thumbnail = images.qvga_small;
                    item.Background = images.qvga_panel;
                }

                sliderList1.AddItem(item);
            }

            sliderList1.EndUpdate();

            loaded = true;

            // Copies the items so each worker keeps a fixed reference to its own item.
            List<IItem> pageItems = new List<IItem>(sliderList1.Items);
            for (int i = 0; i < pageNewsList.Count; i++)
            {
                // WaitCallback takes a single object, so the summary and its item are packed into
                // an array; the 50 ms sleep staggers the work items and adds about half a second
                // for ten entries.
                ThreadPool.QueueUserWorkItem(new WaitCallback(getImageThread), new object[] { pageNewsList[i], pageItems[i] });
                Thread.Sleep(50);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs on a pool thread, downloads the thumbnail, and then hands it to the UI thread.
        /// </summary>
        public void getImageThread(object summaryListEntry)
        {
            summaryNewsObject summaryNews = (summaryNewsObject)((object[])summaryListEntry)[0];
            summaryNews.fullNewsPictureBitmap = utilities.getImageFromWeb(summaryNews.fullNewsPicture, "thumbs", isVGA);

            updateListImage(summaryNews, (HeadlineCheckItem)((object[])summaryListEntry)[1]);
        }

        private delegate void updateListImageDelegate(summaryNewsObject summaryNews, HeadlineCheckItem hItem);

        private void updateListImage(summaryNewsObject summaryNews, HeadlineCheckItem hItem)
        {
            if (InvokeRequired)
            {
                // Invoke is synchronous, so this worker waits until the UI thread has applied the
                // image.
                Invoke(new updateListImageDelegate(updateListImage), new Object[] { summaryNews, hItem });
            }
            else
            {
                sliderList1.BeginUpdate();
                // If the bitmap is null, the placeholder thumbnail is kept.
                if (summaryNews.fullNewsPictureBitmap != null)
                    hItem.Thumbnail = summaryNews.fullNewsPictureBitmap;
                sliderList1.EndUpdate();
            }
        }

        private void updateTitle()
        {
            // Takes the title colour from a pixel of the spacer bitmap: row 1 for QVGA and row 2
            // for VGA.
            Color c = images.qvga_panel_spacer_color.GetPixel(0, 1);
            if (isVGA)
                c = images.vga_panel_spacer_color.GetPixel(0, 2);
            titleScreen1.BackColor = c;

            titleScreen1Background.BackColor = c;
        }

        /// <summary>
        /// The MouseDown and MouseUp pairs swap in the pressed image and then restore the normal
        /// one.
        /// </summary>
        private void iconRefresh_MouseDown(object sender, MouseEventArgs e)
        {
            iconRefresh.Image = images.button_refresh_on;
        }

        private void iconRefresh_MouseUp(object sender, MouseEventArgs e)
        {
            iconRefresh.Image = images.button_refresh;
        }

        private void iconPageNext_MouseDown(object sender, MouseEventArgs e)
        {
            iconPageNext.Image = images.icon_page_next_on;
        }

        private void iconPageNext_MouseUp(object sender, MouseEventArgs e)
        {
            iconPageNext.Image = images.icon_page_next;
        }

        private void iconPageBack_MouseDown(object sender, MouseEventArgs e)
        {
            iconPageBack.Image = images.icon_page_previous_on;
        }

        private void iconPageBack_MouseUp(object sender, MouseEventArgs e)
        {
            iconPageBack.Image = images.icon_page_previous;
        }
    }
}

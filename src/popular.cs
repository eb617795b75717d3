/*
 * Shows one page of popular stories in a SliderList. generateSliderListSummary fetches the page's
 * entries on the UI thread and rebuilds the rows with placeholder thumbnails. It then queues one
 * thread-pool item per entry: getImageThread downloads the thumbnail onto the entry, and
 * updateListImage marshals back to the UI thread with Invoke to set it on the row. Row order must
 * match summaryNewsList order, because a thumbnail click is mapped back by index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using stomp.objects;
using ARBOControls.PPC.SliderList;

namespace stomp
{
    public class popular : UserControl
    {
        private Panel panelScreen1;
        private PictureBox headerScreen1;
        private SliderList sliderList1;
        private PictureBox iconRefresh;
        private PictureBox iconPageBack;
        private PictureBox iconPageNumber;
        private PictureBox iconPageNext;
        private Panel titleScreen1Background;
        private Label titleScreen1;
        private PictureBox titleScreen1Border;

        /// <summary>
        /// Picks the VGA or QVGA placeholders, backgrounds and title pixel, and is passed to
        /// drawPageNumber and getImageFromWeb.
        /// </summary>
        public bool isVGA = true;
        /// <summary>
        /// Set to true once a page has been built; nothing in this class sets it back.
        /// </summary>
        public bool loaded = false;

        /// <summary>
        /// Null until the first successful fetch. Entry i belongs to row i of sliderList1.
        /// </summary>
        private List<summaryNewsObject> summaryNewsList = null;
        /// <summary>
        /// Starts at 1; the Back and Next handlers keep it between 1 and 10.
        /// </summary>
        public int currentPage = 1;
        private delegate void updateListImageDelegate(summaryNewsObject summaryNews, HeadlineCheckItem hci);

        public popular()
        {
            InitializeComponent();

            // Set Images
            titleScreen1Border.Image = images.title_border;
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

        /// <summary>
        /// The control must sit two levels inside a Form1, since the result of the as cast is
        /// dereferenced directly.
        /// </summary>
        private void newsItem_OnThumbnailClicked(IItem Item)
        {
            (Parent.Parent as Form1).displayResult(summaryNewsList[sliderList1.Items.IndexOf(Item as HeadlineCheckItem)]);
        }

        private void iconPageBack_Click(object sender, EventArgs e)
        {
            // On page 1, Back does nothing and no fetch is made.
            if (currentPage != 1)
                generateSliderListSummary(currentPage - 1);
        }

        private void iconPageNext_Click(object sender, EventArgs e)
        {
            // From page 9, Next loads page 10; on page 10 it does nothing.
            if (currentPage != 10)
                generateSliderListSummary(currentPage + 1);
        }

        public void generateSliderListSummary(int page)
        {
            // currentPage changes before the fetch so the page image and the request use the new
            // page; previousPage lets the null branch put it back.
            int previousPage = currentPage;
            currentPage = page;

            // Draw Page Number
            iconPageNumber.Image = utilities.drawPageNumber(currentPage, isVGA);
            updateTitle();

            // Lets the new page number paint before the fetch, which blocks the UI thread while
            // the wait cursor shows.
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;

            List<summaryNewsObject> pageNewsList = utilities.getSummaryNews("http://singaporeseen.stomp.com.sg/stomp/sgseen/4118", currentPage, "<div class=\"innertube\">", "<div class=\"category_pagination\">");

            Cursor.Current = Cursors.Default;

            // When the fetch returns null, the rows and the page number of the previous page stay
            // on screen.
            if (pageNewsList == null)
            {
                currentPage = previousPage;
                iconPageNumber.Image = utilities.drawPageNumber(currentPage, isVGA);
                return;
            }
            // Only a non-null result replaces the list, so old entries stay matched to the old
            // rows.
            summaryNewsList = pageNewsList;

            // Building the List
            sliderList1.TopIndex = 0;

            sliderList1.Clear();

            // Row additions are batched until EndUpdate.
            sliderList1.BeginUpdate();

            for (int i = 0; i < summaryNewsList.Count; i++)
            {
                HeadlineCheckItem hci = new HeadlineCheckItem(sliderList1);

                // No check icons are set and rows start unchecked.
                hci.IconChecked = hci.IconUnchecked = null;
                hci.Checked = false;
                hci.Tag = summaryNewsList[i].fullNewsLink;
                hci.OnThumbnailClicked += new ThumbnailClicked(newsItem_OnThumbnailClicked);
                hci.TextColor = Color.Blue;
                hci.Font = new Font(this.Font.Name, 7, FontStyle.Regular);
                // For example, title "Rain" with views "120" and comments "4" shows "Rain", a
                // blank line, then "120 | 4".
                hci.Text = summaryNewsList[i].fullNewsTitle + "\n\n" + summaryNewsList[i].fullNewsViews + " | " + summaryNewsList[i].fullNewsComments;

                // These placeholders stay until a download succeeds.
                if (isVGA)
                {
                    hci.Thumbnail = images.vga_small;
                    hci.Background = images.vga_panel;
                }
                else
                {
                    hci.Thumbnail = images.qvga_small;
                    hci.Background = images.qvga_panel;
                }

                sliderList1.AddItem(hci);
            }

            sliderList1.EndUpdate();

            loaded = true;

            // Load images
            List<IItem> pageItems = new List<IItem>(sliderList1.Items);
            // Copying Items fixes the row order here; row i was built from entry i in the loop
            // above.
            for (int i = 0; i < pageNewsList.Count; i++)
            {                
                // The entry and its row are passed as state so the worker knows which to fill, even
                // once a later load has replaced them. The 50 ms pause spaces out the requests, so
                // ten stories hold the UI for about half a second.
                ThreadPool.QueueUserWorkItem(new WaitCallback(getImageThread), new object[] { pageNewsList[i], pageItems[i] });
                Thread.Sleep(50);
                // Pumping messages lets the UI thread serve the workers' Invoke calls while this
                // loop is still running.
                Application.DoEvents();
            } 
        }

        /// <summary>
        /// Runs on a thread-pool thread. Its state is an object array holding the entry and its
        /// row. The bitmap is written onto the shared entry before the UI update is requested.
        /// </summary>
        public void getImageThread(object summaryListEntry)
        {
            summaryNewsObject summaryNews = ((object[])summaryListEntry)[0] as summaryNewsObject;
            // Update instance
            summaryNews.fullNewsPictureBitmap = utilities.getImageFromWeb(summaryNews.fullNewsPicture, "thumbs", isVGA);
         
            updateListImage(summaryNews, ((object[])summaryListEntry)[1] as HeadlineCheckItem);
        }

        private void updateListImage(summaryNewsObject summaryNews, HeadlineCheckItem hci)
        {
            // Update SliderList
            if (this.InvokeRequired)
            {
                // Synchronously invokes the delegate (using the Control.Invoke
                // method) to update listImage with the Bitmap.
                // Invoke blocks this worker until the UI thread has applied the thumbnail.
                this.Invoke(new updateListImageDelegate(updateListImage), new object[] { summaryNews, hci });
            }
            else
            {
                // This branch runs only on the UI thread, where the slider list may be changed.
                sliderList1.BeginUpdate();

                // A failed download leaves the placeholder image in place. A row that a later load
                // has removed takes its picture unseen.
                if (summaryNews.fullNewsPictureBitmap != null)
                    hci.Thumbnail = summaryNews.fullNewsPictureBitmap;

                sliderList1.EndUpdate();
            }
        }

        private void updateTitle()
        {
            // The title colour is read from a pixel of the spacer bitmap: (0,1) for QVGA, (0,2)
            // for VGA. It is applied to both the label and its panel so they match.
            Color titleBackgroundColor = stomp.images.qvga_panel_spacer_color.GetPixel(0, 1);

            if (isVGA)
                titleBackgroundColor = stomp.images.vga_panel_spacer_color.GetPixel(0, 2);

            this.titleScreen1.BackColor = titleBackgroundColor;
            this.titleScreen1Background.BackColor = titleBackgroundColor;
        }

        /// <summary>
        /// Each MouseDown shows a pressed image and the matching MouseUp restores the normal one.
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

        #region Designer Code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 240 by 226 surface. The 30-pixel header carries the back, page number, next
        /// and refresh icons. The 15-pixel title strip sits at y 30, and the slider list runs from
        /// y 45 to the bottom (45 + 181 = 226).
        /// </summary>
        private void InitializeComponent()
        {
            this.panelScreen1 = new System.Windows.Forms.Panel();
            this.titleScreen1Background = new System.Windows.Forms.Panel();
            this.titleScreen1Border = new System.Windows.Forms.PictureBox();
            this.titleScreen1 = new System.Windows.Forms.Label();
            this.sliderList1 = new ARBOControls.PPC.SliderList.SliderList();
            this.iconPageNext = new System.Windows.Forms.PictureBox();
            this.iconPageNumber = new System.Windows.Forms.PictureBox();
            this.iconPageBack = new System.Windows.Forms.PictureBox();
            this.iconRefresh = new System.Windows.Forms.PictureBox();
            this.headerScreen1 = new System.Windows.Forms.PictureBox();
            this.panelScreen1.SuspendLayout();
            this.titleScreen1Background.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelScreen1
            // 
            this.panelScreen1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelScreen1.BackColor = System.Drawing.Color.Transparent;
            this.panelScreen1.Controls.Add(this.titleScreen1Background);
            this.panelScreen1.Controls.Add(this.sliderList1);
            this.panelScreen1.Controls.Add(this.iconPageNext);
            this.panelScreen1.Controls.Add(this.iconPageNumber);
            this.panelScreen1.Controls.Add(this.iconPageBack);
            this.panelScreen1.Controls.Add(this.iconRefresh);
            this.panelScreen1.Controls.Add(this.headerScreen1);
            this.panelScreen1.Location = new System.Drawing.Point(0, 0);
            this.panelScreen1.Name = "panelScreen1";
            this.panelScreen1.Size = new System.Drawing.Size(240, 226);
            // 
            // titleScreen1Background
            // 
            this.titleScreen1Background.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(89)))), ((int)(((byte)(149)))));
            this.titleScreen1Background.Controls.Add(this.titleScreen1Border);
            this.titleScreen1Background.Controls.Add(this.titleScreen1);
            this.titleScreen1Background.Location = new System.Drawing.Point(0, 30);
            this.titleScreen1Background.Name = "titleScreen1Background";
            this.titleScreen1Background.Size = new System.Drawing.Size(240, 15);
            // 
            // titleScreen1Border
            // 
            this.titleScreen1Border.Location = new System.Drawing.Point(0, 14);
            this.titleScreen1Border.Name = "titleScreen1Border";
            this.titleScreen1Border.Size = new System.Drawing.Size(240, 1);
            this.titleScreen1Border.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // titleScreen1
            // 
            this.titleScreen1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(89)))), ((int)(((byte)(149)))));
            this.titleScreen1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.titleScreen1.ForeColor = System.Drawing.Color.White;
            this.titleScreen1.Location = new System.Drawing.Point(5, 0);
            this.titleScreen1.Name = "titleScreen1";
            this.titleScreen1.Size = new System.Drawing.Size(230, 15);
            this.titleScreen1.Text = "Popular";
            // 
            // sliderList1
            // 
            this.sliderList1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sliderList1.BackColor = System.Drawing.Color.White;
            this.sliderList1.IndicatorColor = System.Drawing.Color.Yellow;
            this.sliderList1.Location = new System.Drawing.Point(-8, 45);
            this.sliderList1.Name = "sliderList1";
            this.sliderList1.Size = new System.Drawing.Size(249, 181);
            this.sliderList1.TabIndex = 28;
            this.sliderList1.TopIndex = 0;
            // 
            // iconPageNext
            // 
            this.iconPageNext.Location = new System.Drawing.Point(61, 0);
            this.iconPageNext.Name = "iconPageNext";
            this.iconPageNext.Size = new System.Drawing.Size(26, 30);
            this.iconPageNext.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.iconPageNext.Click += new System.EventHandler(this.iconPageNext_Click);
            this.iconPageNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iconPageNext_MouseDown);
            this.iconPageNext.MouseUp += new System.Windows.Forms.MouseEventHandler(this.iconPageNext_MouseUp);
            // 
            // iconPageNumber
            // 
            this.iconPageNumber.Location = new System.Drawing.Point(29, 0);
            this.iconPageNumber.Name = "iconPageNumber";
            this.iconPageNumber.Size = new System.Drawing.Size(32, 30);
            this.iconPageNumber.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // iconPageBack
            // 
            this.iconPageBack.Location = new System.Drawing.Point(3, 0);
            this.iconPageBack.Name = "iconPageBack";
            this.iconPageBack.Size = new System.Drawing.Size(26, 30);
            this.iconPageBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.iconPageBack.Click += new System.EventHandler(this.iconPageBack_Click);
            this.iconPageBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iconPageBack_MouseDown);
            this.iconPageBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.iconPageBack_MouseUp);
            // 
            // iconRefresh
            // 
            this.iconRefresh.Location = new System.Drawing.Point(175, 0);
            this.iconRefresh.Name = "iconRefresh";
            this.iconRefresh.Size = new System.Drawing.Size(65, 30);
            this.iconRefresh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.iconRefresh.Click += new System.EventHandler(this.iconRefresh_Click);
            this.iconRefresh.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iconRefresh_MouseDown);
            this.iconRefresh.MouseUp += new System.Windows.Forms.MouseEventHandler(this.iconRefresh_MouseUp);
            // 
            // headerScreen1
            // 
            this.headerScreen1.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerScreen1.Location = new System.Drawing.Point(0, 0);
            this.headerScreen1.Name = "headerScreen1";
            this.headerScreen1.Size = new System.Drawing.Size(240, 30);
            this.headerScreen1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // popular
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelScreen1);
            this.Name = "popular";
            this.Size = new System.Drawing.Size(240, 226);
            this.panelScreen1.ResumeLayout(false);
            this.titleScreen1Background.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

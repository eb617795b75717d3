/*
 * Shows either a fixed list of sixteen categories or one page of news summaries for a chosen
 * category, both in the same SliderList. loadCategoryList fills it with category rows, and tapping
 * one calls categoryItem_OnThumbnailClicked, which shows the paging icons and calls
 * generateSliderListSummary for page 1 of that row's link. generateSliderListSummary fetches and
 * parses the page on the UI thread and rebuilds the rows from summaryNewsList. It then queues one
 * thread-pool job per row that downloads its picture and hands it back to the UI thread through
 * updateListImage. currentPage and newURI keep the last request, so refresh and the page arrows
 * repeat it or step from it.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Threading;

using System.Drawing;
using System.Windows.Forms;

using ARBOControls.PPC.SliderList;

using stomp.objects;
using Microsoft.Win32;


#endregion

namespace stomp
{
    public class more : UserControl
    {

        /// <summary>
        /// Page shown and drawn into iconPageNumber; starting from page 1, the arrows only move it
        /// between 1 and 2.
        /// </summary>
        public int currentPage = 1;
        /// <summary>
        /// Category link last requested; null until a category is chosen, then reused by refresh
        /// and the page arrows.
        /// </summary>
        public string newURI = null;
        #region Class Data
        /// <summary>
        /// Chooses the VGA images for rows, thumbnails, the page number and the title colour; the
        /// else branches use the QVGA images.
        /// </summary>
        public bool isVGA = true;
        /// <summary>
        /// Set to true once a summary list has been built; nothing in this class sets it back to
        /// false.
        /// </summary>
        public bool loaded = false;
        /// <summary>
        /// Summaries behind the news rows, in row order, so row i in sliderList1 is entry i;
        /// replaced only when a fetch returns a non-null list.
        /// </summary>
        private List<summaryNewsObject> summaryNewsList = null;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelScreen1;
        private System.Windows.Forms.PictureBox headerScreen1;
        private ARBOControls.PPC.SliderList.SliderList sliderList1;
        private System.Windows.Forms.PictureBox iconRefresh;
        private System.Windows.Forms.PictureBox iconPageBack;
        private System.Windows.Forms.PictureBox iconPageNumber;
        private System.Windows.Forms.PictureBox iconPageNext;
        private System.Windows.Forms.Panel titleScreen1Background;
        private System.Windows.Forms.Label titleScreen1;
        private System.Windows.Forms.PictureBox titleScreen1Border;
        #endregion

        #region Constructor
        /// <summary>
        /// Images are assigned after InitializeComponent because the picture boxes are created
        /// there; the page number starts out drawn for page 1.
        /// </summary>
        public more()
        {
            this.InitializeComponent();

            /* drawings */
            titleScreen1Border.Image = images.title_border;
            headerScreen1.Image = images.header_big;
            iconRefresh.Image = images.button_refresh;
            iconPageBack.Image = images.icon_page_previous;
            iconPageNext.Image = images.icon_page_next;
            iconPageNumber.Image = utilities.drawPageNumber(currentPage, isVGA);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.panelScreen1 = new System.Windows.Forms.Panel();
            this.titleScreen1Background = new System.Windows.Forms.Panel();
            this.titleScreen1Border = new System.Windows.Forms.PictureBox();
            this.titleScreen1 = new System.Windows.Forms.Label();
            this.iconRefresh = new System.Windows.Forms.PictureBox();
            this.iconPageNext = new System.Windows.Forms.PictureBox();
            this.iconPageNumber = new System.Windows.Forms.PictureBox();
            this.iconPageBack = new System.Windows.Forms.PictureBox();
            this.sliderList1 = new ARBOControls.PPC.SliderList.SliderList();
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
            this.panelScreen1.Controls.Add(this.iconRefresh);
            this.panelScreen1.Controls.Add(this.iconPageNext);
            this.panelScreen1.Controls.Add(this.iconPageNumber);
            this.panelScreen1.Controls.Add(this.iconPageBack);
            this.panelScreen1.Controls.Add(this.sliderList1);
            this.panelScreen1.Controls.Add(this.headerScreen1);
            this.panelScreen1.Location = new System.Drawing.Point(0, 0);
            this.panelScreen1.Name = "panelScreen1";
            this.panelScreen1.Size = new System.Drawing.Size(240, 226);
            // 
            // titleScreen1Background
            // 
            this.titleScreen1Background.BackColor = System.Drawing.Color.FromArgb(52, 89, 149);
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
            this.titleScreen1.BackColor = System.Drawing.Color.FromArgb(52, 89, 149);
            this.titleScreen1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.titleScreen1.ForeColor = System.Drawing.Color.White;
            this.titleScreen1.Location = new System.Drawing.Point(5, 0);
            this.titleScreen1.Name = "titleScreen1";
            this.titleScreen1.Size = new System.Drawing.Size(230, 15);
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
            // iconPageNext
            // 
            this.iconPageNext.BackColor = System.Drawing.Color.Transparent;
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
            this.iconPageNumber.BackColor = System.Drawing.Color.Transparent;
            this.iconPageNumber.Location = new System.Drawing.Point(29, 0);
            this.iconPageNumber.Name = "iconPageNumber";
            this.iconPageNumber.Size = new System.Drawing.Size(32, 30);
            this.iconPageNumber.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // iconPageBack
            // 
            this.iconPageBack.BackColor = System.Drawing.Color.Transparent;
            this.iconPageBack.Location = new System.Drawing.Point(3, 0);
            this.iconPageBack.Name = "iconPageBack";
            this.iconPageBack.Size = new System.Drawing.Size(26, 30);
            this.iconPageBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.iconPageBack.Click += new System.EventHandler(this.iconPageBack_Click);
            this.iconPageBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iconPageBack_MouseDown);
            this.iconPageBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.iconPageBack_MouseUp);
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
            this.sliderList1.TabIndex = 26;
            this.sliderList1.TopIndex = 0;
            // 
            // headerScreen1
            // 
            this.headerScreen1.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerScreen1.Location = new System.Drawing.Point(0, 0);
            this.headerScreen1.Name = "headerScreen1";
            this.headerScreen1.Size = new System.Drawing.Size(240, 30);
            this.headerScreen1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // more
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelScreen1);
            this.Name = "more";
            this.Size = new System.Drawing.Size(240, 226);
            this.panelScreen1.ResumeLayout(false);
            this.titleScreen1Background.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private void iconRefresh_Click(object sender, EventArgs e)
        {
            generateSliderListSummary(currentPage, newURI);
        }

        /// <summary>
        /// Finds the tapped row's index in sliderList1 and opens the summary at the same index,
        /// which holds because rows are added in summaryNewsList order. The cast expects this
        /// control to sit two levels below a Form1.
        /// </summary>
        private void newsItem_OnThumbnailClicked(ARBOControls.PPC.SliderList.IItem Item)
        {
            ARBOControls.PPC.SliderList.HeadlineCheckItem headLineCheckItem = Item as ARBOControls.PPC.SliderList.HeadlineCheckItem;

            (this.Parent.Parent as Form1).displayResult(summaryNewsList[sliderList1.Items.IndexOf(headLineCheckItem)]); //open news article window
        }

        private void iconPageBack_Click(object sender, EventArgs e)
        {
            // On page 2 this goes to page 1; on page 1 nothing happens.
            if (currentPage != 1) generateSliderListSummary(currentPage - 1, newURI);
        }

        private void iconPageNext_Click(object sender, EventArgs e)
        {
            // Only a page other than 2 moves forward, so from page 1 the arrow reaches page 2 and
            // stops there.
            if (currentPage != 2) generateSliderListSummary(currentPage + 1, newURI);
        }

        /// <summary>
        /// Stores the page and link and redraws the page number and title before the blocking
        /// download. If the fetch returns null, the old rows stay on screen, while currentPage,
        /// newURI and the page number already show the new request.
        /// </summary>
        public void generateSliderListSummary(int page, string URI)
        {
            newURI = URI;
            currentPage = page;
            iconPageNumber.Image = utilities.drawPageNumber(currentPage, isVGA);
            updateTitle();
            
            // Lets the new page number and title paint before the fetch blocks the UI thread.
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            // The summaries are cut from the page between these two div markers.
            List<summaryNewsObject> pageNewsList = utilities.getSummaryNews(newURI, currentPage, "<div class=\"innertube\">", "<div class=\"category_pagination\">");
            Cursor.Current = Cursors.Default;
            
            if (pageNewsList == null) return;
            summaryNewsList = pageNewsList;

            sliderList1.TopIndex = 0; // //Tells this object which element to start at
            sliderList1.Clear(); //Removes all items from the list
            sliderList1.BeginUpdate(); // Tells the list that you want to make some changes.

            // Rows are built in list order, which keeps row index and summaryNewsList index equal
            // for the click handler.
            for (int i = 0; i < summaryNewsList.Count; i++)
            {//add items
                ARBOControls.PPC.SliderList.HeadlineCheckItem item = new ARBOControls.PPC.SliderList.HeadlineCheckItem(sliderList1);

                item.IconChecked = null; //the checked icon
                item.IconUnchecked = null; //the unchecked icon
                item.Checked = false; //the item's checked state.
                // The Tag holds the article link; opening an article uses the row index, not this
                // Tag.
                item.Tag = summaryNewsList[i].fullNewsLink;
                item.OnThumbnailClicked += new ARBOControls.PPC.SliderList.ThumbnailClicked(newsItem_OnThumbnailClicked);

                item.TextColor = Color.Blue;
                item.Font = new Font(Font.Name, 7, FontStyle.Regular);
                // For example, a title with views 120 and comments 4 reads as the title, a blank
                // line, then "120 | 4".
                item.Text = summaryNewsList[i].fullNewsTitle + "\n\n" + summaryNewsList[i].fullNewsViews + " | " + summaryNewsList[i].fullNewsComments;

                // These images act as placeholders until the downloaded picture replaces the
                // thumbnail.
                if (isVGA == true)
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

            // Thumbnails are fetched only after EndUpdate so the list is already on screen with
            // placeholder images. Each entry is queued separately with its row, with a 50 ms pause
            // and a DoEvents between them, so the UI keeps pumping messages while the downloads
            // start.
            List<IItem> pageItems = new List<IItem>(sliderList1.Items);
            // pageItems is a copy taken before the loop, so entry i stays paired with the row
            // built for it even if the list is cleared or rebuilt while DoEvents runs.
            for (int i = 0; i < pageNewsList.Count; i++)
            {//load images to each list item after the list is displayed
                ThreadPool.QueueUserWorkItem(new WaitCallback(getImageThread), new object[] { pageNewsList[i], pageItems[i] });
                Thread.Sleep(50);
                Application.DoEvents();
            }

        }

        /// <summary>
        /// Runs on a thread-pool thread with the two-element array {summary, row} queued above. It
        /// stores the small bitmap from index 0 and the large one from index 1 on the summary, then
        /// hands the row to updateListImage.
        /// </summary>
        public void getImageThread(object summaryListEntry)
        {
            summaryNewsObject summaryNews = ((object[])summaryListEntry)[0] as summaryNewsObject;
            Bitmap[] bitmaps = utilities.getImageFromWeb(summaryNews.fullNewsPicture, isVGA);
            summaryNews.fullNewsPictureBitmap = bitmaps[0];
            summaryNews.fullNewsLargePictureBitmap = bitmaps[1];
            updateListImage(summaryNews, ((object[])summaryListEntry)[1] as ARBOControls.PPC.SliderList.HeadlineCheckItem);
        }

        private void updateListImage(summaryNewsObject summaryNews, ARBOControls.PPC.SliderList.HeadlineCheckItem headLineCheckItem)
        {
            // Called from worker threads; Invoke re-enters this method on the UI thread with the
            // same entry and row before any control is touched.
            if (this.InvokeRequired)
            { 
                // Invoke blocks this worker until the UI thread has finished the update.
                this.Invoke(new updateListImageDelegate(updateListImage), new Object[] { summaryNews, headLineCheckItem });
            }
            else
            {
                // The row is the one built for this entry, so a list rebuilt since, or the category
                // list shown in its place, keeps its own rows.
                sliderList1.BeginUpdate(); // Tells the list that you want to make some changes.
                
                // A null small bitmap leaves the placeholder thumbnail in place.
                if (summaryNews.fullNewsPictureBitmap != null)
                    headLineCheckItem.Thumbnail = summaryNews.fullNewsPictureBitmap;

                sliderList1.EndUpdate();
            }
        }

        /// <summary>
        /// Matches updateListImage's signature so Invoke can call it back on the UI thread.
        /// </summary>
        private delegate void updateListImageDelegate(summaryNewsObject summaryNews, ARBOControls.PPC.SliderList.HeadlineCheckItem headLineCheckItem);

        /// <summary>
        /// Samples one pixel of a spacer image so the title bar matches the list: y 1 of the QVGA
        /// image, replaced by y 2 of the VGA image when isVGA is true.
        /// </summary>
        private void updateTitle()
        {//copy color of the slider list container
            Color chosenColor;
            chosenColor = images.qvga_panel_spacer_color.GetPixel(0, 1);
            if (isVGA == true)
            {
                chosenColor = images.vga_panel_spacer_color.GetPixel(0, 2);
            }
            titleScreen1.BackColor = chosenColor;
            titleScreen1Background.BackColor = chosenColor;
        }

        /// <summary>
        /// This handler and the down and up handlers below swap each button between its pressed
        /// image and its normal image.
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

        /// <summary>
        /// Turns the control into the category picker: it hides the paging icons, sets the title
        /// and rebuilds the list with one row per category. summaryNewsList is left as it was.
        /// </summary>
        public void loadCategoryList ()
        {
            updateTitle();
            
            panelScreen1.Visible = true;
            iconRefresh.Visible = false;
            iconPageBack.Visible = false;
            iconPageNumber.Visible = false;
            iconPageNext.Visible = false;
            titleScreen1.Text = "Select a Category";
            // Paints the new title and the hidden icons before the list is rebuilt.
            Application.DoEvents();

            // names[i] is paired with links[i], so both arrays must keep the same order.
            string[] names = 
            {
                "Top Mum Awards",
                "This Urban Jungle",
                "In the Heartlands",
                "Motoring Goondus",
                "Got service or not?",
                "What Bugs Me",
                "Ugly Commuters",
                "Caught in the Act",
                "Singapore Sotongs",
                "The Travel Bug",
                "My Space",
                "Home Zoo",
                "Lost and Found Pets",
                "Your Smiles!",
                "V-Day Love Story",
                "Good Deeds Award"                
            };

            string[] links = 
            {
                "http://seen.news-portal.example/portal/seen/top_mum_awards/",
                "http://seen.news-portal.example/portal/seen/this_urban_jungle/",
                "http://seen.news-portal.example/portal/seen/in_the_heartlands/",
                "http://seen.news-portal.example/portal/seen/motoring_goondus/",
                "http://seen.news-portal.example/portal/seen/got_service_or_not/",
                "http://seen.news-portal.example/portal/seen/what_bugs_me/",
                "http://seen.news-portal.example/portal/seen/ugly_commuters/",
                "http://seen.news-portal.example/portal/seen/caught_in_the_act/",
                "http://seen.news-portal.example/portal/seen/singapore_sotongs/",
                "http://seen.news-portal.example/portal/seen/the_travel_bug/",
                "http://seen.news-portal.example/portal/seen/my_space/",
                "http://seen.news-portal.example/portal/seen/home_zoo/",
                "http://seen.news-portal.example/portal/seen/lost_found_pets/",
                "http://seen.news-portal.example/portal/seen/your_smiles/",
                "http://seen.news-portal.example/portal/seen/vday_love_story/",
                "http://seen.news-portal.example/portal/seen/good_deeds_award/"
            };

            sliderList1.TopIndex = 0; // //Tells this object which element to start at
            sliderList1.Clear(); //Removes all items from the list
            sliderList1.BeginUpdate(); // Tells the list that you want to make some changes.


            // The loop is bounded by names.Length, so links needs at least as many entries as
            // names.
            for (int i = 0; i < names.Length; i++)
            {//add items
                ARBOControls.PPC.SliderList.HeadlineCheckItem item = new ARBOControls.PPC.SliderList.HeadlineCheckItem(sliderList1);

                item.IconChecked = null; //the checked icon
                item.IconUnchecked = null; //the unchecked icon
                item.Checked = false; //the item's checked state.
                // categoryItem_OnThumbnailClicked passes this link on as the category to load.
                item.Tag = links[i];
                item.OnThumbnailClicked += new ARBOControls.PPC.SliderList.ThumbnailClicked(categoryItem_OnThumbnailClicked);

                item.TextColor = Color.Blue;
                item.Font = new Font(Font.Name, 8, FontStyle.Bold);
                item.Text = names[i];

                if (isVGA == true)
                {
                    item.Thumbnail = images.vga_category;
                    item.Background = images.vga_category_spacer_white;
                }
                else
                {
                    item.Thumbnail = images.qvga_category;
                    item.Background = images.qvga_category_spacer_white;
                }
                sliderList1.AddItem(item);
            }

            sliderList1.EndUpdate();
        }

        /// <summary>
        /// Takes the title from the tapped row, clears the category rows and shows the paging
        /// icons. After a paint, it loads the chosen category, so the old rows are already gone
        /// while the fetch blocks.
        /// </summary>
        private void categoryItem_OnThumbnailClicked(ARBOControls.PPC.SliderList.IItem Item)
        {
            ARBOControls.PPC.SliderList.HeadlineCheckItem headLineCheckItem = Item as ARBOControls.PPC.SliderList.HeadlineCheckItem;
            titleScreen1.Text = headLineCheckItem.Text;

            sliderList1.TopIndex = 0; // //Tells this object which element to start at
            sliderList1.Clear(); //Removes all items from the list

            iconRefresh.Visible = true;
            iconPageBack.Visible = true;
            iconPageNumber.Visible = true;
            iconPageNext.Visible = true;
            Application.DoEvents();

            // A newly chosen category always opens on page 1.
            generateSliderListSummary(1, Item.Tag.ToString());
        }

    }
}

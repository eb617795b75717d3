/*
 * Shows one story in a three-tab user control and fetches its comments and extra pictures in
 * pages. generateSliderListExpanded is the entry point. It resets the page counters and the three
 * slider lists, downloads the story through utilities, and builds the count badges in buttons that
 * the tab handlers swap in later. The comments and pictures builders each add one page of items
 * followed by a caption and, while more remain, a load-more link. Clicking that link strips those
 * two items and calls the builder again with the stored page number, which lives in a field shared
 * by these methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ARBOControls.PPC.SliderList;

namespace stomp
{
    /// <summary>
    /// Screen for one story, with three tabs: the story itself, its comments and its extra
    /// pictures. The comments and pictures tabs fill lazily, one page at a time. The tab handlers
    /// read buttons and newsObject, so they do nothing until generateSliderListExpanded has loaded
    /// a story.
    /// </summary>
    public class result : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Summary handed to generateSliderListExpanded; kept for the link, title, comment-count
        /// text and large picture of the story being shown.
        /// </summary>
        stomp.objects.summaryNewsObject summaryNewsObjectGlobal;
        stomp.objects.expandedNewsObject newsObject;
        /// <summary>
        /// Next comments page to request. It is reset to 1 per story and advanced only after
        /// getComments returns a list, so a failed fetch repeats the same page next time.
        /// </summary>
        int commentsPage;
        /// <summary>
        /// Number of comments added so far across all pages; compared with newsObject.newsComment
        /// to decide whether the load-more link is offered.
        /// </summary>
        int commentsCount;
        /// <summary>
        /// Next page of five extra pictures to fetch; reset to 1 per story and advanced only when
        /// at least one picture of the page was added.
        /// </summary>
        int picturesPage;
        /// <summary>
        /// Pictures shown so far; only feeds the title text of the pictures tab.
        /// </summary>
        int picturesCount;
        /// <summary>
        /// Tab badges from utilities.drawCount, built from four counts in the order comments,
        /// comments, pictures, pictures. The handlers show index 1 on the active comments tab and 0
        /// otherwise, and index 3 on the active pictures tab and 2 otherwise.
        /// </summary>
        Bitmap[] buttons;

        private Panel panelIcons;
        private PictureBox headerScreen;
        private PictureBox iconBack;
        private Panel panelScreen3;
        private Panel panelScreen2;
        private Panel panelScreen1;
        private Panel titleScreen3Background;
        private PictureBox titleScreen3Border;
        private System.Windows.Forms.Label titleScreen3;
        private Panel titleScreen2Background;
        private PictureBox titleScreen2Border;
        private Label titleScreen2;
        private Panel titleScreen1Background;
        private PictureBox titleScreen1Border;
        private Label titleScreen1;
        private SliderList sliderList1;
        private SliderList sliderList3;
        private SliderList sliderList2;
        private PictureBox dockIcon1;
        private PictureBox dockIcon3;
        private PictureBox dockIcon2;



        /// <summary>
        /// Picks the vga_ or qvga_ bitmaps and the load-more link height (110 against 55)
        /// everywhere below; it is read at build time, so set it before generateSliderListExpanded.
        /// </summary>
        public bool isVGA = true;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public result()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The title, dock and header images are set here rather than in InitializeComponent;
            // the story tab's icon starts in its on state.
            titleScreen1Border.Image = images.title_border;
            titleScreen2Border.Image = images.title_border;
            titleScreen3Border.Image = images.title_border;

            dockIcon1.Image = images.bottom_icons_left_on;
            dockIcon2.Image = images.bottom_icons_middle;
            dockIcon3.Image = images.bottom_icons_right;

            headerScreen.Image = images.header_big;
            iconBack.Image = images.button_back;
        }

        /// <summary>
        /// Casts Parent to Form1, so this control must sit directly inside a Form1 for the back
        /// button to work.
        /// </summary>
        private void iconBack_Click(object sender, EventArgs e)
        {
            (this.Parent as Form1).hideResult();
        }

        private void dockIcon1_Click(object sender, EventArgs e)
        {
            // newsObject is null before any story is loaded or after a failed download, and
            // buttons is only built after a successful one.
            if (newsObject == null) return;
            dockIcon1.Image = images.bottom_icons_left_on;
            dockIcon2.Image = buttons[0];
            dockIcon3.Image = buttons[2];
            hideAll();
            panelScreen1.Visible = true;
        }

        private void dockIcon2_Click(object sender, EventArgs e)
        {
            if (newsObject == null) return;
            dockIcon1.Image = images.bottom_icons_left;
            dockIcon2.Image = buttons[1];
            dockIcon3.Image = buttons[2];
            hideAll();
            panelScreen2.Visible = true;

            // Only the first visit to the tab fetches; later pages come from the load-more link,
            // and generateSliderListExpanded clears the list so a new story fetches again.
            if (sliderList2.Items.Count == 0) generateSliderListComments(commentsPage);
        }

        private void dockIcon3_Click(object sender, EventArgs e)
        {
            if (newsObject == null) return;
            dockIcon1.Image = images.bottom_icons_left;
            dockIcon2.Image = buttons[0];
            dockIcon3.Image = buttons[3];
            hideAll();
            panelScreen3.Visible = true;

            // Same first-visit rule as the comments tab, starting at picturesPage.
            if (sliderList3.Items.Count == 0) generateSliderListPictures(picturesPage);
        }

        /// <summary>
        /// The three screens fill the same area, so each switch hides all of them before showing
        /// one.
        /// </summary>
        private void hideAll()
        {
            panelScreen1.Visible = false;
            panelScreen2.Visible = false;
            panelScreen3.Visible = false;
        }

        #region events

        void commentsLoad_OnThumbnailClicked(IItem Item)
        {
            // This only runs from the "load more" link, which is added only together with its
            // caption as the last two items. So the last two items are always that caption and
            // link, and both go before the next page is appended. Removing the higher index first
            // keeps lastIndex - 1 pointing at the caption.
            int lastIndex = sliderList2.Items.Count - 1;
            //remove the old pagination items
            sliderList2.RemoveItem(sliderList2.Items[lastIndex]);
            sliderList2.RemoveItem(sliderList2.Items[lastIndex - 1]);
            sliderList2.Refresh();
            sliderList2.Recalculate();

            generateSliderListComments(commentsPage);
        }

        /// <summary>
        /// Mirrors commentsLoad_OnThumbnailClicked: generateSliderListPictures adds the link only
        /// right after its caption, so both are removed here before the next page is fetched.
        /// </summary>
        void picturesLoad_OnThumbnailClicked(IItem Item)
        {
            int lastIndex = sliderList3.Items.Count - 1;
            //remove the old pagination items
            sliderList3.RemoveItem(sliderList3.Items[lastIndex]);
            sliderList3.RemoveItem(sliderList3.Items[lastIndex - 1]);
            sliderList3.Refresh();
            sliderList3.Recalculate();

            generateSliderListPictures(picturesPage);
        }

        #endregion

        #region GUI

        /// <summary>
        /// Generate the slider list
        /// </summary>
        public void generateSliderListExpanded(stomp.objects.summaryNewsObject summaryNewsObject)
        {
            // Stored first because updateTitle and the later builders read it through this field.
            summaryNewsObjectGlobal = summaryNewsObject;

            #region reset all global variables and items
            // Counters go back to page 1 with nothing loaded, so a second story never continues
            // the previous story's paging.
            commentsPage = 1;
            commentsCount = 0;
            picturesPage = 1; 
            picturesCount = 0;
            
            // Scrolling is reset along with the items so each list starts at its top for the new
            // story.
            sliderList1.TopIndex = 0;
            sliderList1.Clear();
            sliderList2.TopIndex = 0;
            sliderList2.Clear();
            sliderList3.TopIndex = 0;
            sliderList3.Clear();
            #endregion

            hideAll();
            panelScreen1.Visible = true;

            // The settings value is parsed as the font size for the story and date text; a
            // non-numeric value throws here before anything is downloaded.
            int fontSize = int.Parse(utilities.getSettings());
            updateTitle();

            //get the data, if an error occured the result shoud be null, so stop creating the page
            Cursor.Current = Cursors.WaitCursor;
            // Two start and two end HTML markers of the story page, passed to
            // utilities.getExpandedNews to cut out the story text.
            string[] startLimits = { "<div class=\"story_text\">", "<div class=\"story_date\">" };
            string[] endLimits = { "<div class=\"box_keywords\">", "<div class=\"story_headline2\">" };
            newsObject = utilities.getExpandedNews(summaryNewsObjectGlobal.fullNewsLink, startLimits, endLimits);
            Cursor.Current = Cursors.Default;
            // When the download fails the lists stay empty and only the story tab is visible, with
            // its title left unchanged and the tabs not switching.
            if (newsObject == null) return;

            #region update some globals
            // Strips the word "comments" from the summary's count text, for example "12 comments"
            // becomes "12" and then 12. This total later stops comment paging.
            newsObject.newsComment = int.Parse(summaryNewsObjectGlobal.fullNewsComments.Replace("comments","").Trim());
            newsObject.newsLink = summaryNewsObjectGlobal.fullNewsLink;
            titleScreen1.Text = summaryNewsObjectGlobal.fullNewsTitle;

            // Both entries of each pair get the same count; the pair differs only in how
            // utilities.drawCount renders them.
            buttons = utilities.drawCount(new int[] { newsObject.newsComment, newsObject.newsComment, newsObject.Picturecount, newsObject.Picturecount }, this.isVGA);
            dockIcon1.Image = images.bottom_icons_left_on;
            dockIcon2.Image = buttons[0];
            dockIcon3.Image = buttons[2];

            #endregion

            #region base items
            // A size-1 font with a single space makes this item show little more than its
            // background bitmap; the same instance is added both above and below the story.
            ARBOControls.PPC.SliderList.TextItem ListItemSpacer = new ARBOControls.PPC.SliderList.TextItem(sliderList1);
            ListItemSpacer.TextColor = Color.White;
            ListItemSpacer.Font = new Font(this.Font.Name, 1, FontStyle.Regular);
            ListItemSpacer.Text = " ";
            #endregion

            #region Picture

            ARBOControls.PPC.SliderList.ImageItem ListItemPicture = new ARBOControls.PPC.SliderList.ImageItem(sliderList1);
            // A bitmap already held by the summary is reused; otherwise the full-size picture is
            // downloaded now.
            if (summaryNewsObjectGlobal.fullNewsLargePictureBitmap != null) ListItemPicture.Picture = summaryNewsObjectGlobal.fullNewsLargePictureBitmap;
            else ListItemPicture.Picture = utilities.getImageFromWeb(summaryNewsObjectGlobal.fullNewsPicture, "full", isVGA);
            #endregion

            #region Story News
            ARBOControls.PPC.SliderList.TextItem ListItemStory = new ARBOControls.PPC.SliderList.TextItem(sliderList1);
            ListItemStory.TextColor = Color.Black;
            ListItemStory.Font = new Font(this.Font.Name, fontSize, FontStyle.Regular);
            ListItemStory.Text = newsObject.newsStory;
            #endregion

            #region Date
            ARBOControls.PPC.SliderList.TextItem ListItemDate = new ARBOControls.PPC.SliderList.TextItem(sliderList1);
            ListItemDate.TextColor = Color.Blue;
            ListItemDate.Font = new Font(this.Font.Name, fontSize, FontStyle.Bold);
            ListItemDate.Text = newsObject.newsTime;
            #endregion

            #region add the items
            if (isVGA)
            {
                ListItemPicture.Background = images.vga_full_picture_background;
                ListItemSpacer.Background = images.vga_panel_spacer_white;
            }
            else
            {
                ListItemPicture.Background = images.qvga_full_picture_background;
                ListItemSpacer.Background = images.qvga_panel_spacer_white;
            }

            // Items are added in the order spacer, picture, date, story, spacer inside
            // BeginUpdate/EndUpdate, so the date shows above the story text.
            sliderList1.BeginUpdate();
            sliderList1.AddItem(ListItemSpacer);
            sliderList1.AddItem(ListItemPicture);
            sliderList1.AddItem(ListItemDate);
            sliderList1.AddItem(ListItemStory);
            sliderList1.AddItem(ListItemSpacer);
            sliderList1.EndUpdate();
            #endregion
        }

        /// <summary>
        /// Called with commentsPage, either on the first visit to the tab or from the load-more
        /// link. Each call fetches one page and ends the list with a caption plus a link while
        /// commentsCount is below the story's total.
        /// </summary>
        private void generateSliderListComments(int page)
        {
            int fontSize = int.Parse(utilities.getSettings());
            updateTitle();

            Cursor.Current = Cursors.WaitCursor;
            // The page number goes into the commentsPage query string, and two HTML markers bound
            // the comment block on that page.
            List<stomp.objects.commentsObject> comments = utilities.getComments(newsObject.newsLink + "?commentsPage=" + page, "<div class=\"show_comments\">", "<div class=\"comments_pagination\">");
            Cursor.Current = Cursors.Default;

            #region Items

            #region Spacer
            // A single underline spacer instance is added after every comment in the loop below.
            ARBOControls.PPC.SliderList.TextItem Spacer = new ARBOControls.PPC.SliderList.TextItem(sliderList2);
            Spacer.TextColor = Color.White;
            Spacer.Font = new Font(this.Font.Name, 1, FontStyle.Regular);
            Spacer.Text = " ";

            ARBOControls.PPC.SliderList.TextItem moreCommentsText = new ARBOControls.PPC.SliderList.TextItem(sliderList2);
            moreCommentsText.TextColor = Color.White;
            moreCommentsText.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
            moreCommentsText.Text = "More Comments Available";
            moreCommentsText.Alignment = StringAlignment.Center;

            // The link item is made on every call but only added when more comments remain; its
            // click handler removes it together with the caption.
            ARBOControls.PPC.SliderList.ParentItem moreCommentsLink = new ARBOControls.PPC.SliderList.ParentItem(sliderList2);
            moreCommentsLink.TextColor = Color.Blue;
            moreCommentsLink.Font = new Font(this.Font.Name, 6, FontStyle.Regular);
            moreCommentsLink.Text = " ";
            moreCommentsLink.OnThumbnailClicked += new ThumbnailClicked(commentsLoad_OnThumbnailClicked);
            #endregion

            if (isVGA)
            {
                Spacer.Background = images.vga_panel_spacer_underline;
                moreCommentsText.Background = images.vga_panel_spacer_color;
                moreCommentsLink.Height = 110;
                moreCommentsLink.Thumbnail = images.vga_load_more_comments;
            }
            else
            {
                Spacer.Background = images.qvga_panel_spacer_underline;
                moreCommentsText.Background = images.qvga_panel_spacer_color;
                moreCommentsLink.Height = 55;
                moreCommentsLink.Thumbnail = images.qvga_load_more_comments;
            }

            #endregion

            #region add the items
            sliderList2.BeginUpdate();

            // A null list adds no comments and leaves commentsPage unchanged, so the caption and
            // link below still appear and clicking retries the same page.
            if (comments != null)
            {
                //add all the items
                for (int i = 0; i < comments.Count; i++)
                {
                    ARBOControls.PPC.SliderList.TextItem Name = new ARBOControls.PPC.SliderList.TextItem(sliderList2);
                    Name.TextColor = Color.Blue;
                    Name.Font = new Font(this.Font.Name, fontSize, FontStyle.Bold);
                    Name.Text = comments[i].commentPoster;

                    ARBOControls.PPC.SliderList.TextItem Story = new ARBOControls.PPC.SliderList.TextItem(sliderList2);
                    Story.TextColor = Color.Black;
                    Story.Font = new Font(this.Font.Name, fontSize, FontStyle.Regular);
                    Story.Text = comments[i].commentStory;

                    sliderList2.AddItem(Name);
                    sliderList2.AddItem(Story);
                    sliderList2.AddItem(Spacer);

                    // Counts each comment as it is added, so the total spans all pages loaded for
                    // this story.
                    commentsCount++;
                }

                commentsPage++;
            }
                   

            //do the pagination
            if (commentsCount >= newsObject.newsComment)
            {
                moreCommentsText.Text = "No more Comments";
                sliderList2.AddItem(moreCommentsText);
            }
            else
            {
                sliderList2.AddItem(moreCommentsText);
                sliderList2.AddItem(moreCommentsLink);
            }

            sliderList2.EndUpdate();
            #endregion

            // For example, after two pages of ten comments on a story with 25, the title reads
            // 20/25.
            titleScreen2.Text = "Viewing more Comments\n" + commentsCount.ToString() + "/" + newsObject.newsComment.ToString() + " Comments loaded";
        }
      
        /// <summary>
        /// Fetches up to five extra pictures for the given page. Page 2 of a story with 7 pictures
        /// gives currentCount 5 and maxCount 10, clamped to 7, so indices 5 and 6 are loaded.
        /// </summary>
        private void generateSliderListPictures(int page)
        {
            int count = 5;

            #region load from web

            Bitmap[] webImages = new Bitmap[count];
            int webCount = 0;
            string[] picUrls = newsObject.newsExtraPicture;
            int currentCount = (page - 1) * count;
            int maxCount = page * count;

            if (maxCount > newsObject.Picturecount) maxCount = newsObject.Picturecount;
            int fontSize = int.Parse(utilities.getSettings());

            updateTitle();

            Cursor.Current = Cursors.WaitCursor;
            
            for (int i = currentCount; i < maxCount; i++)
            {
                // The first character of each stored URL is dropped before the download, and
                // element 1 of the returned array is used.
                webImages[webCount] = utilities.getImageFromWeb(picUrls[i].Remove(0, 1), isVGA)[1];
                // One failed picture discards the whole page. webCount 0 means nothing is added
                // and picturesPage stays, and maxCount = currentCount normally keeps the load-more
                // link so the same page can be tried again.
                if (webImages[webCount] == null) { webCount = 0; maxCount = currentCount; break; }

                webCount++;
            }

            Cursor.Current = Cursors.Default;
            #endregion

            #region Items
            // No text is set on this spacer; it only supplies the white spacer background between
            // pictures.
            ARBOControls.PPC.SliderList.TextItem Spacer = new ARBOControls.PPC.SliderList.TextItem(sliderList3);
            Spacer.TextColor = Color.White;
            Spacer.Font = new Font(this.Font.Name, 1, FontStyle.Regular);

            ARBOControls.PPC.SliderList.TextItem morePicturesText = new ARBOControls.PPC.SliderList.TextItem(sliderList3);
            morePicturesText.TextColor = Color.White;
            morePicturesText.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
            morePicturesText.Text = "More Pictures Available";
            morePicturesText.Alignment = StringAlignment.Center;

            ARBOControls.PPC.SliderList.ParentItem morePicturesLink = new ARBOControls.PPC.SliderList.ParentItem(sliderList3);
            morePicturesLink.TextColor = Color.Blue;
            morePicturesLink.Font = new Font(this.Font.Name, 6, FontStyle.Regular);
            morePicturesLink.Text = " ";
            morePicturesLink.OnThumbnailClicked += new ThumbnailClicked(picturesLoad_OnThumbnailClicked);

            if (isVGA)
            {
                Spacer.Background = images.vga_panel_spacer_white;
                morePicturesText.Background = images.vga_panel_spacer_color;
                morePicturesLink.Thumbnail = images.vga_load_more_pictures;
                morePicturesLink.Height = 110;
            }
            else
            {
                Spacer.Background = images.qvga_panel_spacer_white;
                morePicturesText.Background = images.qvga_panel_spacer_color;
                morePicturesLink.Thumbnail = images.qvga_load_more_pictures;
                morePicturesLink.Height = 55;
            }

            #endregion

            #region add the items
            sliderList3.BeginUpdate();

            // The leading spacer and the picturesPage increment happen only when this page
            // produced pictures.
            if (webCount != 0)
            {
                //add all the items
                sliderList3.AddItem(Spacer);

                for (int i = 0; i < webCount; i++)
                {
                    ARBOControls.PPC.SliderList.ImageItem Picture = new ARBOControls.PPC.SliderList.ImageItem(sliderList3);
                    Picture.Picture = webImages[i];

                    if (isVGA) Picture.Background = images.vga_full_picture_background;
                    else Picture.Background = images.qvga_full_picture_background;

                    sliderList3.AddItem(Picture);
                    // The same spacer instance is added twice after each picture, giving a double
                    // gap.
                    sliderList3.AddItem(Spacer);
                    sliderList3.AddItem(Spacer);

                    picturesCount++;
                }

                picturesPage++;
            }


            //do the pagination
            if (maxCount == newsObject.Picturecount)
            {
                morePicturesText.Text = "No more Pictures";
                sliderList3.AddItem(morePicturesText);
            }
            else
            {
                sliderList3.AddItem(morePicturesText);
                sliderList3.AddItem(morePicturesLink);
            }

            sliderList3.EndUpdate();
            #endregion

            titleScreen3.Text = "Viewing more Pictures\n" + picturesCount.ToString() + "/" + newsObject.Picturecount + " Pictures loaded";
        }
        
        /// <summary>
        /// Takes the title colour from a pixel of the spacer bitmap (row 1 for QVGA, row 2 for
        /// VGA), so all three title bars match it. The builders call this each time they run.
        /// </summary>
        private void updateTitle()
        {
            Color backColor = images.qvga_panel_spacer_color.GetPixel(0, 1);
            if (isVGA) backColor = images.vga_panel_spacer_color.GetPixel(0, 2);

            titleScreen1.BackColor = backColor;
            titleScreen1Background.BackColor = backColor;
            titleScreen2.BackColor = backColor;
            titleScreen2Background.BackColor = backColor;
            titleScreen3.BackColor = backColor;
            titleScreen3Background.BackColor = backColor;
        }


        #endregion

        /// <summary>
        /// The back button shows its pressed image only while held; MouseUp restores the normal
        /// one.
        /// </summary>
        private void iconBack_MouseDown(object sender, MouseEventArgs e)
        {
            iconBack.Image = images.button_back_on;
        }

        private void iconBack_MouseUp(object sender, MouseEventArgs e)
        {
            iconBack.Image = images.button_back;
        }

        private void dockIcon1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void dockIcon1_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void dockIcon2_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void dockIcon2_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void dockIcon3_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void dockIcon3_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelIcons = new System.Windows.Forms.Panel();
            this.dockIcon3 = new System.Windows.Forms.PictureBox();
            this.dockIcon2 = new System.Windows.Forms.PictureBox();
            this.dockIcon1 = new System.Windows.Forms.PictureBox();
            this.panelScreen3 = new System.Windows.Forms.Panel();
            this.sliderList3 = new ARBOControls.PPC.SliderList.SliderList();
            this.titleScreen3Background = new System.Windows.Forms.Panel();
            this.titleScreen3Border = new System.Windows.Forms.PictureBox();
            this.titleScreen3 = new System.Windows.Forms.Label();
            this.panelScreen2 = new System.Windows.Forms.Panel();
            this.sliderList2 = new ARBOControls.PPC.SliderList.SliderList();
            this.titleScreen2Background = new System.Windows.Forms.Panel();
            this.titleScreen2Border = new System.Windows.Forms.PictureBox();
            this.titleScreen2 = new System.Windows.Forms.Label();
            this.panelScreen1 = new System.Windows.Forms.Panel();
            this.sliderList1 = new ARBOControls.PPC.SliderList.SliderList();
            this.titleScreen1Background = new System.Windows.Forms.Panel();
            this.titleScreen1Border = new System.Windows.Forms.PictureBox();
            this.titleScreen1 = new System.Windows.Forms.Label();
            this.iconBack = new System.Windows.Forms.PictureBox();
            this.headerScreen = new System.Windows.Forms.PictureBox();
            this.panelIcons.SuspendLayout();
            this.panelScreen3.SuspendLayout();
            this.titleScreen3Background.SuspendLayout();
            this.panelScreen2.SuspendLayout();
            this.titleScreen2Background.SuspendLayout();
            this.panelScreen1.SuspendLayout();
            this.titleScreen1Background.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelIcons
            // 
            this.panelIcons.Controls.Add(this.dockIcon3);
            this.panelIcons.Controls.Add(this.dockIcon2);
            this.panelIcons.Controls.Add(this.dockIcon1);
            this.panelIcons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelIcons.Location = new System.Drawing.Point(0, 238);
            this.panelIcons.Name = "panelIcons";
            this.panelIcons.Size = new System.Drawing.Size(240, 30);
            // 
            // dockIcon3
            // 
            this.dockIcon3.Location = new System.Drawing.Point(160, 0);
            this.dockIcon3.Name = "dockIcon3";
            this.dockIcon3.Size = new System.Drawing.Size(80, 30);
            this.dockIcon3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dockIcon3.Click += new System.EventHandler(this.dockIcon3_Click);
            this.dockIcon3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dockIcon3_MouseDown);
            this.dockIcon3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dockIcon3_MouseUp);
            // 
            // dockIcon2
            // 
            this.dockIcon2.Location = new System.Drawing.Point(80, 0);
            this.dockIcon2.Name = "dockIcon2";
            this.dockIcon2.Size = new System.Drawing.Size(80, 30);
            this.dockIcon2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dockIcon2.Click += new System.EventHandler(this.dockIcon2_Click);
            this.dockIcon2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dockIcon2_MouseDown);
            this.dockIcon2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dockIcon2_MouseUp);
            // 
            // dockIcon1
            // 
            this.dockIcon1.Location = new System.Drawing.Point(0, 0);
            this.dockIcon1.Name = "dockIcon1";
            this.dockIcon1.Size = new System.Drawing.Size(80, 30);
            this.dockIcon1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dockIcon1.Click += new System.EventHandler(this.dockIcon1_Click);
            this.dockIcon1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dockIcon1_MouseDown);
            this.dockIcon1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dockIcon1_MouseUp);
            // 
            // panelScreen3
            // 
            this.panelScreen3.Controls.Add(this.sliderList3);
            this.panelScreen3.Controls.Add(this.titleScreen3Background);
            this.panelScreen3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScreen3.Location = new System.Drawing.Point(0, 30);
            this.panelScreen3.Name = "panelScreen3";
            this.panelScreen3.Size = new System.Drawing.Size(240, 208);
            // 
            // sliderList3
            // 
            this.sliderList3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.sliderList3.BackColor = System.Drawing.Color.White;
            this.sliderList3.IndicatorColor = System.Drawing.Color.Yellow;
            this.sliderList3.Location = new System.Drawing.Point(0, 30);
            this.sliderList3.Name = "sliderList3";
            this.sliderList3.Size = new System.Drawing.Size(241, 178);
            this.sliderList3.TabIndex = 27;
            this.sliderList3.TopIndex = 0;
            // 
            // titleScreen3Background
            // 
            this.titleScreen3Background.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(89)))), ((int)(((byte)(149)))));
            this.titleScreen3Background.Controls.Add(this.titleScreen3Border);
            this.titleScreen3Background.Controls.Add(this.titleScreen3);
            this.titleScreen3Background.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleScreen3Background.Location = new System.Drawing.Point(0, 0);
            this.titleScreen3Background.Name = "titleScreen3Background";
            this.titleScreen3Background.Size = new System.Drawing.Size(240, 30);
            // 
            // titleScreen3Border
            // 
            this.titleScreen3Border.Location = new System.Drawing.Point(0, 29);
            this.titleScreen3Border.Name = "titleScreen3Border";
            this.titleScreen3Border.Size = new System.Drawing.Size(240, 1);
            this.titleScreen3Border.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // titleScreen3
            // 
            this.titleScreen3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(89)))), ((int)(((byte)(149)))));
            this.titleScreen3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.titleScreen3.ForeColor = System.Drawing.Color.White;
            this.titleScreen3.Location = new System.Drawing.Point(5, 1);
            this.titleScreen3.Name = "titleScreen3";
            this.titleScreen3.Size = new System.Drawing.Size(230, 30);
            this.titleScreen3.Text = "Viewing more Pictures";
            // 
            // panelScreen2
            // 
            this.panelScreen2.Controls.Add(this.sliderList2);
            this.panelScreen2.Controls.Add(this.titleScreen2Background);
            this.panelScreen2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScreen2.Location = new System.Drawing.Point(0, 30);
            this.panelScreen2.Name = "panelScreen2";
            this.panelScreen2.Size = new System.Drawing.Size(240, 208);
            // 
            // sliderList2
            // 
            this.sliderList2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.sliderList2.BackColor = System.Drawing.Color.White;
            this.sliderList2.IndicatorColor = System.Drawing.Color.Yellow;
            this.sliderList2.Location = new System.Drawing.Point(0, 30);
            this.sliderList2.Name = "sliderList2";
            this.sliderList2.ShowIndicator = false;
            this.sliderList2.Size = new System.Drawing.Size(241, 178);
            this.sliderList2.TabIndex = 27;
            this.sliderList2.TopIndex = 0;
            // 
            // titleScreen2Background
            // 
            this.titleScreen2Background.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(89)))), ((int)(((byte)(149)))));
            this.titleScreen2Background.Controls.Add(this.titleScreen2Border);
            this.titleScreen2Background.Controls.Add(this.titleScreen2);
            this.titleScreen2Background.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleScreen2Background.Location = new System.Drawing.Point(0, 0);
            this.titleScreen2Background.Name = "titleScreen2Background";
            this.titleScreen2Background.Size = new System.Drawing.Size(240, 30);
            // 
            // titleScreen2Border
            // 
            this.titleScreen2Border.Location = new System.Drawing.Point(0, 29);
            this.titleScreen2Border.Name = "titleScreen2Border";
            this.titleScreen2Border.Size = new System.Drawing.Size(240, 1);
            this.titleScreen2Border.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // titleScreen2
            // 
            this.titleScreen2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(89)))), ((int)(((byte)(149)))));
            this.titleScreen2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.titleScreen2.ForeColor = System.Drawing.Color.White;
            this.titleScreen2.Location = new System.Drawing.Point(5, 1);
            this.titleScreen2.Name = "titleScreen2";
            this.titleScreen2.Size = new System.Drawing.Size(230, 30);
            this.titleScreen2.Text = "Viewing More Comments";
            // 
            // panelScreen1
            // 
            this.panelScreen1.Controls.Add(this.sliderList1);
            this.panelScreen1.Controls.Add(this.titleScreen1Background);
            this.panelScreen1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScreen1.Location = new System.Drawing.Point(0, 30);
            this.panelScreen1.Name = "panelScreen1";
            this.panelScreen1.Size = new System.Drawing.Size(240, 208);
            // 
            // sliderList1
            // 
            this.sliderList1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.sliderList1.BackColor = System.Drawing.Color.White;
            this.sliderList1.IndicatorColor = System.Drawing.Color.Yellow;
            this.sliderList1.Location = new System.Drawing.Point(0, 30);
            this.sliderList1.Name = "sliderList1";
            this.sliderList1.Size = new System.Drawing.Size(241, 178);
            this.sliderList1.TabIndex = 26;
            this.sliderList1.TopIndex = 0;
            // 
            // titleScreen1Background
            // 
            this.titleScreen1Background.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(89)))), ((int)(((byte)(149)))));
            this.titleScreen1Background.Controls.Add(this.titleScreen1Border);
            this.titleScreen1Background.Controls.Add(this.titleScreen1);
            this.titleScreen1Background.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleScreen1Background.Location = new System.Drawing.Point(0, 0);
            this.titleScreen1Background.Name = "titleScreen1Background";
            this.titleScreen1Background.Size = new System.Drawing.Size(240, 30);
            // 
            // titleScreen1Border
            // 
            this.titleScreen1Border.Location = new System.Drawing.Point(0, 29);
            this.titleScreen1Border.Name = "titleScreen1Border";
            this.titleScreen1Border.Size = new System.Drawing.Size(240, 1);
            this.titleScreen1Border.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // titleScreen1
            // 
            this.titleScreen1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(89)))), ((int)(((byte)(149)))));
            this.titleScreen1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.titleScreen1.ForeColor = System.Drawing.Color.White;
            this.titleScreen1.Location = new System.Drawing.Point(5, 1);
            this.titleScreen1.Name = "titleScreen1";
            this.titleScreen1.Size = new System.Drawing.Size(230, 30);
            // 
            // iconBack
            // 
            this.iconBack.Location = new System.Drawing.Point(0, 0);
            this.iconBack.Name = "iconBack";
            this.iconBack.Size = new System.Drawing.Size(65, 30);
            this.iconBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.iconBack.Click += new System.EventHandler(this.iconBack_Click);
            this.iconBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iconBack_MouseDown);
            this.iconBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.iconBack_MouseUp);
            // 
            // headerScreen
            // 
            this.headerScreen.BackColor = System.Drawing.Color.Transparent;
            this.headerScreen.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerScreen.Location = new System.Drawing.Point(0, 0);
            this.headerScreen.Name = "headerScreen";
            this.headerScreen.Size = new System.Drawing.Size(240, 30);
            this.headerScreen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // result
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelScreen1);
            this.Controls.Add(this.panelScreen2);
            this.Controls.Add(this.panelScreen3);
            this.Controls.Add(this.iconBack);
            this.Controls.Add(this.headerScreen);
            this.Controls.Add(this.panelIcons);
            this.Name = "result";
            this.Size = new System.Drawing.Size(240, 268);
            this.panelIcons.ResumeLayout(false);
            this.panelScreen3.ResumeLayout(false);
            this.titleScreen3Background.ResumeLayout(false);
            this.panelScreen2.ResumeLayout(false);
            this.titleScreen2Background.ResumeLayout(false);
            this.panelScreen1.ResumeLayout(false);
            this.titleScreen1Background.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}

/*
 * Runs the main screen: five dock icons switch the shared content area to one list control,
 * highlight the chosen icon, dim the rest and load that list's first page on its first showing.
 * Every switch goes through hideAll. displayResult and hideResult swap panelScreen1 against
 * result1, which sits behind it in the form's z-order.
 */
using System;
using System.Windows.Forms;

namespace stomp
{

    public partial class Form1 : Form
    {

        /// <summary>
        /// At startup all icons show their plain image, and hideAll leaves only aboutus1 and the
        /// dock visible inside panelScreen1.
        /// </summary>
        public Form1()
        {
            this.InitializeComponent();

            this.dockIcon1.Image = images.dock_icons_1;
            this.dockIcon2.Image = images.dock_icons_2;
            this.dockIcon3.Image = images.dock_icons_3;
            this.dockIcon4.Image = images.dock_icons_4;
            this.dockIcon5.Image = images.dock_icons_5;
           
            hideAll();

            // isVGA is set false on these controls only while the form is exactly 240 wide; at any
            // other width each control keeps its own value.
            if (this.Width == 240)
            {

                this.hottopics1.isVGA
                    = this.justin1.isVGA
                    = this.popular1.isVGA
                    = this.commented1.isVGA
                    = this.more1.isVGA
                    = this.settings1.isVGA
                    = this.result1.isVGA = false;

            }

        }

        private void dockIcon1_Click(object sender, System.EventArgs e)
        {
            this.dockIcon1.Image = images.dock_icons_1_on;
            this.dockIcon2.Image = images.dock_icons_2;
            this.dockIcon3.Image = images.dock_icons_3;
            this.dockIcon4.Image = images.dock_icons_4;
            this.dockIcon5.Image = images.dock_icons_5;

            hideAll();
            this.hottopics1.Visible = true;
            // The loaded flag makes page 1 load only on the first visit; later clicks just show
            // the list as it was left.
            if (!this.hottopics1.loaded) this.hottopics1.generateSliderListSummary(1); 

        }

        private void dockIcon2_Click(object sender, System.EventArgs e)
        {
            this.dockIcon1.Image = images.dock_icons_1;
            this.dockIcon2.Image = images.dock_icons_2_on;
            this.dockIcon3.Image = images.dock_icons_3;
            this.dockIcon4.Image = images.dock_icons_4;
            this.dockIcon5.Image = images.dock_icons_5;
                
            hideAll();
            this.justin1.Visible = true;
            if (!this.justin1.loaded) this.justin1.generateSliderListSummary(1);
        }



        private void dockIcon3_Click(object sender, System.EventArgs e)
        {
            this.dockIcon1.Image = images.dock_icons_1;
            this.dockIcon2.Image = images.dock_icons_2;
            this.dockIcon3.Image = images.dock_icons_3_on;
            this.dockIcon4.Image = images.dock_icons_4;
            this.dockIcon5.Image = images.dock_icons_5;

            hideAll();
            this.popular1.Visible = true;
            if (!this.popular1.loaded) this.popular1.generateSliderListSummary(1);
        }

        private void dockIcon4_Click(object sender, System.EventArgs e)
        {
            this.dockIcon1.Image = images.dock_icons_1;
            this.dockIcon2.Image = images.dock_icons_2;
            this.dockIcon3.Image = images.dock_icons_3;
            this.dockIcon4.Image = images.dock_icons_4_on;
            this.dockIcon5.Image = images.dock_icons_5;

            hideAll();
            this.commented1.Visible = true;
            if (!this.commented1.loaded) this.commented1.generateSliderListSummary(1);
        }

        private void dockIcon5_Click(object sender, System.EventArgs e)
        {
          
            this.dockIcon1.Image = images.dock_icons_1;
            this.dockIcon2.Image = images.dock_icons_2;
            this.dockIcon3.Image = images.dock_icons_3;
            this.dockIcon4.Image = images.dock_icons_4;
            this.dockIcon5.Image = images.dock_icons_5_on;
          
            hideAll();

            this.more1.Visible = true;
            // Unlike the other tabs, the category list is reloaded on every click of this icon.
            this.more1.loadCategoryList();

        }

    

        /// <summary>
        /// result1 and aboutus1 are not changed here; aboutus1 lies behind the lists in
        /// panelScreen1, so it is what shows once they are hidden.
        /// </summary>
        private void hideAll()
        {

            this.hottopics1.Visible = false;
            this.justin1.Visible = false;
            this.popular1.Visible = false;
            this.more1.Visible = false;
            this.commented1.Visible = false;
            this.settings1.Visible = false;

        }


        /// <summary>
        /// Hiding panelScreen1, which holds the lists and the dock, uncovers result1 behind it;
        /// result1 then builds its expanded view from the given summary item.
        /// </summary>
        public void displayResult(stomp.objects.summaryNewsObject summaryNewsObject)
        {
            this.panelScreen1.Visible = false;
            this.result1.generateSliderListExpanded(summaryNewsObject);
          
        }
        /// <summary>
        /// Showing panelScreen1 again covers result1 and returns to whichever list was last
        /// visible.
        /// </summary>
        public void hideResult()
        {
            this.panelScreen1.Visible = true; 
        }

    private void menuItem1_Click(object sender, EventArgs e)
    {
        Application.Exit();
    }

    /// <summary>
    /// Version has no view of its own: with every list hidden and all icons dimmed, the visible
    /// panelScreen1 shows aboutus1.
    /// </summary>
    private void menuItem4_Click(object sender, EventArgs e)
    {
        hideAll();
            this.dockIcon1.Image = images.dock_icons_1;
            this.dockIcon2.Image = images.dock_icons_2;
            this.dockIcon3.Image = images.dock_icons_3;
            this.dockIcon4.Image = images.dock_icons_4;
            this.dockIcon5.Image = images.dock_icons_5;
                
            this.panelScreen1.Visible = true;
    }

    /// <summary>
    /// settings1 is first in the form's z-order, so it covers both panelScreen1 and result1 until
    /// hideAll runs again from a dock icon or Version.
    /// </summary>
    private void menuItem3_Click(object sender, EventArgs e)
    {
        this.settings1.Visible = true;
    }
    }

}

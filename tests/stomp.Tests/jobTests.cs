/*
 * Runs Form1 end to end against the local site and checks what each view shows. Each test opens a
 * form with ui.open and drives it through the ui helpers in site.cs. Those helpers reach private
 * control fields by name through reflection, raise their click handlers, and read list items back
 * as text. The "site" collection shares one site process across the tests, and the assembly
 * attribute turns off parallel runs. That matters because line swaps the process-wide
 * WebRequest.DefaultWebProxy and restores it on Dispose.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ARBOControls.PPC.SliderList;
using stomp.objects;
using Xunit;

namespace stomp.Tests
{
    /// <summary>
    /// One test a job, through Form1 as the program starts it, against the stand-in site.
    /// </summary>
    [Collection("site")]
    public class jobTests
    {
        /// <summary>
        /// Shared body of the four paged-list tests: dockIcon is the form's button field, view is
        /// the UserControl field it should show, and page1 and page2 are the expected rows before
        /// and after one next-page click.
        /// </summary>
        private static void assertPages(string dockIcon, string view, string[] page1, string[] page2)
        {
            // Disposing the form at the end is only reached after every click has settled, so no
            // thumbnail worker is left writing to a closed form.
            using (Form1 form = ui.open())
            {
                // ui.click raises OnClick and then pumps messages until every open list's
                // thumbnails have arrived, so the rows read next are complete.
                ui.click(form, dockIcon);
                UserControl list = ui.field<UserControl>(form, view);
                Assert.True(list.Visible);
                // ui.texts turns each headline's "\n\n" separators into " | ", which gives the
                // "title | views | comments" form used below.
                Assert.Equal(page1, ui.texts(ui.field<SliderList>(list, "sliderList1")));
                ui.click(list, "iconPageNext");
                Assert.Equal(page2, ui.texts(ui.field<SliderList>(list, "sliderList1")));
            }
        }

        /// <summary>
        /// Hot topics holds five rows on page one and a single row on page two, so a later page may
        /// be short.
        /// </summary>
        [Fact]
        public void hotTopicsPagesThroughTheHotStories()
        {
            assertPages("dockIcon1", "hottopics1", new[] {
                "Cat learns to open the fridge | 1220 views | 2 comments",
                "Commuter hogs three seats on MRT train | 2210 views | 12 comments",
                "Bus passenger eats durian on board | 1830 views | 2 comments",
                "Man clips his nails on the train | 1410 views | 0 comments",
                "Priority seat dispute caught on camera | 1990 views | 4 comments" }, new[] {
                "Stranger returns lost wallet with every cent | 2480 views | 6 comments" });
        }

        [Fact]
        public void justInPagesThroughTheNewestStories()
        {
            assertPages("dockIcon2", "justin1", new[] {
                "Cat learns to open the fridge | 1220 views | 2 comments",
                "Commuter hogs three seats on MRT train | 2210 views | 12 comments",
                "Bus passenger eats durian on board | 1830 views | 2 comments",
                "Queue cutters at the taxi stand | 960 views | 1 comments",
                "Man clips his nails on the train | 1410 views | 0 comments" }, new[] {
                "Cyclist rides through the bus interchange | 530 views | 3 comments",
                "Priority seat dispute caught on camera | 1990 views | 4 comments",
                "Loud phone calls in the library | 870 views | 2 comments",
                "Stranger returns lost wallet with every cent | 2480 views | 6 comments",
                "Car parked across two lots | 640 views | 1 comments" });
        }

        /// <summary>
        /// Rows run by views in descending order across the page break, from 2480 down to 1410 and
        /// then from 1220 down to 750.
        /// </summary>
        [Fact]
        public void popularPagesThroughTheMostViewed()
        {
            assertPages("dockIcon3", "popular1", new[] {
                "Stranger returns lost wallet with every cent | 2480 views | 6 comments",
                "Commuter hogs three seats on MRT train | 2210 views | 12 comments",
                "Priority seat dispute caught on camera | 1990 views | 4 comments",
                "Bus passenger eats durian on board | 1830 views | 2 comments",
                "Man clips his nails on the train | 1410 views | 0 comments" }, new[] {
                "Cat learns to open the fridge | 1220 views | 2 comments",
                "Litterbug throws bag from a flat | 1150 views | 2 comments",
                "Queue cutters at the taxi stand | 960 views | 1 comments",
                "Loud phone calls in the library | 870 views | 2 comments",
                "Missing dog found after three days | 750 views | 2 comments" });
        }

        /// <summary>
        /// Rows run by comment count in descending order: 12, 6, 4, 3, 2. The five-way tie at 2
        /// comments spans the break and is not in view order (1220, then 1830, 870, 750, 1150).
        /// </summary>
        [Fact]
        public void mostCommentedPagesThroughTheMostDiscussed()
        {
            assertPages("dockIcon4", "commented1", new[] {
                "Commuter hogs three seats on MRT train | 2210 views | 12 comments",
                "Stranger returns lost wallet with every cent | 2480 views | 6 comments",
                "Priority seat dispute caught on camera | 1990 views | 4 comments",
                "Cyclist rides through the bus interchange | 530 views | 3 comments",
                "Cat learns to open the fridge | 1220 views | 2 comments" }, new[] {
                "Bus passenger eats durian on board | 1830 views | 2 comments",
                "Loud phone calls in the library | 870 views | 2 comments",
                "Missing dog found after three days | 750 views | 2 comments",
                "Litterbug throws bag from a flat | 1150 views | 2 comments",
                "Queue cutters at the taxi stand | 960 views | 1 comments" });
        }

        /// <summary>
        /// Each pair is a dock button field and the view field it shows, shared by the two tests
        /// that walk all four paged lists.
        /// </summary>
        private static readonly string[][] pagedLists = {
            new[] { "dockIcon1", "hottopics1" }, new[] { "dockIcon2", "justin1" }, new[] { "dockIcon3", "popular1" }, new[] { "dockIcon4", "commented1" } };

        [Fact]
        public void aFailedDownloadLeavesThePageShownAndItsStoriesOpen()
        {
            using (Form1 form = ui.open())
            {
                UserControl result = ui.field<UserControl>(form, "result1");
                foreach (string[] paged in pagedLists)
                {
                    ui.click(form, paged[0]);
                    UserControl view = ui.field<UserControl>(form, paged[1]);
                    SliderList list = ui.field<SliderList>(view, "sliderList1");
                    string[] page1 = ui.texts(list);
                    // With no delay, line points the proxy at a port whose listener is already
                    // stopped, so this next-page request cannot connect. Leaving the using block
                    // restores the site's proxy before the next click.
                    using (new line())
                        ui.click(view, "iconPageNext");
                    // The page counter still reads 1 and the rows still match page1, so a next
                    // page that cannot be fetched neither advances the counter nor clears the
                    // list.
                    Assert.Equal(1, ui.field<int>(view, "currentPage"));
                    Assert.Equal(page1, ui.texts(list));
                    ui.clickItem(list, 0);
                    // Splitting on '|' and trimming keeps only the title. The story opened
                    // afterwards over the restored proxy shows that title, so the list's rows
                    // still lead to their stories.
                    Assert.Equal(page1[0].Split('|')[0].Trim(), ui.field<Label>(result, "titleScreen1").Text);
                    ui.click(result, "iconBack");
                }

                ui.click(form, "dockIcon5");
                UserControl more = ui.field<UserControl>(form, "more1");
                SliderList stories = ui.field<SliderList>(more, "sliderList1");
                // Item 6 of the category list is "Ugly Commuters", per
                // moreListsTheCategoriesAndACategorysStories, and its first story is the commuter
                // one asserted below.
                ui.clickItem(stories, 6);
                using (new line())
                    ui.click(more, "iconPageNext");
                ui.clickItem(stories, 0);
                Assert.Equal("Commuter hogs three seats on MRT train", ui.field<Label>(result, "titleScreen1").Text);
                ui.click(result, "iconBack");

                // A story that fails to download keeps to its story tab.
                using (new line())
                    ui.clickItem(stories, 1);
                // With the story's own download cut off, pressing the comments and pictures tabs
                // leaves panelScreen1 showing, and the comments list stays empty.
                ui.click(result, "dockIcon2");
                ui.click(result, "dockIcon3");
                Assert.True(ui.field<Panel>(result, "panelScreen1").Visible);
                Assert.Empty(ui.field<SliderList>(result, "sliderList2").Items);
            }
        }

        [Fact]
        public void thumbnailsStillLoadingWhenTheListChangesLandOnTheirOwnRows()
        {
            using (Form1 form = ui.open())
            {
                foreach (string[] paged in pagedLists)
                {
                    ui.click(form, paged[0]);
                    UserControl view = ui.field<UserControl>(form, paged[1]);
                    List<summaryNewsObject> page2;
                    // line(300) holds each .jpg request for 300 ms, so thumbnails from the first
                    // press are still in flight when the second press changes the list.
                    using (new line(300))
                    {
                        ui.press(view, "iconPageNext");
                        // A reference to the list the first press produced. It is handed to settle
                        // so the wait also covers its thumbnails after the view has moved on.
                        page2 = ui.field<List<summaryNewsObject>>(view, "summaryNewsList");
                        ui.press(view, "iconPageNext");
                        ui.settle(form, page2);
                    }
                    // Every story of that earlier list got its bitmap, which shows that late
                    // pictures are stored on their own story objects.
                    Assert.DoesNotContain(page2, story => story.fullNewsPictureBitmap == null);
                    // The view's current stories and its rows are compared in order, bitmap
                    // against thumbnail, so no late picture from the earlier list landed on a
                    // current row.
                    Assert.Equal(ui.field<List<summaryNewsObject>>(view, "summaryNewsList").Select(story => story.fullNewsPictureBitmap),
                        ui.field<SliderList>(view, "sliderList1").Items.Select(item => ((HeadlineCheckItem)item).Thumbnail));
                }

                ui.click(form, "dockIcon5");
                UserControl more = ui.field<UserControl>(form, "more1");
                SliderList list = ui.field<SliderList>(more, "sliderList1");
                List<summaryNewsObject> category;
                using (new line(300))
                {
                    // tapItem opens category 6 without settling, and the press on dockIcon5 goes
                    // back to the categories while that category's thumbnails are still loading.
                    ui.tapItem(list, 6);
                    category = ui.field<List<summaryNewsObject>>(more, "summaryNewsList");
                    ui.press(form, "dockIcon5");
                    ui.settle(form, category);
                }
                // Back on the categories, the list holds its 16 rows again.
                Assert.Equal(16, list.Items.Count);
                // No category row shows a bitmap that belongs to one of the abandoned category's
                // stories.
                Assert.DoesNotContain(list.Items, item => category.Any(story => story.fullNewsPictureBitmap == ((HeadlineCheckItem)item).Thumbnail));
            }
        }

        [Fact]
        public void moreListsTheCategoriesAndACategorysStories()
        {
            using (Form1 form = ui.open())
            {
                ui.click(form, "dockIcon5");
                UserControl more = ui.field<UserControl>(form, "more1");
                SliderList list = ui.field<SliderList>(more, "sliderList1");
                // The same sliderList1 shows the 16 categories here and, after a category is
                // opened, that category's stories.
                Assert.Equal(16, list.Items.Count);
                Assert.Equal("Top Mum Awards", ui.texts(list)[0]);
                Assert.Equal("Good Deeds Award", ui.texts(list)[15]);

                ui.clickItem(list, 6);
                // Opening a category puts its name into more1's title label.
                Assert.Equal("Ugly Commuters", ui.field<Label>(more, "titleScreen1").Text);
                Assert.Equal(new[] { "Commuter hogs three seats on MRT train", "Bus passenger eats durian on board", "Queue cutters at the taxi stand",
                    "Man clips his nails on the train", "Cyclist rides through the bus interchange" }, ui.texts(list).Select(text => text.Split('|')[0].Trim()));
                ui.click(more, "iconPageNext");
                Assert.Equal(new[] { "Priority seat dispute caught on camera | 1990 views | 4 comments" }, ui.texts(list));
            }
        }

        /// <summary>
        /// Opens the second story of Just In (1001: three paragraphs, 12 comments, 7 pictures).
        /// </summary>
        private static UserControl openStory(Form1 form)
        {
            ui.click(form, "dockIcon2");
            // Index 1 is the second row on Just In page one, "Commuter hogs three seats on MRT
            // train".
            ui.clickItem(ui.field<SliderList>(ui.field<UserControl>(form, "justin1"), "sliderList1"), 1);
            return ui.field<UserControl>(form, "result1");
        }

        [Fact]
        public void aStoryShowsItsTitleDateAndText()
        {
            using (Form1 form = ui.open())
            {
                UserControl result = openStory(form);
                // The form's panelScreen1 is hidden while result1 shows the story, and iconBack
                // brings it back.
                Assert.False(ui.field<Panel>(form, "panelScreen1").Visible);
                Assert.True(result.Visible);
                Assert.Equal("Commuter hogs three seats on MRT train", ui.field<Label>(result, "titleScreen1").Text);
                SliderList story = ui.field<SliderList>(result, "sliderList1");
                // Story rows run: a " " spacer, the picture (ui.texts names non-text items by
                // type), the date, the body starting with "\n" with each paragraph ending "\n\n",
                // and a closing " " spacer.
                Assert.Equal(new[] { " ", "ImageItem", "12 Mar 2009 18:40",
                    "\nA reader was on the train home when she saw a man taking up three seats with his bags & shoes.\n\n" +
                    "\"Nobody dared to ask him to move,\" she said. \"It's the rush hour and people were standing all the way.\"\n\n" +
                    "She took a photo before alighting at the next station.\n\n", " " }, ui.texts(story));
                Assert.NotNull(((ImageItem)story.Items[1]).Picture);

                ui.click(result, "iconBack");
                Assert.True(ui.field<Panel>(form, "panelScreen1").Visible);
            }
        }

        [Fact]
        public void commentsLoadPageByPageUpToTheEnd()
        {
            using (Form1 form = ui.open())
            {
                UserControl result = openStory(form);
                ui.click(result, "dockIcon2");
                SliderList comments = ui.field<SliderList>(result, "sliderList2");
                string[] shown = ui.texts(comments);
                // Each comment takes three rows (name, text, " " spacer), so comment four's text
                // sits at index 10 and keeps its inner "\n".
                Assert.Equal(new[] { "Ah Beng", "So inconsiderate!", " ", "Mei Ling", "Should have asked him to shift his bags.", " " }, shown.Take(6));
                Assert.Equal("Some people just don't care.\nReally sad.", shown[10]);
                // Five comments fill rows 0 to 14, and the list then ends with a "More Comments
                // Available" text row and a ParentItem.
                Assert.Equal(new[] { "More Comments Available", "ParentItem" }, shown.Skip(15));
                Assert.Equal("Viewing more Comments\n5/12 Comments loaded", ui.field<Label>(result, "titleScreen2").Text);

                // Clicking the last row, the ParentItem, loads the next five comments, and the
                // label moves from 5/12 to 10/12.
                ui.clickItem(comments, comments.Items.Count - 1);
                Assert.Equal("Viewing more Comments\n10/12 Comments loaded", ui.field<Label>(result, "titleScreen2").Text);
                ui.clickItem(comments, comments.Items.Count - 1);
                shown = ui.texts(comments);
                // All 12 comments at three rows each make 36 rows, plus one "No more Comments"
                // row. Skip(33) leaves the last comment's three rows and that end row.
                Assert.Equal(37, shown.Length);
                Assert.Equal(new[] { "Farid", "Good catch, reader.", " ", "No more Comments" }, shown.Skip(33));
                Assert.Equal("Viewing more Comments\n12/12 Comments loaded", ui.field<Label>(result, "titleScreen2").Text);
            }
        }

        [Fact]
        public void picturesLoadFiveAtATimeUpToTheEnd()
        {
            using (Form1 form = ui.open())
            {
                UserControl result = openStory(form);
                ui.click(result, "dockIcon3");
                SliderList pictures = ui.field<SliderList>(result, "sliderList3");
                // The first load shows five pictures, followed by a "More Pictures Available" row
                // and a ParentItem.
                Assert.Equal(5, pictures.Items.OfType<ImageItem>().Count());
                Assert.Equal(new[] { "More Pictures Available", "ParentItem" }, ui.texts(pictures).Skip(pictures.Items.Count - 2));
                Assert.Equal("Viewing more Pictures\n5/7 Pictures loaded", ui.field<Label>(result, "titleScreen3").Text);

                // Clicking the ParentItem adds the remaining two pictures, and "No more Pictures"
                // takes the place of the more row.
                ui.clickItem(pictures, pictures.Items.Count - 1);
                Assert.Equal(7, pictures.Items.OfType<ImageItem>().Count());
                Assert.Equal("No more Pictures", ui.texts(pictures).Last());
                Assert.Equal("Viewing more Pictures\n7/7 Pictures loaded", ui.field<Label>(result, "titleScreen3").Text);
            }
        }

        [Fact]
        public void settingsSaveTheTextSizeAndBackDropsAnUnsavedChoice()
        {
            // config.dat is read next to Form1's assembly, where Save writes the chosen text size.
            string configFile = Path.GetDirectoryName(typeof(Form1).Assembly.Location) + "\\config.dat";
            try
            {
                using (Form1 form = ui.open())
                {
                    ui.field<MenuItem>(form, "menuItem3").PerformClick();
                    UserControl settings = ui.field<UserControl>(form, "settings1");
                    ComboBox textSize = ui.field<ComboBox>(settings, "textSizeCombo");
                    Assert.True(settings.Visible);
                    // Index 2 is the choice that Save writes as "Text Size: Large".
                    textSize.SelectedIndex = 2;
                    ui.click(settings, "iconSave");
                    Assert.False(settings.Visible);
                    Assert.Equal("Text Size: Large", File.ReadAllText(configFile).Trim());

                    UserControl result = openStory(form);
                    // Item 3 of an opened story is the body TextItem, and with Large saved its
                    // font size is 11.
                    Assert.Equal(11, ((TextItem)ui.field<SliderList>(result, "sliderList1").Items[3]).Font.Size);

                    ui.field<MenuItem>(form, "menuItem3").PerformClick();
                    textSize.SelectedIndex = 0;
                    ui.click(settings, "iconBack");
                    // Back without Save puts the combo back to the saved index 2 and leaves the
                    // file untouched.
                    Assert.Equal(2, textSize.SelectedIndex);
                    Assert.Equal("Text Size: Large", File.ReadAllText(configFile).Trim());
                }
            }
            finally
            {
                // The file is deleted even if an assertion throws, so the saved size does not
                // carry past this test.
                File.Delete(configFile);
            }
        }

        [Fact]
        public void versionHidesEveryListAndShowsTheAboutView()
        {
            using (Form1 form = ui.open())
            {
                ui.click(form, "dockIcon3");
                ui.field<MenuItem>(form, "menuItem4").PerformClick();
                // The About view replaces all six of these views, including popular1, which was
                // showing before the menu click.
                foreach (string view in new[] { "hottopics1", "justin1", "popular1", "commented1", "more1", "settings1" })
                    Assert.False(ui.field<UserControl>(form, view).Visible);
                Assert.True(ui.field<UserControl>(form, "aboutus1").Visible);
            }
        }
    }
}

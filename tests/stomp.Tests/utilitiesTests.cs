/*
 * Checks the static parsing helpers in utilities against pages under one site address and the
 * saved settings file. Category summaries, full stories, failed downloads and the text size
 * setting are each tested by one method. Tests in the "site" collection do not run in parallel
 * with each other, and the settings test writes and then deletes config.dat beside the assembly.
 */
using System.Collections.Generic;
using System.IO;
using stomp.objects;
using Xunit;

namespace stomp.Tests
{
    /// <summary>
    /// The parsing rules in utilities that the jobs rest on, against the stand-in site's markup.
    /// </summary>
    [Collection("site")]
    public class utilitiesTests
    {
        /// <summary>
        /// Base address; category numbers and story paths are appended to it in each test.
        /// </summary>
        private const string site = "http://singaporeseen.stomp.com.sg/stomp/sgseen/";

        [Fact]
        public void summariesSwapTheLeadsFieldsBackAndFillAMissingCommentCount()
        {
            // Page 1 of category 4114, read between the two markers that bound the story list.
            List<summaryNewsObject> page1 = utilities.getSummaryNews(site + "4114", 1, "<div class=\"innertube\">", "<div class=\"category_pagination\">");

            // The lead story, whose title and picture lines come the other way round.
            Assert.Equal("Cat learns to open the fridge", page1[0].fullNewsTitle);
            Assert.Equal("http://singaporeseen.stomp.com.sg/images/1007.jpg", page1[0].fullNewsPicture);
            Assert.Equal(site + "home_zoo/1007/story.html", page1[0].fullNewsLink);
            Assert.Equal("A reader shares how her cat raids the fridge at night.", page1[0].fullNewsDescription);
            // A story with no comment count line, and the story after it read at the shorter stride.
            Assert.Equal("0 comments", page1[3].fullNewsComments);
            Assert.Equal("Priority seat dispute caught on camera", page1[4].fullNewsTitle);
            Assert.Equal("http://singaporeseen.stomp.com.sg/images/1006.jpg", page1[4].fullNewsPicture);
            Assert.Equal("4 comments", page1[4].fullNewsComments);

            // Past page 1 nothing is swapped.
            List<summaryNewsObject> page2 = utilities.getSummaryNews(site + "4114", 2, "<div class=\"innertube\">", "<div class=\"category_pagination\">");
            Assert.Equal("Stranger returns lost wallet with every cent", page2[0].fullNewsTitle);
            Assert.Equal("http://singaporeseen.stomp.com.sg/images/1009.jpg", page2[0].fullNewsPicture);
        }

        [Fact]
        public void aStoryWithAndWithoutExtraPictures()
        {
            // The two markers in each array are used as a pair, one for the story text and one for
            // the date.
            string[] beginning = { "<div class=\"story_text\">", "<div class=\"story_date\">" };
            string[] ending = { "<div class=\"box_keywords\">", "<div class=\"story_headline2\">" };

            expandedNewsObject withPictures = utilities.getExpandedNews(site + "home_zoo/1007/story.html", beginning, ending);
            Assert.Equal(6, withPictures.Picturecount);
            // The expected links keep a leading quote mark, which the extraction leaves on each
            // extra picture address.
            Assert.Equal("\"http://singaporeseen.stomp.com.sg/images/1007_1.jpg", withPictures.newsExtraPicture[0]);
            Assert.Equal("\"http://singaporeseen.stomp.com.sg/images/1007_6.jpg", withPictures.newsExtraPicture[5]);

            expandedNewsObject without = utilities.getExpandedNews(site + "what_bugs_me/1008/story.html", beginning, ending);
            Assert.Equal(0, without.Picturecount);
            // With no extra pictures the count is 0 and the array stays null rather than empty.
            Assert.Null(without.newsExtraPicture);
            Assert.Equal("06 Mar 2009 15:45", without.newsTime);
            // The story text keeps its line breaks, including the leading and trailing ones.
            Assert.Equal("\nPeople keep taking phone calls in the quiet zone of the library.\n\nThe reader hopes staff will put up more signs.\n\n", without.newsStory);
        }

        [Fact]
        public void aFailedDownloadGivesNull()
        {
            string missing = "http://singaporeseen.stomp.com.sg/nothing.html";
            // An address that cannot be fetched makes each entry point return null instead of
            // throwing.
            Assert.Null(utilities.getResultFromWeb(missing, 5000));
            Assert.Null(utilities.getSummaryNews(missing, 1, "<div class=\"innertube\">", "<div class=\"category_pagination\">"));
            Assert.Null(utilities.getExpandedNews(missing, new string[2], new string[2]));
            Assert.Null(utilities.getComments(missing, "<div class=\"show_comments\">", "<div class=\"comments_pagination\">"));
            Assert.Null(utilities.getImageFromWeb(missing, "thumbs", true));
            // This overload instead returns two null bitmaps, compared element by element.
            Assert.Equal(new System.Drawing.Bitmap[2], utilities.getImageFromWeb(missing, false));
        }

        [Fact]
        public void settingsMapTheSavedTextSizeAndFallBackTo8()
        {
            // The settings file sits beside the assembly that holds Form1.
            string configFile = Path.GetDirectoryName(typeof(Form1).Assembly.Location) + "\\config.dat";
            try
            {
                // Deleting the file first shows that a missing file gives the default of 8.
                File.Delete(configFile);
                Assert.Equal("8", utilities.getSettings());
                File.WriteAllText(configFile, "Text Size: Medium\n");
                Assert.Equal("9", utilities.getSettings());
                File.WriteAllText(configFile, "Text Size: Huge\n");
                // An unknown size name falls back to the same default.
                Assert.Equal("8", utilities.getSettings());
            }
            finally
            {
                // Removing the file afterwards leaves later runs without a saved setting.
                File.Delete(configFile);
            }
        }
    }
}

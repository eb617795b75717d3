/*
 * Downloads web pages and images and turns them into the news, story and comment objects and
 * bitmaps used by the UI. Text goes through a fixed pipeline: getResultFromWeb fetches the page,
 * filterHTML cuts out the part between two marker strings and turns line and paragraph breaks into
 * '~' marks, and cleanUpHTML strips the tags and splits what is left into '|'-separated fields.
 * The three get methods then read those fields at fixed offsets. A failure at any stage returns
 * null, and each later stage passes that null through. The drawing methods resize downloaded
 * pictures, or write numbers onto bitmaps taken from the images resources, and return those
 * bitmaps.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using stomp.objects;







namespace stomp
{
    /// <summary>
    /// Static helpers only; the class keeps no state of its own between calls.
    /// </summary>
    public class utilities
    {
        /// <summary>
        /// Fetches the given page number with a 10-second timeout and reads news items from the
        /// cleaned fields in groups of eight. It returns null when the fetch, the cut or the
        /// cleanup finds nothing.
        /// </summary>
        public static List<summaryNewsObject> getSummaryNews(string url, int page, string beginning, string ending)
        {
            // Get HTML content from web
            string[] newsItems = cleanUpHTML(filterHTML(getResultFromWeb(url+"?page="+page, 10000), beginning, ending), true);
            // Isolate News Heading and News picture and description
            if (newsItems == null)
                return null;

            List<summaryNewsObject> newsItem = new List<summaryNewsObject>();
            // Starts at field 1, so field 0 is skipped. The bound count < Length - 7 keeps count +
            // 6 in range; with 17 fields, groups start at 1 and 9, and the loop stops at 17.
            for (int count = 1; count < newsItems.Length - 7; count += 8)
            {
                summaryNewsObject theNewsItem = new summaryNewsObject();
                theNewsItem.fullNewsTitle = newsItems[count + 3].Trim();
                // cleanUpHTML leaves the image URL with the quote that followed "src=" still in
                // front of it, and Remove(0, 1) drops that quote. The field must therefore hold at
                // least one character.
                theNewsItem.fullNewsPicture = newsItems[count + 1].Trim().Remove(0, 1);
                theNewsItem.fullNewsLink = "http://singaporeseen.stomp.com.sg/stomp/sgseen/" + newsItems[count].Trim();
                theNewsItem.fullNewsDescription = newsItems[count + 4].Trim();
                theNewsItem.fullNewsViews = newsItems[count + 5].Trim();

                // On the first group of page 1, and on any group whose title slot holds a URL, the
                // title and the picture are in each other's slots (count + 1 and count + 3).
                if (count == 1 && page == 1)
                {
                    theNewsItem.fullNewsTitle = newsItems[count + 1].Trim();
                    theNewsItem.fullNewsPicture = newsItems[count + 3].Trim().Remove(0, 1);
                }
                else if (theNewsItem.fullNewsTitle.IndexOf("http://") != -1)
                {
                    theNewsItem.fullNewsTitle = newsItems[count + 1].Trim();
                    theNewsItem.fullNewsPicture = newsItems[count + 3].Trim().Remove(0, 1);
                }
                
                // Some items have no comment-count field. For those, the count-- makes the next
                // group start one field earlier, because the loop still adds 8. With a group at 1
                // that has no comment count, the next group starts at 8 and not 9.
                if (newsItems[count + 6].IndexOf("comments") != -1)
                    theNewsItem.fullNewsComments = newsItems[count + 6].Trim();
                else
                {
                    count--;
                    theNewsItem.fullNewsComments = "0 comments";
                }
                newsItem.Add(theNewsItem);
            }

            return newsItem;
        }

        /// <summary>
        /// Fetches the page once with a 5-second timeout and cuts two regions from it.
        /// beginning[0]/ending[0] mark the story and beginning[1]/ending[1] mark the date. Both
        /// arrays need at least two entries.
        /// </summary>
        public static expandedNewsObject getExpandedNews(string url, string[] beginning, string[] ending)
        {
            string rawHTML = getResultFromWeb(url, 5000);
            if (rawHTML == null)
                return null;

            // The story is cleaned with stripLinks false. In that mode the extra anchor-prefix
            // string is also removed before the tags are stripped.
            string[] storyFields = cleanUpHTML(filterHTML(rawHTML, beginning[0], ending[0]), false);
            string[] dateFields = cleanUpHTML(filterHTML(rawHTML, beginning[1], ending[1]), true);
            // A page without the story text is no story; one without the date shows none.
            if (storyFields == null)
                return null;

            expandedNewsObject newsItem = new expandedNewsObject();

            // Get the News Story
            StringBuilder newsStoryBuilder = new StringBuilder();
            StringBuilder pictureStoryBuilder = new StringBuilder();
            int extraPictureCounter = 0;
            // Only the first date field is used.
            if (dateFields != null)
                newsItem.newsTime = dateFields[0];

            // Story fields are appended until the thumbnail caption line. Fields after it are
            // picture entries, and at least one field must follow the caption. If the caption is
            // at index 5, field 6 starts the picture text and extraPictureCounter ends at 7.
            for (int count = 0; count < storyFields.Length; count++)
            {
                if (storyFields[count].Trim() == "Click on thumbnails for larger image")
                {
                    extraPictureCounter = count + 1;
                    pictureStoryBuilder = pictureStoryBuilder.Append(storyFields[count + 1]);
                    extraPictureCounter++;
                    break;
                }

                // Runs of three or more '~' shrink to two, so there is at most one blank line once
                // each '~' becomes a newline.
                newsStoryBuilder = newsStoryBuilder.Append("\n" + Regex.Replace(storyFields[count], "([~][~][~]+)", "~~"));
            }
            // "&amp;" is decoded last, so "&amp;quot;" becomes "&quot;" and not a quote character.
            newsItem.newsStory = Regex.Replace(newsStoryBuilder.ToString().Replace("~", "\n"), "([\n][\n][\n]+)", "\n\n").Replace("&#39;", "'").Replace("&quot;", "\"").Replace("&amp;", "&");

            // Get the Extra Picture Story
            for (int count = extraPictureCounter; count < storyFields.Length - 1; count++)
            {
                // count is 0 here only when the caption was never found and there are at least two
                // fields. The story then returns with Picturecount 0 and no picture array set.
                // With a single field and no caption, this loop never runs, and splitting the
                // empty builder gives one empty entry, so Picturecount is 1.
                if (count == 0)
                {
                    newsItem.Picturecount = 0;
                    return newsItem;
                }

                // The loop stops before the last field. With the caption at 5 and 10 fields, the
                // pictures are fields 6, 7 and 8, and field 9 is left out.
                pictureStoryBuilder = pictureStoryBuilder.Append("~" + storyFields[count]);
            }
            // Each appended field becomes one entry, unless the field itself contains '~', which
            // splits it further.
            newsItem.newsExtraPicture = pictureStoryBuilder.ToString().Split("~".ToCharArray());
            newsItem.Picturecount = newsItem.newsExtraPicture.Length;

            return newsItem;
        }

        /// <summary>
        /// Reads comments in groups of three: poster, date, text. The Length - 2 bound drops an
        /// incomplete group at the end; with 8 fields, groups start at 0 and 3, and fields 6 and 7
        /// are ignored.
        /// </summary>
        public static List<commentsObject> getComments(string url, string beginning, string ending)
        {
            string[] rawComments = cleanUpHTML(filterHTML(getResultFromWeb(url, 5000), beginning, ending), true);

            if (rawComments == null)
                return null;

            List<commentsObject> commentList = new List<commentsObject>();

            for (int count = 0; count < rawComments.Length - 2; count += 3)
            {
                commentsObject comment = new commentsObject();
                // Removes every "on" in the date field, wherever it appears, not only a leading
                // word.
                comment.commentDate = rawComments[count + 1].Replace("on", "");
                comment.commentPoster = rawComments[count];
                // Each '~' made from a <br/> or </p> becomes a newline, and the same three
                // entities are decoded as in the story text.
                comment.commentStory = rawComments[count + 2].Replace("~", "\n").Replace("&#39;", "'").Replace("&quot;", "\"").Replace("&amp;", "&");
                commentList.Add(comment);
            }

            return commentList;
        }

        /// <summary>
        /// Returns the whole response body decoded as UTF-8, or null if getting or reading the
        /// response throws. A timeout of 0 keeps the request's default timeout. Create runs outside
        /// the try, so exceptions from it reach the caller.
        /// </summary>
        public static string getResultFromWeb(string url, int timeout)
        {
            string result;
            WebResponse response = null;
            StreamReader reader = null;
            HttpWebRequest request = null;
            request = (HttpWebRequest)HttpWebRequest.Create(url);
            request.UserAgent = "WM5 PIE";
            if (timeout != 0)
                request.Timeout = timeout;
            try
            {
                response = request.GetResponse();
                using (reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    result = reader.ReadToEnd();
            }
            catch (Exception)
            {
                result = null;
                request.Abort();
            }
            finally
            {
                // Runs after both success and failure, so the response is closed even when reading
                // fails.
                if (reader != null) reader.Dispose();
                if (response != null) response.Close();
                if (request != null) request = null;
            }
            return result;
        }
		
        /// <summary>
        /// Maps the first line of config.dat, found next to the running assembly, to a font size
        /// string. "Text Size: Medium" gives "9", "Large" gives "11", and "Small" gives "8".
        /// </summary>
        public static string getSettings()
        {
            // Takes the folder from the first loaded module's full path.
            string file = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\config.dat";
            string result = null;
            if (File.Exists(file))
            {
                TextReader tr = new StreamReader(file);
                // An empty file makes ReadLine return null, so Replace throws, and the catch
                // treats that as "Small".
                try { result = tr.ReadLine().Replace("Text Size: ", ""); }
                catch (Exception) { result = "Small"; }
                finally { tr.Close(); }
                if (result == "Small")
                    return "8";
                if (result == "Medium")
                    return "9";
                if (result == "Large")
                    return "11";
            }
            // A missing file and any unknown text both give the small size.
            return "8";
        }

        /// <summary>
        /// Returns the fields of the text, or null when the input is null or blank, or nothing is
        /// left after cleanup.
        /// </summary>
        public static string[] cleanUpHTML(string rawHTML, bool stripLinks)
        {
            string cleanHTML = rawHTML;
            string[] toReplace = null;
            if (stripLinks == false)
            {
                toReplace = new string[12] {
                    "<img src=",
                    "&nbsp;",
                    "&raquo;",
                    "view videos",
                    "view video",
                    "\t",
                    "read more",
                    "<a href=\"/stomp/sgseen/",
                    "Report as offensive",
                    "&laquo; First",
                    "&lsaquo; Previous",
                    "Next &rsaquo;"
                };
            }
            else
            {
                toReplace = new string[11] {
                    "<img src=",
                    "&nbsp;",
                    "&raquo;",
                    "view videos",
                    "view video",
                    "\t",
                    "read more",
                    "Report as offensive",
                    "&laquo; First",
                    "&lsaquo; Previous",
                    "Next &rsaquo;"
                };
            }
            if (cleanHTML == null || cleanHTML.Trim() == "")
                return null;

            for (int count = 0; count < toReplace.Length; count++)
                cleanHTML = cleanHTML.Replace(toReplace[count], "");

            // Script openings become "<a", so the tag regex removes everything up to the next '>'.
            // ".jpg\"" becomes ".jpg<a", which ends an image URL at ".jpg" and removes the rest of
            // the image tag. Taking '>' off the video class makes that tag run on to the next '>'.
            cleanHTML = cleanHTML.Replace("<script type=\"text/javascript\">", "<a").Replace("<script>", "<a").Replace(".jpg\"", ".jpg<a").Replace("class=\"videowatch_front\">", "class=\"videowatch_front\"");

            Regex myRegex = new Regex("<[^>]*>");
            // Tags are removed first. A "\">" left outside a tag, such as the end of an href whose
            // opening was removed above, and each CRLF both become field separators.
            cleanHTML = myRegex.Replace(cleanHTML, "").Replace("\">", "\r\n").Replace("\r\n", "|");
            // Runs of two or more spaces are deleted outright, not shrunk to one space.
            cleanHTML = Regex.Replace(cleanHTML, "([ ][ ]+)", "");
            if (cleanHTML == "")
                return null;
            // Repeated separators shrink to one and the first character is dropped. "|A||B"
            // becomes "|A|B" and then "A|B", which splits into ["A", "B"].
            cleanHTML = Regex.Replace(cleanHTML, "([|][|]+)", "|").Remove(0, 1);

            if (cleanHTML == null || cleanHTML.Trim() == "")
                return null;

            return cleanHTML.Split("|".ToCharArray());
        }

        /// <summary>
        /// Returns the text between the end of the first beginning marker and the start of the last
        /// ending marker. With "xx[B]abc[E]", pos1 is 5 and pos2 is 3, which gives "abc". The last
        /// ending must come after the first beginning, because a negative length makes Substring
        /// throw.
        /// </summary>
        public static string filterHTML(string rawHTML, string beginning, string ending)
        {
            if (rawHTML != null)
            {
                int strStart = rawHTML.IndexOf(beginning);
                if (strStart != -1)
                {
                    int strStop = rawHTML.LastIndexOf(ending);
                    if (strStop != -1)
                    {
                        int pos1 = strStart + beginning.Length;
                        int pos2 = strStop - pos1;

                        string parsedArea = rawHTML.Substring(pos1, pos2);

                        // '~' and "~~" mark line and paragraph breaks that the readers later turn
                        // into newlines.
                        return parsedArea.Replace("<br/>", "~").Replace("</p>", "~~");
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Downloads an image with a 10-second timeout. It returns the background resource bitmap
        /// with the image stretched over it, plus a new fixed-size copy: 440x264 for VGA and
        /// 220x138 otherwise.
        /// </summary>
        public static Bitmap[] getImageFromWeb(string url, bool isVGA)
        {
            Bitmap downloadedImage = null;
            WebResponse response = null;
            Stream receiveStream = null;
            WebRequest request = null;
            MemoryStream ms = null;

            request = WebRequest.Create(url);
            request.Timeout = 10000;
            try
            {
                response = request.GetResponse();
                receiveStream = response.GetResponseStream();
                using (ms = new MemoryStream())
                {
                    byte[] buffer = new byte[1024];
                    int dataRead = ms.Read(buffer, 0, 1024);
                    while (dataRead > 0)
                    {
                        ms.Write(buffer, 0, dataRead);
                        dataRead = receiveStream.Read(buffer, 0, 1024);
                    }
                }
                // The bitmap is decoded straight from the response stream.
                downloadedImage = new Bitmap(receiveStream);
            }
            catch (Exception)
            {
                downloadedImage = null;
                request.Abort();
            }
            finally
            {
                if (receiveStream != null) receiveStream.Dispose();
                if (ms != null) ms.Dispose();
                if (response != null) response.Close();
                if (request != null) request = null;
            }
            if (downloadedImage == null)
            {
                // Callers get an array of two null entries rather than null.
                return new Bitmap[2];
            }

            Bitmap background = null;
            Bitmap picture = null;
            if (isVGA == true)
            {
                background = images.vga_picture_background;
                picture = new Bitmap(440, 264);
            }
            else
            {
                background = images.qvga_picture_background;
                picture = new Bitmap(220, 138);
            }

            using (Graphics g = Graphics.FromImage(background))
            {
                // The whole downloaded image is stretched to fill the background bitmap.
                g.DrawImage(downloadedImage, new Rectangle(0, 0, background.Width, background.Height), new Rectangle(0, 1, downloadedImage.Width, downloadedImage.Height), GraphicsUnit.Pixel);
            }

            using (Graphics g = Graphics.FromImage(picture))
            {
                g.DrawImage(downloadedImage, new Rectangle(0, 0, picture.Width, picture.Height), new Rectangle(0, 0, downloadedImage.Width, downloadedImage.Height), GraphicsUnit.Pixel);
            }

            downloadedImage.Dispose();
            
            return new Bitmap[] { background, picture };
        }
        /// <summary>
        /// Downloads one image and returns it scaled, or null on failure. For "thumbs" it is drawn
        /// over the background resource; any other type gets a new 440x264 (VGA) or 220x132 bitmap.
        /// </summary>
        public static Bitmap getImageFromWeb(string url, string imageType, bool isVGA)
        {
            Bitmap downloadedImage = null;
            WebResponse response = null;
            Stream receiveStream = null;
            WebRequest request = null;
            MemoryStream ms = null;

            request = WebRequest.Create(url);
            request.Timeout = 10000;
            try
            {
                response = request.GetResponse();
                receiveStream = response.GetResponseStream();
                using (ms = new MemoryStream())
                {
                    byte[] buffer = new byte[1024];
                    int dataRead = ms.Read(buffer, 0, 1024);
                    while (dataRead > 0)
                    {
                        ms.Write(buffer, 0, dataRead);
                        dataRead = receiveStream.Read(buffer, 0, 1024);
                    }
                }
                downloadedImage = new Bitmap(receiveStream);
            }
            catch (Exception)
            {
                downloadedImage = null;
                request.Abort();
            }
            finally
            {
                if (receiveStream != null) receiveStream.Dispose();
                if (ms != null) ms.Dispose();
                if (response != null) response.Close();
                if (request != null) request = null;
            }
            if (downloadedImage == null)
            {
                return null;
            }


            Bitmap picture = null;

            if (isVGA == true)
            {
                if (imageType == "thumbs")
                    picture = images.vga_picture_background;
                else
                    picture = new Bitmap(440, 264);
            }
            else
            {
                if (imageType == "thumbs")
                    picture = images.qvga_picture_background;
                else
                    picture = new Bitmap(220, 132);
            }

            using (Graphics g = Graphics.FromImage(picture))
            {
                g.DrawImage(downloadedImage, new Rectangle(0, 0, picture.Width, picture.Height), new Rectangle(0, 1, downloadedImage.Width, downloadedImage.Height), GraphicsUnit.Pixel);
            }
           
            downloadedImage.Dispose();

            return picture;
        }
        /// <summary>
        /// Writes the page number in white Tahoma, centred and 8 pixels from the top, onto the
        /// page-icon resource bitmap and returns that bitmap. VGA uses 12 point and other screens
        /// 24 point.
        /// </summary>
        public static Bitmap drawPageNumber(int pageNumber, bool isVGA)
        {
            Bitmap pageIcon = images.icon_page_number;
            int top = 8, fontSize = 24;
            if (isVGA == true)
            {
                top = 8;
                fontSize = 12;
            }

            using (Graphics g = Graphics.FromImage(pageIcon))
            {
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center;
                using (Font font = new Font("Tahoma", fontSize, FontStyle.Regular))
                using (SolidBrush brush = new SolidBrush(Color.White))
                    g.DrawString(pageNumber.ToString(), font, brush, new RectangleF(0, top, pageIcon.Width, pageIcon.Height), stringFormat);
                stringFormat.Dispose();
            }
            return pageIcon;
        }
        /// <summary>
        /// Writes count[0] to count[3], in white bold Arial, onto the middle, middle-on, right and
        /// right-on icon bitmaps, in that order. count needs at least four entries. VGA uses 8
        /// point and other screens 16 point, 5 pixels from the top.
        /// </summary>
        public static Bitmap[] drawCount(int[] count, bool isVGA)
        {
            Bitmap[] backgrounds = new Bitmap[4] { images.bottom_icons_middle, images.bottom_icons_middle_on, images.bottom_icons_right, images.bottom_icons_right_on };
            int top = 5, fontSize = 16;
            if (isVGA == true)
            {
                top = 5;
                fontSize = 8;
            }
            for (int loop = 0; loop < backgrounds.Length; loop++)
            {
                using (Graphics g = Graphics.FromImage(backgrounds[loop]))
                {
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    using (Font font = new Font("Arial", fontSize, FontStyle.Bold))
                    using (SolidBrush brush = new SolidBrush(Color.White))
                        g.DrawString(count[loop].ToString(), font, brush, new RectangleF(0, top, backgrounds[loop].Width, backgrounds[loop].Height), stringFormat);
                    stringFormat.Dispose();
                }
            }
            return backgrounds;
        }
    }
}

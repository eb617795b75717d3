/*
 * Plain data holders for news items. Each class keeps private fields behind get and set properties
 * that do no checks, so any value, null included, can be stored. summaryNewsObject carries one
 * list entry's text and two bitmaps, and commentsObject carries one comment.
 */
using System.Drawing;

namespace stomp.objects
{
    public class summaryNewsObject
    {
        private string fullnewslink;
        private string fullnewstitle;
        private string fullnewspicture;
        private string fullnewsdescription;
        private string fullnewsviews;
        private string fullnewscomments;
        /// <summary>
        /// popular.getImageThread fills this from a worker thread after the entry is built. It
        /// stays null until then, and a null download result leaves it null, which updateListImage
        /// checks for.
        /// </summary>
        private Bitmap fullnewspicturebitmap;
        private Bitmap fullnewslargepicturebitmap;

        /// <summary>
        /// popular copies this into each list row's Tag.
        /// </summary>
        public string fullNewsLink { get { return fullnewslink; } set { fullnewslink = value; } }
        public string fullNewsTitle { get { return fullnewstitle; } set { fullnewstitle = value; } }
        /// <summary>
        /// popular passes this address to utilities.getImageFromWeb to fetch the thumbnail.
        /// </summary>
        public string fullNewsPicture { get { return fullnewspicture; } set { fullnewspicture = value; } }
        public string fullNewsDescription { get { return fullnewsdescription; } set { fullnewsdescription = value; } }
        /// <summary>
        /// Views and comments are kept as text; popular joins them into the row text unparsed, as
        /// views, then " | ", then comments.
        /// </summary>
        public string fullNewsViews { get { return fullnewsviews; } set { fullnewsviews = value; } }
        public string fullNewsComments { get { return fullnewscomments; } set { fullnewscomments = value; } }
        public Bitmap fullNewsPictureBitmap { get { return fullnewspicturebitmap; } set { fullnewspicturebitmap = value; } }
        public Bitmap fullNewsLargePictureBitmap { get { return fullnewslargepicturebitmap; } set { fullnewslargepicturebitmap = value; } }
    }

    /// <summary>
    /// Every value here is a string, the date included, so no date parsing or ordering happens in
    /// this class.
    /// </summary>
    public class commentsObject
    {
        private string commentposter;
        private string commentdate;
        private string commentstory;

        public string commentPoster { get { return commentposter; } set { commentposter = value; } }
        public string commentDate { get { return commentdate; } set { commentdate = value; } }
        public string commentStory { get { return commentstory; } set { commentstory = value; } }
    }

    /// <summary>
    /// One story as its own page gives it: the time, the text and the extra picture addresses.
    /// newsExtraPicture stays null when the story has no extra pictures.
    /// </summary>
    public class expandedNewsObject
    {
        private string newstime;
        private string newsstory;
        private string newslink;
        private string[] newsextrapicture;
        private int picturecount;
        /// <summary>
        /// An int, unlike the string counts kept in summaryNewsObject.
        /// </summary>
        private int newscomment;

        public string newsTime { get { return newstime; } set { newstime = value; } }
        public string newsStory { get { return newsstory; } set { newsstory = value; } }
        public string newsLink { get { return newslink; } set { newslink = value; } }
        public string[] newsExtraPicture { get { return newsextrapicture; } set { newsextrapicture = value; } }
        public int Picturecount { get { return picturecount; } set { picturecount = value; } }
        public int newsComment { get { return newscomment; } set { newscomment = value; } }
    }
}

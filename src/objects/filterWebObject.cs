/*
 * Stores three strings, raw HTML plus a beginning and an ending value, behind plain get/set
 * properties that do no validation or trimming, so each may be null.
 */
namespace stomp.objects
{
    public class filterWebObject
    {
        #region variables

        string rawhtml;
        string beginning;
        string ending;
        #endregion

        #region properties
        public string rawHTML
        {
            set { rawhtml = value; }
            get { return rawhtml; }
        }

        public string Beginning
        {
            set { beginning = value; }
            get { return beginning; }
        }

        public string Ending
        {
            set { ending = value; }
            get { return ending; }
        }
        #endregion
    }
}

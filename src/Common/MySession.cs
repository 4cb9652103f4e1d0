namespace Portfolio.UI.Common
{
    /// <summary> 
    ///  Typed wrapper for values kept in the current user's session. 
    ///  A single instance is stored per session. 
    /// </summary> 
    public class MySession
    {
        private string _messageError;
        private string _informationSuccess;
        private string _informationNotice;

        // private constructor 
        private MySession() { }

        // Gets the current session. 
        public static MySession Current
        {
            get
            {
                // Needs a request with session state; every caller in the session shares this one
                // key.
                MySession session = (MySession)
                    System.Web.HttpContext.Current.Session["__MySession__"];

                // Created on first access within a session and stored, so later reads get the same
                // object.
                if (session == null)
                {
                    session = new MySession();
                    System.Web.HttpContext.Current.Session["__MySession__"] = session;
                }
                return session;
            }
        }

        /// <summary>
        /// Plain holder; the value stays in session until something overwrites or clears it.
        /// </summary>
        public string MessageError
        {
            get { return _messageError; }
            set { _messageError = value; }
        }

        public string InformationSuccess
        {
            get { return _informationSuccess; }
            set { _informationSuccess = value; }
        }

        public string InformationNotice
        {
            get { return _informationNotice; }
            set { _informationNotice = value; }
        }
    }
}

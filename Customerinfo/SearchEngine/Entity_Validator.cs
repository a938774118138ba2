/*
 * Holds the result of the login or licence check as plain mutable values: a success number, user
 * type, agent code, a notice flag and its text, expiry date and agent info version. Nothing here
 * validates or parses; whoever fills it decides what the numbers mean.
 */
namespace Customerinfo.SearchEngine
{
    public class Entity_Validator
    {
        private int intSuccess;
        private string usertype;
        private string agentcode;
        private int istip;
        private string tipMessage;
        private string endDate;
        private string agentInfoVer;

        /// <summary>
        /// Every number starts at 0 and every string empty, so a result that was never filled reads
        /// as zero flags and blank text rather than null.
        /// </summary>
        public Entity_Validator()
        {
            this.intSuccess = 0;
            this.usertype = string.Empty;
            this.agentcode = string.Empty;
            this.istip = 0;
            this.tipMessage = string.Empty;
            this.endDate = string.Empty;
            this.agentInfoVer = string.Empty;
        }

        public int IsSuccess
        {
            get{ return intSuccess;}
            set{intSuccess = value;}
        }
        public string UserType
        {
            get{ return usertype;}
            set{usertype = value;}
        }
        public string AgentCode
        {
            get{ return agentcode;}
            set{agentcode = value;}
        }
        public int IsTip
        {
            get{ return istip;}
            set{istip = value;}
        }
        public string TipMessage
        {
            get{ return tipMessage;}
            set{tipMessage = value;}
        }
        /// <summary>
        /// Kept as text, not a DateTime; no format is enforced here.
        /// </summary>
        public string EndDate
        {
            get{ return endDate;}
            set{endDate = value;}
        }
        public string AgentInfoVer
        {
            get{ return agentInfoVer;}
            set{agentInfoVer = value;}
        }
    }
}

/*
 * Holds the values for one SMS send. The server command fills it from its evaluated formulas, and
 * SendSms.Send copies each property into the request. The properties are plain auto-properties
 * with no checks, so any property left unset stays null.
 */
namespace TencentserverSMSsending
{
    public class SmsParamObj
    {
        public SmsParamObj() { }
        /// <summary>
        /// SecretId
        /// </summary>
        public string SecretId
        {
            get;
            set;
        }
        /// <summary>
        /// SecretKey
        /// </summary>
        public string SecretKey
        {
            get;
            set;
        }
        /// <summary>
        /// SmsSdkAppid
        /// </summary>
        public string SmsSdkAppid
        {
            get;
            set;
        }
        /// <summary>
        /// Sign
        /// </summary>
        public string Sign
        {
            get;
            set;
        }
        /// <summary>
        /// PhoneNumberSet
        /// </summary>
        public string[] PhoneNumberArray
        {
            // The command fills this with the comma-split numbers, each already prefixed with
            // "+86". Send passes the array on as the request's PhoneNumberSet.
            get;
            set;
        }
        /// <summary>
        /// TemplateID
        /// </summary>
        public string TemplateID
        {
            get;
            set;
        }
        /// <summary>
        /// TemplateParamSet
        /// </summary>
        public string[] TemplateParamArray
        {
            // Holds the '&'-split parts, or an empty array when the formula is empty.
            get;
            set;
        }
    }
}

// Stand-in for the Tencent Cloud SDK and its SMS service (API 2019-07-11), a cloud server that can't be
// reached here. It holds only the members that src/ uses. SendSmsSync sends nothing: it checks the
// request's required fields and writes one line a number to standard output instead.
using System;
using TencentCloud.Common;
using TencentCloud.Common.Profile;
using TencentCloud.Sms.V20190711.Models;

namespace TencentCloud.Common
{
    /// <summary>
    /// The key pair that signs a request.
    /// </summary>
    public class Credential
    {
        public string SecretId { get; set; }
        public string SecretKey { get; set; }
    }
}

namespace TencentCloud.Common.Profile
{
    /// <summary>
    /// Options of a client.
    /// </summary>
    public class ClientProfile
    {
        public HttpProfile HttpProfile { get; set; }
    }

    /// <summary>
    /// Options of the HTTP connection.
    /// </summary>
    public class HttpProfile
    {
        public string Endpoint { get; set; }
    }
}

namespace TencentCloud.Sms.V20190711.Models
{
    /// <summary>
    /// One SendSms request.
    /// </summary>
    public class SendSmsRequest
    {
        public string SmsSdkAppid { get; set; }
        public string Sign { get; set; }
        public string ExtendCode { get; set; }
        public string SenderId { get; set; }
        public string SessionContext { get; set; }
        public string[] PhoneNumberSet { get; set; }
        public string TemplateID { get; set; }
        public string[] TemplateParamSet { get; set; }
    }

    /// <summary>
    /// The answer to a SendSms request.
    /// </summary>
    public class SendSmsResponse
    {
    }
}

namespace TencentCloud.Sms.V20190711
{
    /// <summary>
    /// Client of the SMS service.
    /// </summary>
    public class SmsClient
    {
        private readonly Credential credential;

        public SmsClient(Credential credential, string region, ClientProfile profile)
        {
            this.credential = credential;
        }

        /// <summary>
        /// Refuses a request that lacks a required field, else writes a line for each number.
        /// </summary>
        public SendSmsResponse SendSmsSync(SendSmsRequest request)
        {
            Require("SecretId", credential.SecretId);
            Require("SecretKey", credential.SecretKey);
            Require("SmsSdkAppid", request.SmsSdkAppid);
            Require("Sign", request.Sign);
            Require("TemplateID", request.TemplateID);
            foreach (string number in request.PhoneNumberSet)
            {
                Console.WriteLine(number + " " + request.Sign + " " + request.TemplateID + " " + string.Join(",", request.TemplateParamSet));
            }
            return new SendSmsResponse();
        }

        private static void Require(string field, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentException(field + " is empty");
            }
        }
    }
}

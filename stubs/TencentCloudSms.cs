// Stand-in for the Tencent Cloud SDK and its SMS service (API 2019-07-11), a cloud server that can't be
// reached here. It holds only the members that src/ uses. SendSmsSync sends nothing: it checks the
// request's required fields, gives each number a status, and writes one line to standard output for
// each number whose status is "Ok".
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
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
        public SendStatus[] SendStatusSet { get; set; }
    }

    /// <summary>
    /// The outcome for one number; a Code other than "Ok" means the service refused it.
    /// </summary>
    public class SendStatus
    {
        public string PhoneNumber { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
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
        /// Refuses a request that lacks a required field, else gives each number a status: it refuses
        /// a number that is not '+' and 8 to 15 digits, and every number when a template parameter is
        /// empty, and writes a line for each number that it takes.
        /// </summary>
        public SendSmsResponse SendSmsSync(SendSmsRequest request)
        {
            Require("SecretId", credential.SecretId);
            Require("SecretKey", credential.SecretKey);
            Require("SmsSdkAppid", request.SmsSdkAppid);
            Require("Sign", request.Sign);
            Require("TemplateID", request.TemplateID);
            if (request.PhoneNumberSet.Length == 0)
            {
                throw new ArgumentException("PhoneNumberSet is empty");
            }
            bool emptyParameter = Array.IndexOf(request.TemplateParamSet, "") >= 0;
            List<SendStatus> statuses = new List<SendStatus>();
            foreach (string number in request.PhoneNumberSet)
            {
                SendStatus status = new SendStatus { PhoneNumber = number, Code = "Ok", Message = "send success" };
                if (!Regex.IsMatch(number, "^\\+[0-9]{8,15}$"))
                {
                    status.Code = "InvalidPhoneNumber";
                    status.Message = "the number is not '+' and 8 to 15 digits";
                }
                else if (emptyParameter)
                {
                    status.Code = "EmptyTemplateParameter";
                    status.Message = "a template parameter is empty";
                }
                else
                {
                    Console.WriteLine(number + " " + request.Sign + " " + request.TemplateID + " " + string.Join(",", request.TemplateParamSet));
                }
                statuses.Add(status);
            }
            return new SendSmsResponse { SendStatusSet = statuses.ToArray() };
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

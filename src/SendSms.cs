using TencentCloud.Common;
using TencentCloud.Common.Profile;
using TencentCloud.Sms.V20190711;
using TencentCloud.Sms.V20190711.Models;

namespace TencentserverSMSsending
{
    /// <summary>
    /// Wraps one call to the cloud SMS SendSms API (version 2019-07-11); it returns nothing, so
    /// callers learn of failure only through exceptions, including one for the first number whose
    /// status in the response is not "Ok".
    /// </summary>
    internal class SendSms
    {
        public static void Send(SmsParamObj smsParamObj)
        {
         
            // The key pair is passed straight from the evaluated formulas and is not checked here
            // before the request is sent.
            Credential cred = new Credential
            {
                SecretId = smsParamObj.SecretId,
                SecretKey = smsParamObj.SecretKey,
            };

            // 实例化一个client选项，可选的，没有特殊需求可以跳过
            ClientProfile clientProfile = new ClientProfile();
            // 实例化一个http选项，可选的，没有特殊需求可以跳过
            HttpProfile httpProfile = new HttpProfile();
            httpProfile.Endpoint = "sms.tencentcloudapi.com";
            clientProfile.HttpProfile = httpProfile;
            // 实例化要请求产品的client对象,clientProfile是可选的
            SmsClient client = new SmsClient(cred, "", clientProfile);
            // 实例化一个请求对象,每个接口都会对应一个request对象
            SendSmsRequest req = new SendSmsRequest();
            req.SmsSdkAppid = smsParamObj.SmsSdkAppid;
            req.Sign = smsParamObj.Sign;
            // These optional fields are sent as empty strings rather than left unset.
            req.ExtendCode = "";
            req.SenderId = "";
            req.SessionContext = "";
            // Every number must already carry its country prefix; Execute adds "+86" to each.
            req.PhoneNumberSet = smsParamObj.PhoneNumberArray;
            req.TemplateID = smsParamObj.TemplateID;
            req.TemplateParamSet = smsParamObj.TemplateParamArray;
            // 返回的resp是一个SendSmsResponse的实例，与请求对象对应
            SendSmsResponse resp = client.SendSmsSync(req);
            foreach (SendStatus status in resp.SendStatusSet)
            {
                if (status.Code != "Ok")
                {
                    throw new System.Exception(status.PhoneNumber + ": " + status.Code + ", " + status.Message);
                }
            }
        }
    }
}

/*
 * Server-side plugin command that sends template SMS through the cloud SMS API. Execute evaluates
 * the seven formula properties to strings. It splits the phone list on ',' and the template
 * parameters on '&'. It packs everything into a SmsParamObj and hands it to SendSms.Send. Any
 * exception from evaluating, splitting or sending is turned into an ExecuteResult with ErrCode 1
 * and the exception's message. A run that completes returns ErrCode 0.
 */
using GrapeCity.Forguncy.Commands;
using GrapeCity.Forguncy.Plugin;
using System.ComponentModel;

namespace TencentserverSMSsending
{
    [Icon("pack://application:,,,/TencentserverSMSsending;component/Resources/Icon.png")]
    public class TencentserverSMSsending : Command, ICommandExecutableInServerSide
    {
        public override string ToString()
        {
            return "腾讯云服务端发送短信";
        }
        
        public override CommandScope GetCommandScope()
        {
            // Marks the command as running on the server, which matches its use of
            // ICommandExecutableInServerSide.Execute.
            return CommandScope.ExecutableInServer;
        }

        #region 参数

        [DisplayName("SecretId")]
        [FormulaProperty(true)]
        public object SecretId { get; set; }
        
        [DisplayName("SecretKey")]
        [FormulaProperty(true)]
        public object SecretKey { get; set; }

        [DisplayName("SmsSdkAppid")]
        [FormulaProperty(true)]
        public object SmsSdkAppid { get; set; }

        [DisplayName("短信签名内容")]
        [FormulaProperty(true)]
        public object Sign { get; set; }

        /// <summary>
        /// This is a single string. Execute splits it on ',' and turns each entry into one
        /// recipient.
        /// </summary>
        [DisplayName("电话号码")]
        [Description("多个电话号码请用','分隔")]
        [FormulaProperty(true)]
        public object PhoneNumberSet { get; set; }

        [DisplayName("模板ID")]
        [FormulaProperty(true)]
        public object TemplateID { get; set; }

        /// <summary>
        /// Because the value is split on '&amp;', no single template parameter can contain a
        /// literal '&amp;'.
        /// </summary>
        [DisplayName("短信模板参数")]
        [Description("如果模板中有多个参数请用'&'分隔")]
        [FormulaProperty(true)]
        public object TemplateParamSet { get; set; }

        #endregion

        public ExecuteResult Execute(IServerCommandExecuteContext dataContext)
        {
            try 
            {
                // If a formula evaluates to null, calling ToString throws a
                // NullReferenceException. The catch below reports that as ErrCode 1, and nothing
                // is sent.
                string strSecretId = dataContext.EvaluateFormula(this.SecretId).ToString();
                string strSecretKey = dataContext.EvaluateFormula(this.SecretKey).ToString();
                string strSmsSdkAppid = dataContext.EvaluateFormula(this.SmsSdkAppid).ToString();
                string strSign = dataContext.EvaluateFormula(this.Sign).ToString();
                string strPhoneNumberSet = dataContext.EvaluateFormula(this.PhoneNumberSet).ToString();
                string strTemplateID = dataContext.EvaluateFormula(this.TemplateID).ToString();
                string strTemplateParamSet = dataContext.EvaluateFormula(this.TemplateParamSet).ToString();

                //处理电话号码
                // Parts are trimmed and empty ones dropped, so "a, b," yields "+86a" and "+86b".
                string[] phoneNumberArray = strPhoneNumberSet.Split(',', System.StringSplitOptions.TrimEntries | System.StringSplitOptions.RemoveEmptyEntries);
                // Every entry gets the +86 country code in front, so all numbers are treated as
                // mainland China numbers.
                for(int i = 0; i < phoneNumberArray.Length; i++)
                {
                    phoneNumberArray[i] = "+86" + phoneNumberArray[i];
                }
                //处理模板参数
                // An empty formula means a template without parameters.
                string[] templateParamArray = strTemplateParamSet == "" ? new string[0] : strTemplateParamSet.Split('&');

                SmsParamObj smsParamObj = new SmsParamObj();
                smsParamObj.SecretId = strSecretId;
                smsParamObj.SecretKey = strSecretKey;
                smsParamObj.SmsSdkAppid = strSmsSdkAppid;
                smsParamObj.Sign = strSign;
                smsParamObj.PhoneNumberArray = phoneNumberArray;
                smsParamObj.TemplateID = strTemplateID;
                smsParamObj.TemplateParamArray = templateParamArray;
                // Send throws if the API call fails or if any number's status is not "Ok". In that
                // case control jumps straight to the catch, and the success result below is never
                // returned.
                SendSms.Send(smsParamObj);

                // ErrCode 0 means the service took every number.
                return new ExecuteResult()
                {
                    ErrCode = 0,
                    Message = "短信已发送",
                    AllowWriteResultToResponse = true
                };

            }
            catch(System.Exception e)
            {
                // The message is the exception text. For a rejected number that text is "number:
                // code, message", built in Send.
                return new ExecuteResult()
                {
                    ErrCode = 1,
                    Message = e.Message,
                    AllowWriteResultToResponse = true
                };
            }            

        }
    }
}

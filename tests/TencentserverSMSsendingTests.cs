/*
 * Runs the SMS command end to end through Execute with a context that returns each formula
 * unchanged, so property values reach the SMS client as written. NewCommand builds a fully set
 * command, and each test changes one property before checking the result's ErrCode and Message;
 * the first test also captures the lines the client prints for each number it accepts.
 */
using System;
using System.IO;
using GrapeCity.Forguncy.Commands;
using TencentserverSMSsending.Example;
using Xunit;

namespace TencentserverSMSsending.Tests
{
    /// <summary>
    /// Runs the command through Execute, as the host does.
    /// </summary>
    public class TencentserverSMSsendingTests
    {
        private static TencentserverSMSsending NewCommand()
        {
            // The expected output shows each number prefixed with "+86" and this parameter string
            // split at '&' into "1234" and "5".
            return new TencentserverSMSsending
            {
                SecretId = "id",
                SecretKey = "key",
                SmsSdkAppid = "1400000000",
                Sign = "Sign",
                PhoneNumberSet = "13800000000,13900000000",
                TemplateID = "123456",
                TemplateParamSet = "1234&5"
            };
        }

        [Fact]
        public void SendsToEachNumberWithSplitParameters()
        {
            StringWriter output = new StringWriter();
            // Console.Out is restored in finally so later tests print to the real console even if
            // Execute throws.
            TextWriter console = Console.Out;
            Console.SetOut(output);
            ExecuteResult result;
            try
            {
                result = NewCommand().Execute(new ConstantFormulaContext());
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Equal(0, result.ErrCode);
            Assert.Equal("短信已发送", result.Message);
            string[] lines = output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { "+8613800000000 Sign 123456 1234,5", "+8613900000000 Sign 123456 1234,5" }, lines);
        }

        [Fact]
        public void NumberRefusedInResponseGivesErrorCodeOne()
        {
            TencentserverSMSsending command = NewCommand();
            // Only "abc" is refused, yet ErrCode is 1 while the first number is still accepted.
            command.PhoneNumberSet = "13800000000,abc";

            ExecuteResult result = command.Execute(new ConstantFormulaContext());

            Assert.Equal(1, result.ErrCode);
            Assert.StartsWith("+86abc: InvalidPhoneNumber", result.Message);
        }

        [Fact]
        public void EmptyParameterFormulaSendsNoParameter()
        {
            TencentserverSMSsending command = NewCommand();
            // The client refuses every number when a parameter is "", so ErrCode 0 means an empty
            // formula yields no parameters at all.
            command.TemplateParamSet = "";

            Assert.Equal(0, command.Execute(new ConstantFormulaContext()).ErrCode);
        }

        [Fact]
        public void UnsetPropertyGivesErrorCodeOne()
        {
            TencentserverSMSsending command = NewCommand();
            command.TemplateID = null;

            ExecuteResult result = command.Execute(new ConstantFormulaContext());

            Assert.Equal(1, result.ErrCode);
            // A null TemplateID reaching the client would fail with "TemplateID is empty", so this
            // message shows the command fails before sending.
            Assert.Equal(new NullReferenceException().Message, result.Message);
        }
    }
}

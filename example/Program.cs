using System;
using GrapeCity.Forguncy.Commands;

namespace TencentserverSMSsending.Example
{
    /// <summary>
    /// Does the host's part: a context whose formulas are constants, so each evaluates to itself.
    /// </summary>
    public class ConstantFormulaContext : IServerCommandExecuteContext
    {
        public object EvaluateFormula(object formula)
        {
            return formula;
        }
    }

    /// <summary>
    /// Sets the command's seven properties from the arguments, in the designer's order, runs it
    /// and prints the result; a missing argument leaves its property unset.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            TencentserverSMSsending command = new TencentserverSMSsending();
            command.SecretId = Argument(args, 0);
            command.SecretKey = Argument(args, 1);
            command.SmsSdkAppid = Argument(args, 2);
            command.Sign = Argument(args, 3);
            command.PhoneNumberSet = Argument(args, 4);
            command.TemplateID = Argument(args, 5);
            command.TemplateParamSet = Argument(args, 6);
            ExecuteResult result = command.Execute(new ConstantFormulaContext());
            Console.WriteLine("ErrCode " + result.ErrCode + ": " + result.Message);
        }

        private static string Argument(string[] args, int index)
        {
            return index < args.Length ? args[index] : null;
        }
    }
}

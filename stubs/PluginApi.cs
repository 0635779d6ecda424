// Stand-in for the low-code platform's plug-in API, which the host program that loads the plug-in
// supplies. It holds only the members that src/ uses; the host's own work is not rebuilt here.
using System;

namespace GrapeCity.Forguncy.Commands
{
    /// <summary>
    /// Base class of every command that the designer offers.
    /// </summary>
    public abstract class Command
    {
        public abstract CommandScope GetCommandScope();
    }

    /// <summary>
    /// Where a command may run.
    /// </summary>
    public enum CommandScope
    {
        ExecutableInServer
    }

    /// <summary>
    /// A command that the server runs.
    /// </summary>
    public interface ICommandExecutableInServerSide
    {
        ExecuteResult Execute(IServerCommandExecuteContext dataContext);
    }

    /// <summary>
    /// What the server hands a command while it runs.
    /// </summary>
    public interface IServerCommandExecuteContext
    {
        object EvaluateFormula(object formula);
    }

    /// <summary>
    /// The outcome of one run of a command.
    /// </summary>
    public class ExecuteResult
    {
        public int ErrCode { get; set; }
        public string Message { get; set; }
        public bool AllowWriteResultToResponse { get; set; }
    }
}

namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// Names the image that the designer shows for a command.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class IconAttribute : Attribute
    {
        public IconAttribute(string uri)
        {
        }
    }

    /// <summary>
    /// Marks a property whose value is a formula that the server evaluates.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class FormulaPropertyAttribute : Attribute
    {
        public FormulaPropertyAttribute(bool acceptsValue)
        {
        }
    }
}

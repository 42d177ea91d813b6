// STAND-IN for the Windows PowerShell engine (System.Management.Automation and its .Runspaces),
// which no registry serves for .NET Framework under Mono. Pipeline.Invoke hands the script and
// its parameters to `pwsh` (the PowerShell tool package, on PATH) and returns pwsh's output
// lines; a failed run throws with pwsh's error text. Only the members the program calls are here.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management.Automation.Runspaces;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace System.Management.Automation
{
    /// <summary>One output object of a script; here, one line that pwsh wrote.</summary>
    public class PSObject
    {
        private readonly object _baseObject;

        public PSObject(object pBaseObject)
        {
            _baseObject = pBaseObject;
        }

        public override string ToString()
        {
            return _baseObject?.ToString() ?? string.Empty;
        }
    }

    public class RunspaceInvoke : IDisposable
    {
        public RunspaceInvoke(Runspace pRunspace)
        {
        }

        public void Dispose()
        {
        }
    }
}

namespace System.Management.Automation.Runspaces
{
    public class RunspaceConfiguration
    {
        public static RunspaceConfiguration Create()
        {
            return new RunspaceConfiguration();
        }
    }

    public static class RunspaceFactory
    {
        public static Runspace CreateRunspace(RunspaceConfiguration pConfiguration)
        {
            return new Runspace();
        }
    }

    public class Runspace : IDisposable
    {
        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Opening does nothing in this stub, and pipelines run without it; the real engine refuses
        /// to invoke a pipeline on a runspace that was never opened.
        /// </summary>
        public void Open()
        {
        }

        public void Close()
        {
        }

        public Pipeline CreatePipeline()
        {
            return new Pipeline();
        }
    }

    public class CommandParameter
    {
        public CommandParameter(string pName, object pValue)
        {
            Name = pName;
            Value = pValue;
        }

        public string Name { get; }
        public object Value { get; }
    }

    public class CommandParameterCollection : Collection<CommandParameter>
    {
        public void Add(string pName, object pValue)
        {
            Add(new CommandParameter(pName, pValue));
        }
    }

    public class Command
    {
        internal Command(string pScript)
        {
            Script = pScript;
        }

        internal string Script { get; }
        public CommandParameterCollection Parameters { get; } = new CommandParameterCollection();
    }

    public class CommandCollection : Collection<Command>
    {
        public void AddScript(string pScript)
        {
            Add(new Command(pScript));
        }
    }

    public class Pipeline : IDisposable
    {
        public void Dispose()
        {
        }

        // Runs the script (args[0]) with the parameters of the JSON file (args[1]) splatted onto
        // it, writes each output object as a line, and ends with the error text on stderr.
        private const string Wrapper =
            "$values = @{}\n" +
            "(Get-Content -Raw -LiteralPath $args[1] | ConvertFrom-Json).PSObject.Properties | ForEach-Object { $values[$_.Name] = $_.Value }\n" +
            "try { & ([scriptblock]::Create((Get-Content -Raw -LiteralPath $args[0]))) @values | ForEach-Object { \"$_\" } }\n" +
            "catch { [Console]::Error.WriteLine($_.Exception.Message); exit 1 }\n";

        public CommandCollection Commands { get; } = new CommandCollection();

        public Collection<PSObject> Invoke()
        {
            string folder = Path.Combine(Path.GetTempPath(), "pwsh-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                // Only the first command runs and any later ones in Commands are ignored, while
                // the real Pipeline.Invoke runs all of its commands as one pipeline.
                Command command = Commands[0];
                string wrapperFile = Path.Combine(folder, "run.ps1");
                string scriptFile = Path.Combine(folder, "script.ps1");
                string parameterFile = Path.Combine(folder, "parameters.json");
                File.WriteAllText(wrapperFile, Wrapper);
                File.WriteAllText(scriptFile, command.Script);
                // Parameter values reach the script through JSON, so it gets plain numbers,
                // strings, arrays or property bags, not the live .NET objects that the real engine
                // passes.
                File.WriteAllText(parameterFile, JsonConvert.SerializeObject(command.Parameters.ToDictionary(p => p.Name, p => p.Value)));

                var startInfo = new ProcessStartInfo("pwsh", "-NoProfile -NonInteractive -File \"" + wrapperFile + "\" \"" + scriptFile + "\" \"" + parameterFile + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true,
                    StandardOutputEncoding = System.Text.Encoding.UTF8,
                    StandardErrorEncoding = System.Text.Encoding.UTF8
                };
                using (Process process = Process.Start(startInfo))
                {
                    Task<string> error = process.StandardError.ReadToEndAsync();
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                    {
                        throw new InvalidOperationException(error.Result.Trim());
                    }
                    List<string> lines = output.Replace("\r\n", "\n").Split('\n').ToList();
                    if (lines.Count > 0 && lines[lines.Count - 1] == string.Empty)
                    {
                        lines.RemoveAt(lines.Count - 1);
                    }
                    // Each PSObject here wraps one line of text, while the real engine wraps the
                    // output objects themselves, with their types and properties.
                    return new Collection<PSObject>(lines.Select(l => new PSObject(l)).ToList());
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}

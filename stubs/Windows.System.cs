// STAND-IN for the Windows shell launcher (Windows.System.Launcher of the Windows Runtime), which
// these machines lack. It hands the URI to the shell through Process.Start and answers whether
// that started. Only the member that the program calls is here.
namespace Windows.System
{
    public static class Launcher
    {
        public static global::System.Threading.Tasks.Task<bool> LaunchUriAsync(global::System.Uri pUri)
        {
            return global::System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    global::System.Diagnostics.Process.Start(pUri.ToString());
                    return true;
                }
                catch (global::System.Exception)
                {
                    return false;
                }
            });
        }
    }
}

// Stand-in for Common\win.exe, the Windows desktop helper that KeyTest starts after each key press
// to bring its window back in front. There is no such desktop here: it prints its arguments.
namespace Win
{
    static class Program
    {
        static int Main(string[] args)
        {
            System.Console.WriteLine("win: " + string.Join(" ", args));
            return 0;
        }
    }
}

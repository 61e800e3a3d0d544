// The Unity host's part, and no more: the first scene's object with FirstGameManager on it, its
// inspector fields from the command line, and the player loop.
// Usage: Player <server address> <port> <user name> [frames]
using System.Threading;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        GameObject scene = new GameObject("FirstScene");
        FirstGameManager manager = scene.AddComponent<FirstGameManager>();
        manager.LoginInfo.IP = args[0];
        manager.LoginInfo.Port = args[1];
        manager.LoginInfo.UserName = args[2];
        int frames = args.Length > 3 ? int.Parse(args[3]) : int.MaxValue;
        for (int i = 0; i < frames; i++)
        {
            PlayerLoop.Frame();
            Thread.Sleep(16);
        }
    }
}
